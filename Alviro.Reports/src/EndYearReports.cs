/*
 * Builds the data for a set of year-end reports and hands each one to PrintSingleReport for
 * printing or PDF export. Every public method follows the same path: it wraps the current company
 * in a one-item list and adds data for the active year from the account, booking, journal and
 * voucher services. It then names each set to match a dataset in the report file at reportPath and
 * passes the array to PrintSingleReport.Run. The class keeps only the license type, which every
 * call passes on unchanged.
 */
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using DataAccess;
using DataAccess.Buchhaltung.Buchen;
using System.Drawing.Printing;
using Microsoft.Reporting.WinForms;

namespace Alviro.Reports
{
    public class EndYearReports
    {
        /// <summary>
        /// Set once by the constructor and passed to each PrintSingleReport this class creates; it
        /// is never read here otherwise.
        /// </summary>
        private string licenseType;
        public EndYearReports(string _licType)
        {
            licenseType = _licType;
        }


        /// <summary>
        /// The period set holds the active year's bounds. ClientAccount takes the Aktiva accounts
        /// and ClientAccount1 the Passiva accounts, so the report shows them as two separate
        /// datasets.
        /// </summary>
        public void PrintYearBalance(string reportPath, PrinterSettings printerSettings, bool exportToPDF, string pdfPath)
        {

            // ReportDataSource needs a collection, so the single company object goes into a
            // one-element ArrayList; the same wrapping is used in every method below.
            ArrayList companyData = new ArrayList();
            companyData.Add(DataAccess.global.CompanyRepository.GetCurrentCompany());



            ArrayList datePeriod = new ArrayList();

            // Both bounds come from separate calls to GetAktiveYear, so they are read from the
            // same year only if it does not change between the two calls.
            DatePeriod period = new DatePeriod()
            {
                dateFrom = YearsSrv.GetAktiveYear().YearFrom,
                dateTo = YearsSrv.GetAktiveYear().YearTo
            };

            datePeriod.Add(period);




            // Each name must match a dataset in the report definition at reportPath; the report
            // cannot fill a dataset whose name has no matching source.
            ReportDataSource[] dataSources =
            {
                         new ReportDataSource("DataAccess__company", companyData),
                          new ReportDataSource("DataAccess_DatePeriod", datePeriod),
                         new ReportDataSource("DataAccess_ClientAccount", KontoplanSrv.GetAktivaAccounts().ToArray()),
                         new ReportDataSource("DataAccess_ClientAccount1", KontoplanSrv.GetPassivaAccounts().ToArray())

            };

            PrintSingleReport rp = new PrintSingleReport(licenseType);
            rp.Run(reportPath, dataSources, printerSettings, exportToPDF, pdfPath);
        }


        /// <summary>
        /// Same shape as PrintYearBalance, but the two account datasets hold the loss and profit
        /// account saldos instead of the Aktiva and Passiva accounts.
        /// </summary>
        public void PrintYearEfrolgsrechnung(string reportPath, PrinterSettings printerSettings, bool exportToPDF, string pdfPath)
        {

            ArrayList companyData = new ArrayList();
            companyData.Add(DataAccess.global.CompanyRepository.GetCurrentCompany());

            ArrayList datePeriod = new ArrayList();

            DatePeriod period = new DatePeriod()
            {
                dateFrom = YearsSrv.GetAktiveYear().YearFrom,
                dateTo = YearsSrv.GetAktiveYear().YearTo
            };

            datePeriod.Add(period);

            ReportDataSource[] dataSources =
            {
                         new ReportDataSource("DataAccess__company", companyData),
                          new ReportDataSource("DataAccess_DatePeriod", datePeriod),
                         new ReportDataSource("DataAccess_ClientAccount", KontoplanSrv.GetSaldosLossAccounts().ToArray()),
                         new ReportDataSource("DataAccess_ClientAccount1", KontoplanSrv.GetSaldosProfitAccounts().ToArray())

            };

            PrintSingleReport rp = new PrintSingleReport(licenseType);
            rp.Run(reportPath, dataSources, printerSettings, exportToPDF, pdfPath);
        }


        /// <summary>
        /// The common header is built for accounts 1000 through 9999, while the bookings are
        /// fetched from account 1000 with int.MaxValue as an open upper bound, both within the
        /// active year's dates.
        /// </summary>
        public void PrintYearKontoauszug(string reportPath, PrinterSettings printerSettings, bool exportToPDF, string pdfPath)
        {


            ArrayList companyData = new ArrayList();
            companyData.Add(DataAccess.global.CompanyRepository.GetCurrentCompany());

            ArrayList auszugCommon = new ArrayList();
            auszugCommon.Add(BookingSrv.SetAuszugCommon(1000, 9999, YearsSrv.GetAktiveYear().YearFrom, YearsSrv.GetAktiveYear().YearTo));



            ReportDataSource[] dataSources =
            {
                         new ReportDataSource("DataAccess__company", companyData),
                         new ReportDataSource("DataAccess_Auszug", BookingSrv.GetAccountBookings(1000, int.MaxValue, YearsSrv.GetAktiveYear().YearFrom, YearsSrv.GetAktiveYear().YearTo).ToArray() ),
                         new ReportDataSource("DataAccess_AuszugCommon", auszugCommon)

            };

            PrintSingleReport rp = new PrintSingleReport(licenseType);
            rp.Run(reportPath, dataSources, printerSettings, exportToPDF, pdfPath);

        }

        /// <summary>
        /// Prints the account plan with initial saldos and a one-row type set whose TypeName labels
        /// the list.
        /// </summary>
        public void PrintYearSaldoliste(string reportPath, PrinterSettings printerSettings, bool exportToPDF, string pdfPath)
        {
            ArrayList companyData = new ArrayList();
            companyData.Add(DataAccess.global.CompanyRepository.GetCurrentCompany());

            ArrayList saldolisteType = new ArrayList();
            SaldolisteType type = new SaldolisteType();

            // The third slot starts as null and is replaced by the SaldolisteType source before
            // Run is called, so Run always receives three filled entries.
            ReportDataSource[] dataSources =
            {
                         new ReportDataSource("DataAccess__company", companyData),
                         new ReportDataSource("DataAccess_ClientAccount", KontoplanSrv.GetKontoplanInitialSaldos().ToArray()),
                         null
            };
            type.TypeName = "mit Anfangssalden";
            saldolisteType.Add(type);
            dataSources[2] = new ReportDataSource("DataAccess_SaldolisteType", saldolisteType);
            PrintSingleReport rp = new PrintSingleReport(licenseType);
            rp.Run(reportPath, dataSources, printerSettings, exportToPDF, pdfPath);

        }

        /// <summary>
        /// The voucher range runs from 1 to the last assigned number. For example, if the next free
        /// number is 251, the header covers vouchers 1 to 250. If no voucher exists yet and the
        /// next free number is 1, the range becomes 1 to 0.
        /// </summary>
        public void PrintYearJournal(string reportPath, PrinterSettings printerSettings, bool exportToPDF, string pdfPath)
        {


            ArrayList companyData = new ArrayList();
            companyData.Add(DataAccess.global.CompanyRepository.GetCurrentCompany());

            ArrayList journalCommon = new ArrayList();
            journalCommon.Add(JournalSrv.SetJournalCommon(1, VouchersStorage.GetNextFreeVoucherNumber() - 1, YearsSrv.GetAktiveYear().YearFrom, YearsSrv.GetAktiveYear().YearTo));




            ReportDataSource[] dataSources =
            {
                         new ReportDataSource("DataAccess__company", companyData),
                         new ReportDataSource("DataAccess__Voucher", JournalSrv.GetJournalVouchers(YearsSrv.GetAktiveYear().YearFrom, YearsSrv.GetAktiveYear().YearTo).ToArray()),
                         new ReportDataSource("DataAccess_JournalCommon", journalCommon)

            };

            PrintSingleReport rp = new PrintSingleReport(licenseType);
            rp.Run(reportPath, dataSources, printerSettings, exportToPDF, pdfPath);
        }

        /// <summary>
        /// Lists open vouchers for the accounts found under number "1100", passed as the first
        /// account list, with an empty second list.
        /// </summary>
        public void PrintYearOffeneKunden(string reportPath, PrinterSettings printerSettings, bool exportToPDF, string pdfPath)
        {
            ArrayList companyData = new ArrayList();
            companyData.Add(DataAccess.global.CompanyRepository.GetCurrentCompany());


            // Only two datasets are supplied, company and vouchers; the report takes no period or
            // header set.
            ReportDataSource[] dataSources =
            {
                         new ReportDataSource("DataAccess__company", companyData)
                        ,new ReportDataSource("DataAccess_RptVoucher", VouchersListsLoader.GetOpenVouchers(true, false, KontoplanSrv.GetAccountsListByNum("1100"), new List<int>()).ToArray() )                        
            };



            PrintSingleReport rp = new PrintSingleReport(licenseType);
            rp.Run(reportPath, dataSources, printerSettings, exportToPDF, pdfPath);

        }


        /// <summary>
        /// Mirrors PrintYearOffeneKunden with the lists swapped: the first list is empty and the
        /// second holds the accounts found under number "2000".
        /// </summary>
        public void PrintYearOffeneLieferanten(string reportPath, PrinterSettings printerSettings, bool exportToPDF, string pdfPath)
        {
            ArrayList companyData = new ArrayList();
            companyData.Add(DataAccess.global.CompanyRepository.GetCurrentCompany());


            ReportDataSource[] dataSources =
            {
                         new ReportDataSource("DataAccess__company", companyData)
                        ,new ReportDataSource("DataAccess_RptVoucher", VouchersListsLoader.GetOpenVouchers(true, false, new List<int>(), KontoplanSrv.GetAccountsListByNum("2000")).ToArray() )                        
            };



            PrintSingleReport rp = new PrintSingleReport(licenseType);
            rp.Run(reportPath, dataSources, printerSettings, exportToPDF, pdfPath);
        }


        /// <summary>
        /// Builds the opening report for the year after the active one. The active year is read
        /// once and both bounds are shifted forward by a year.
        /// </summary>
        public void PrintErroefnungsbilanzNextYear(string reportPath, PrinterSettings printerSettings, bool exportToPDF, string pdfPath)
        {
            ArrayList companyData = new ArrayList();
            companyData.Add(DataAccess.global.CompanyRepository.GetCurrentCompany());

            var activeyear = YearsSrv.GetAktiveYear();

            ArrayList datePeriod = new ArrayList();


            // AddYears keeps the day and month. A year from 1 January to 31 December maps to the
            // same days a year later, and a 29 February bound becomes 28 February in a non-leap
            // year.
            DatePeriod period = new DatePeriod()
            {
                dateFrom = activeyear.YearFrom.AddYears(1),
                dateTo = activeyear.YearTo.AddYears(1)
            };

            datePeriod.Add(period);

            ReportDataSource[] dataSources =
            {
                         new ReportDataSource("DataAccess__company", companyData),
                         new ReportDataSource("DataAccess_ClientAccount", KontoplanSrv.GetInitialAccountsNextYear(1).ToArray()),
                         new ReportDataSource("DataAccess_ClientAccount1", KontoplanSrv.GetInitialAccountsNextYear(2).ToArray()),
                         new ReportDataSource("DataAccess_DatePeriod", datePeriod)

            };

            PrintSingleReport rp = new PrintSingleReport(licenseType);
            rp.Run(reportPath, dataSources, printerSettings, exportToPDF, pdfPath);
        }
    }
}
