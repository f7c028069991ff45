using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using Alviro.Common;
using Alviro.Common.DbConnection;
using Alviro.Common.Enums;
using DataAccess;
using DataAccess.BackupManager.DbBackCompatibility;
using DataAccess.Buchhaltung.Buchen;
using DataAccess.Buchhaltung.Buchen.Bookers;
using DataAccess.Buchhaltung.Buchen.Helpers;
using Microsoft.Reporting.WinForms;
using Xunit;

namespace Alviro.Tests.Mwst
{
    /// <summary>
    /// A new company from the seed, opened as the current company, its business year moved to the
    /// given year, and the VAT forms of the plug-in loaded from MWSTForms/*.dll beside the program
    /// as the VAT screen's MwstReportFormsManager loads them. Vouchers are stored the way the
    /// booking pipeline stores a voucher line (BruttoBooking.Book and the stamp account's row).
    /// </summary>
    public abstract class MwstCompany : IDisposable
    {
        protected readonly TempFolder folder = new TempFolder();
        protected readonly int yearNum;

        protected MwstCompany(int year, COMPANY_TYPE type)
        {
            yearNum = year;
            string path = folder.File("firma.sdf");
            FinanzDbStructure.CreateCompanyDb(path, null);
            Assert.True(CompanyDBConnectionManagement.TryOpenConnectionTo(path));
            using (AlviroDataContext dc = Context())
            {
                _year active = dc._years.Single();
                active.YearFrom = new DateTime(year, 1, 1);
                active.YearTo = new DateTime(year, 12, 31, 23, 59, 59);
                dc.SubmitChanges();
            }
            SetCompanyType(type);
        }

        protected static void SetCompanyType(COMPANY_TYPE type)
        {
            using (AlviroDataContext dc = Context())
            {
                dc._companies.Single().CompanyType = type;
                dc.SubmitChanges();
            }
            global.CurrentCompany.Load(ConnectionPool.GetConnection(ConnectionNames.Finanz));
        }

        public void Dispose()
        {
            CompanyDBConnectionManagement.CloseCurrentCompanyDBConnection();
            folder.Dispose();
        }

        protected static AlviroDataContext Context()
        {
            return new AlviroDataContext(ConnectionPool.GetConnection(ConnectionNames.Finanz));
        }

        /// <summary>
        /// The forms that fit the current company, the default first (MwstReportFormsManager).
        /// </summary>
        protected static List<RENBEZAForm.RENBEZAForm> Forms()
        {
            string formsFolder = Path.Combine(AlviroFileSystemSchema.ApplicationRoot, "MWSTForms");
            List<RENBEZAForm.RENBEZAForm> forms = new List<RENBEZAForm.RENBEZAForm>();
            foreach (string dll in Directory.GetFiles(formsFolder, "*.dll"))
                foreach (Type t in Assembly.LoadFrom(dll).GetExportedTypes().Where(t => t.IsClass && typeof(RENBEZAForm.RENBEZAForm).IsAssignableFrom(t)))
                {
                    RENBEZAForm.RENBEZAForm form = (RENBEZAForm.RENBEZAForm)Activator.CreateInstance(t);
                    if (form.FitsOnlyToThisCompanyType == global.CurrentCompany.CompanyType)
                        forms.Add(form);
                }
            return forms.OrderBy(f => f.IsDefault ? 0 : 1).ToList();
        }

        /// <summary>
        /// A voucher of one line on the account with the VAT code at the rate in force on the day
        /// (gross amount), against the stamp account; a sale books the line on Haben, a credit
        /// note (isReversed) on the other side.
        /// </summary>
        protected static int Book(DateTime date, string account, int code, decimal gross, bool isSale, bool isReversed = false, string stamp = "1000")
        {
            int voucherID = CommonVouchersManagement.SaveVoucherData(new _Voucher { Text = "Beleg " + code, CreatedDate = date, TotalAmount = gross });
            int codeID = MwstCodesSrv.GetMWSTCodeID(code);
            _vatCodeValue value = MwstCodesSrv.GetCodeValue(codeID, null, date);
            int accountID = KontoplanSrv.GetAccountByNum(account).AccountID;
            int stampID = KontoplanSrv.GetAccountByNum(stamp).AccountID;
            bool isSoll = isSale == isReversed;
            BruttoBooking line = new BruttoBooking { AccountID = accountID, VatCodeID = codeID, VatCodeValueID = value.VatCodeValueID, MWSTPercent = value.VatPercent, BookAmount = gross, IsSoll = isSoll };
            List<_booking> rows = line.Book(voucherID, stampID, new VatCode2AccountMap()).ToList();
            rows.Add(new _booking { VoucherID = voucherID, AccountID = stampID, GegenkontoID = accountID, VoucherAmount = gross, BookAmount = gross, IsSoll = !isSoll, IsStampAccount = true, ShownInVoucer = true });
            new RealBooker(new AccountSaldo()).BookRange(rows);
            return voucherID;
        }

        /// <summary>
        /// Runs the form as the VAT screen's LoadData does: the period's report start and
        /// definitive state, then the figures from dateFrom to the end of dateTo's day.
        /// </summary>
        protected static void Calculate(RENBEZAForm.RENBEZAForm form, int period, DateTime reportDateFrom, DateTime dateFrom, DateTime dateTo, bool isBrutto, bool isDefinitiv = false)
        {
            form.SetReportDateFrom(reportDateFrom, period);
            form.SetDefinitivPrinting(isDefinitiv, isDefinitiv ? "Definitiv" : "Provisorisch");
            form.CalculateData(dateFrom, dateTo.Date.AddDays(1).AddSeconds(-1), isBrutto);
        }

        /// <summary>
        /// The figure of the form's report data set.
        /// </summary>
        protected static object Figure(RENBEZAForm.RENBEZAForm form, string name)
        {
            ReportDataSource figures = form.GetReportDateSources().Single(s => s.Name.StartsWith("MWSTForms_"));
            object ziffers = ((ArrayList)figures.Value)[0];
            return ziffers.GetType().GetProperty(name).GetValue(ziffers, null);
        }

        protected static decimal Z(RENBEZAForm.RENBEZAForm form, string name)
        {
            return (decimal)Figure(form, name.StartsWith("Ziffer") ? name : "Ziffer" + name);
        }

        protected static string Parameter(RENBEZAForm.RENBEZAForm form, string name)
        {
            return form.GetReportParameters().Single(p => p.Name == name).Values[0];
        }

        protected static int ClosedPeriodOf(int voucherID)
        {
            using (AlviroDataContext dc = Context())
            {
                return dc._vouchers.Single(v => v.VoucherID == voucherID).ClosedMWSTPeriod;
            }
        }

        /// <summary>
        /// Definitive printing closes the period on a worker thread; waits for it.
        /// </summary>
        protected static void CloseDefinitiv(RENBEZAForm.RENBEZAForm form, int period)
        {
            form.CloseCurrentPeriod();
            for (int i = 0; i < 100 && !YearsSrv.IsYearPeriodClosed(period); i++)
                Thread.Sleep(100);
            Assert.True(YearsSrv.IsYearPeriodClosed(period));
        }
    }
}
