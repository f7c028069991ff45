/*
 * Builds an MWST Saldosatz report by choosing an RENBEZASaldosatzZiffers implementation, loading
 * its figures for a date range and handing the report file name, data sources and parameters to a
 * WinForms report. SetReportDateFrom must come first: it stores the period and derives
 * reportsPrefix, which picks both the implementation and the .rdlc name. CalculateData then
 * creates list and fills it. The data-source getters, GetReportParameters and CloseCurrentPeriod
 * all read list, so they only work once list exists. SetDefinitivPrinting feeds
 * IsAllowedDefinitivPrinting and the sign shown on the report.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using RENBEZAForm;
using Alviro.Core.Licensing;
using Microsoft.Reporting.WinForms;
using DataAccess.Buchhaltung.MWST;
using Alviro.Common;
using Alviro.Common.Enums;

namespace MWSTForms
{
    public class MWSTSaldosatz : RENBEZAForm.RENBEZAForm
    {
        /// <summary>
        /// Period number from SetReportDateFrom; 2 and 3 get their own definitive-printing results,
        /// and 3 also selects the Jahresabstimmung report.
        /// </summary>
        public int period;
        public bool _isDefinitivPrinting;
        public string definitivPrintingSign;
        public DateTime _reportDateFrom;
        public string _formName = "MWST Saldosatz";
        /// <summary>
        /// Overwritten on every GetReportFileName call, so this initial value is only seen if the
        /// getter is never called.
        /// </summary>
        public string reportFileName = "MWSTSaldosatz{0}.rdlc";
        /// <summary>
        /// Created by CalculateData or lazily by GetXmlFileName; stays null until one of them runs.
        /// </summary>
        private RENBEZASaldosatzZiffers list;
        /// <summary>
        /// Stays empty until SetReportDateFrom runs, so CreateMwstZiffersList falls back to
        /// MWSTSaldosatzZiffers.
        /// </summary>
        private string reportsPrefix = string.Empty;

        #region RENBEZAForm Members

        public bool IsDefault
        {
            get
            {
                return false;
            }
        }

        public COMPANY_TYPE FitsOnlyToThisCompanyType
        {
            get { return COMPANY_TYPE.Saldosatz; }
        }

        public string _definitivPrintingSign
        {
            get { return definitivPrintingSign; }
            set { definitivPrintingSign = value; }
        }

        public MWSTSaldosatz()
        {
            // Starts empty, so the DefinitivPrintingSign report parameter gets "" rather than null
            // unless SetDefinitivPrinting is called.
            _definitivPrintingSign = string.Empty;
        }

        /// <summary>
        /// Only "2018" selects MWSTSaldosatzZiffers2018. An empty prefix or any other value, such
        /// as "2019", falls to MWSTSaldosatzZiffers.
        /// </summary>
        private void CreateMwstZiffersList()
        {
            switch (reportsPrefix)
            {             
                case "":
                    {
                        list = new MWSTSaldosatzZiffers();
                        break;
                    }
                case "2018":
                    {
                        list = new MWSTSaldosatzZiffers2018();
                        break;
                    }
                default:
                    {
                        list = new MWSTSaldosatzZiffers();
                        break;
                    }                   
            }
        }

        public string GetFormName()
        {
            return _formName;
        }

        public string GetXmlFileName()
        {
            // Creates list only when missing, so an existing instance is kept even if
            // reportsPrefix has changed since it was built.
            if (list == null)
            {
                CreateMwstZiffersList();
            }
            return list.XmlFileName;
        }

        public void SetDefinitivPrinting(bool isDefinitiv, string definitivSign)
        {           
            _isDefinitivPrinting = isDefinitiv;
            _definitivPrintingSign = definitivSign;
        }

        public void SetReportDateFrom(DateTime reportPeriodDateFrom, int printingPeriod)
        {
            _reportDateFrom = reportPeriodDateFrom;
            period = printingPeriod;
            // The prefix depends on the start date, the period and the current company's
            // IsSaldosatz flag, and it is used later for both the implementation choice and the
            // .rdlc name.
            reportsPrefix = MwstYearPrefix.GetMwstReportsPrefixDependOnDate(_reportDateFrom, printingPeriod, DataAccess.@global.CurrentCompany.IsSaldosatz);
        }

        /// <summary>
        /// Without definitive printing the result is always NotAllowedPeriod. With it, period 2 or
        /// 3 maps to its own Saldosatz_NotClosedPeriod value, and any other period stays
        /// NotAllowedPeriod.
        /// </summary>
        public MWSTPrintingConditions IsAllowedDefinitivPrinting()
        {
            MWSTPrintingConditions result = MWSTPrintingConditions.NotAllowedPeriod;
            result = MWSTPrintingConditions.NotAllowedPeriod;

            if (_isDefinitivPrinting)
            {
                switch (period)
                {
                    case 2:
                        result = MWSTPrintingConditions.Saldosatz_NotClosedPeriod2;
                        break;
                    case 3:
                        result = MWSTPrintingConditions.Saldosatz_NotClosedPeriod3;
                        break;

                    default:
                        result = MWSTPrintingConditions.NotAllowedPeriod;
                        break;
                }
            }

            return result;
        }

        public void CloseCurrentPeriod()
        {
            // The thread is started and not joined, so the call returns before the period is
            // marked closed.
            System.Threading.Thread thr = new System.Threading.Thread(SetPeriodClosed);
            thr.Start(period);
        }

        /// <summary>
        /// The parameter hides the period field; it gets the boxed value passed to Start, so period
        /// 2 arrives as "2".
        /// </summary>
        private void SetPeriodClosed(object period)
        {
            list.SetPeriodClosed(period.ToString());
        }

        public void CalculateData(DateTime dateFrom, DateTime dateTo, bool isBruttoCalculation)
        {
            // Always builds a new list, dropping any earlier one, so the prefix from the latest
            // SetReportDateFrom applies.
            CreateMwstZiffersList();
            list.LoadData(dateFrom, dateTo, isBruttoCalculation, period);
        }

        public string GetReportFileName()
        {
            // Example: prefix "2018" with period 3 gives "MWSTSaldosatzJahresabstimmung2018.rdlc";
            // an empty prefix with period 2 gives "MWSTSaldosatz.rdlc".
            if (period != 3)
            {
                reportFileName = string.Format("MWSTSaldosatz{0}.rdlc", reportsPrefix);
            }
            else
            {
                reportFileName = string.Format("MWSTSaldosatzJahresabstimmung{0}.rdlc", reportsPrefix);
            }
            return reportFileName;
        }

        public Microsoft.Reporting.WinForms.ReportDataSource[] GetReportDateSources()
        {
            ArrayList listMWST = new ArrayList();
            // ReportDataSource takes a collection, so the single list object is wrapped as a
            // one-row source.
            listMWST.Add(list);


            ArrayList listCompany = new ArrayList();
            listCompany.Add(DataAccess.@global.CompanyRepository.GetCurrentCompany());


            // The names passed to ReportDataSource must match the dataset names inside the .rdlc
            // file.
            ReportDataSource _companyDateSource = new ReportDataSource("DataAccess__company", listCompany);
            ReportDataSource _mwstSource = new ReportDataSource("MWSTForms_MWSTSaldosatzZiffers", listMWST);
            ReportDataSource[] _results = { _companyDateSource, _mwstSource };
            return _results;
        }

        public Microsoft.Reporting.WinForms.ReportDataSource[] GetKontrollisteDataSources()
        {
            ArrayList listMWST = new ArrayList();
            listMWST.Add(list);


            ArrayList listCompany = new ArrayList();
            listCompany.Add(DataAccess.@global.CompanyRepository.GetCurrentCompany());


            ReportDataSource _companyDateSource = new ReportDataSource("DataAccess__company", listCompany);
            // The booking rows come from list.GetKontrolliste, and listMWST is not used here.
            ReportDataSource _buchungsDateSource = new ReportDataSource("DataAccess_Buchhaltung_MWST_MWSTCodeBookingItem", list.GetKontrolliste());
            ReportDataSource[] _results = { _companyDateSource, _buchungsDateSource };
            return _results;
        }

        public List<ReportParameter> GetReportParameters()
        {
            LicenseTypes lizenz = LicenseTypes.NoLicense;
            // The using block disposes the license manager as soon as the module license has been
            // read.
            using (LicenseManager lm = new LicenseManager(LicenseStorage.GetStorage()))
            {
                lizenz = lm.GetLicenseForModule("Finz");
            }

            List<ReportParameter> _params = new List<ReportParameter>();


            // Only the license name "Demo" turns on the demo mark. Every other license,
            // including NoLicense, gives false.
            switch (lizenz.ToString())
            {
                case "Demo":
                    {
                        _params.Add(new ReportParameter("ShowDemo", bool.TrueString));
                        break;
                    }
                default:
                    {
                        _params.Add(new ReportParameter("ShowDemo", bool.FalseString));
                        break;
                    }


            }

            // DateFrom comes from the stored start date, but DateTo comes from list, so
            // CalculateData must run first. Both use the current culture's short date format.
            _params.Add(new ReportParameter("DateFrom", _reportDateFrom.ToShortDateString()));
            _params.Add(new ReportParameter("DateTo", list.MWSTPeriodDates.dateTo.ToShortDateString()));
            _params.Add(new ReportParameter("Quartal", MWSTForms.@global.Helper.GetSaldosatzReportPeriod(this.period, _reportDateFrom, this.list.MWSTPeriodDates.dateTo)));
            _params.Add(new ReportParameter("Year", MWSTForms.@global.Helper.GetReportYear(_reportDateFrom, this.list.MWSTPeriodDates.dateTo)));
            _params.Add(new ReportParameter("DefinitivPrintingSign", _definitivPrintingSign));

            return _params;
        }

        public Microsoft.Reporting.WinForms.ReportDataSource[] GetAdminKontrollisteDataSources()
        {
            ArrayList listMWST = new ArrayList();
            listMWST.Add(list);


            ArrayList listCompany = new ArrayList();
            listCompany.Add(DataAccess.@global.CompanyRepository.GetCurrentCompany());


            ReportDataSource _companyDateSource = new ReportDataSource("DataAccess__company", listCompany);
            // Builds the same company and GetKontrolliste pair as GetKontrollisteDataSources.
            ReportDataSource _buchungsDateSource = new ReportDataSource("DataAccess_Buchhaltung_MWST_MWSTCodeBookingItem", list.GetKontrolliste());
            ReportDataSource[] _results = { _companyDateSource, _buchungsDateSource };
            return _results;
        }
        #endregion
    }
}
