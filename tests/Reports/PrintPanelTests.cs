/*
 * Builds a temporary company with a customer, a supplier and six vouchers stored with
 * SaveVoucherData and booked with RealBooker, then opens the drucke panel in a MainWindow. Click
 * presses a report button while a timer fills in and confirms its modal dialog, and returns the
 * viewer's report, whose data sources are read as typed rows. MsgBox.Show is replaced by a
 * recorder that answers OK, and Dispose restores it. After the six vouchers the saldos are 1020:
 * 20000 − 1500 + 2000 = 20500, 1100: 1080, 2000: 540, 2800: 20000, 3200: 3080, 4000: 540 and 6000:
 * 1500.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Alviro.Buchhaltung.Auswertungen;
using Alviro.Common.Utils;
using Alviro.Tests.Adressen;
using DataAccess;
using DataAccess.Buchhaltung.Buchen.Bookers;
using DataAccess.Buchhaltung.Buchen.Helpers;
using Microsoft.Reporting.WinForms;
using Xunit;

namespace Alviro.Tests.Reports
{
    /// <summary>
    /// Each report job of the print panel (drucke): its button, its dialog filled in and confirmed,
    /// and the data sets the panel's viewer then holds, on a company with booked vouchers.
    /// </summary>
    public class PrintPanelTests : TempCompany, IDisposable
    {
        /// <summary>
        /// Vouchers fall in the current year, the active business year; a date in the year before
        /// is refused.
        /// </summary>
        private static readonly int Y = DateTime.Today.Year;
        /// <summary>
        /// Created during field initialization, before the constructor books the vouchers and opens
        /// the panel in it.
        /// </summary>
        private readonly MainWindow host = new MainWindow();
        private readonly drucke panel;
        private readonly List<string> messages = new List<string>();
        /// <summary>
        /// Captured before the constructor body replaces the delegate.
        /// </summary>
        private readonly Func<string, string, MessageBoxButtons, MessageBoxIcon, DialogResult> previousShow = MsgBox.Show;
        private readonly _address muster, holz;

        public PrintPanelTests()
        {
            MsgBox.Show = (text, caption, buttons, icon) => { messages.Add(text); return DialogResult.OK; };
            muster = Add(a => { a.IsCompany = a.IsCustomer = true; a.CompanyName = "Muster AG"; a.Ort = "Zürich"; });
            holz = Add(a => { a.IsCompany = a.IsSupplier = true; a.CompanyName = "Holz GmbH"; a.Ort = "Bern"; });
            // Voucher 1 is the opening voucher. Voucher 2 is an open customer invoice of 1080 and
            // voucher 3 an open supplier invoice of 540. Voucher 5 is a closed customer invoice of
            // 2000, settled through 1100 by voucher 6.
            Book(1, new DateTime(Y, 1, 1), 1020, 2800, 20000m, v => v.IsInitial = true);
            Book(2, new DateTime(Y, 1, 15), 1100, 3200, 1080m, v => { v.AddressID = muster.AddressID; v.OpenAmount = 1080m; });
            Book(3, new DateTime(Y, 2, 10), 4000, 2000, 540m, v => { v.AddressID = holz.AddressID; v.OpenAmount = 540m; });
            Book(4, new DateTime(Y, 3, 5), 6000, 1020, 1500m, null);
            Book(5, new DateTime(Y, 4, 20), 1100, 3200, 2000m, v => { v.AddressID = muster.AddressID; v.IsClosed = true; });
            Book(6, new DateTime(Y, 4, 25), 1020, 1100, 2000m, null);
            panel = host.Open<drucke>("drucke");
        }

        public new void Dispose()
        {
            // The delegate goes back first, before the window and the company are disposed.
            MsgBox.Show = previousShow;
            host.Dispose();
            base.Dispose();
        }

        /// <summary>
        /// Stores a voucher with one Soll and one Haben line and books them as the booking strategies
        /// do (RealBooker: rows stored, account saldos kept).
        /// </summary>
        private static void Book(int num, DateTime date, int soll, int haben, decimal amount, Action<_Voucher> more)
        {
            _account s = KontoplanSrv.GetAccountByNum(soll.ToString()), h = KontoplanSrv.GetAccountByNum(haben.ToString());
            // more may mark the voucher as opening, link an address, or set its open amount or
            // closed flag.
            var voucher = new _Voucher { VoucherNum = num, CreatedDate = date, Text = "Beleg " + num, TotalAmount = amount, AccountSollID = s.AccountID, AccountHabenID = h.AccountID };
            if (more != null)
                more(voucher);
            // Returns the ID that both booking rows point to.
            int voucherID = CommonVouchersManagement.SaveVoucherData(voucher);
            // One Soll and one Haben row of the same amount, each naming the other as counter
            // account, at positions 1 and 2.
            new RealBooker(new AccountSaldo()).BookRange(new[]
            {
                new _booking { VoucherID = voucherID, AccountID = s.AccountID, GegenkontoID = h.AccountID, BookAmount = amount, VoucherAmount = amount, IsSoll = true, PositionInVoucher = 1 },
                new _booking { VoucherID = voucherID, AccountID = h.AccountID, GegenkontoID = s.AccountID, BookAmount = amount, VoucherAmount = amount, IsSoll = false, PositionInVoucher = 2 }
            });
        }

        #region Driving the panel

        private static T Find<T>(Control parent, string name) where T : Control
        {
            return (T)parent.Controls.Find(name, true).Single();
        }

        /// <summary>
        /// Clicks a panel button; fill gets its dialog once it shows and must close it.
        /// </summary>
        private LocalReport Click(string button, Action<Form> fill)
        {
            // fill runs inside the tick while the dialog's modal loop is running. Checks inside
            // fill therefore see the dialog's state and the messages recorded so far.
            using (var timer = new Timer { Interval = 50 })
            {
                timer.Tick += (s, e) =>
                {
                    Form dialog = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Modal && f.Visible);
                    if (dialog == null)
                        return;
                    timer.Stop();
                    fill(dialog);
                };
                // The timer runs only when fill is given, for buttons that open no dialog.
                timer.Enabled = fill != null;
                Find<Button>(panel, button).PerformClick();
            }
            // The viewer's report after the click, loaded by the last confirmed job.
            return Find<ReportViewer>(panel, "reportViewer").LocalReport;
        }

        private static void Ok(Form dialog)
        {
            Find<Button>(dialog, "btnOK").PerformClick();
        }

        private static List<T> Rows<T>(LocalReport report, string dataSet)
        {
            // The data source's value is enumerated and each element cast to T; a wrong type
            // throws.
            return ((IEnumerable)report.DataSources.Single(d => d.Name == dataSet).Value).Cast<T>().ToList();
        }

        private static decimal Total(LocalReport report, string dataSet)
        {
            return Rows<ClientAccount>(report, dataSet).Sum(a => a.Saldo);
        }

        private static Dictionary<int, decimal> Saldos(LocalReport report, string dataSet)
        {
            // Keyed by account number; an account listed twice would throw.
            return Rows<ClientAccount>(report, dataSet).ToDictionary(a => a.AccountNum, a => a.Saldo);
        }

        #endregion

        [Fact]
        public void TheBalanceSheetShowsTheStoredSaldosForTheYearAndRecomputesThemForADate()
        {
            LocalReport report = Click("btnBilanz", Ok);
            Assert.EndsWith("Bilanz.rdlc", report.ReportPath);
            Assert.Equal("Demo AG", Rows<_company>(report, "DataAccess__company").Single().CompanyName);
            // ClientAccount holds the assets and ClientAccount1 the liabilities, each with the
            // saldos traced above.
            Assert.Equal(new Dictionary<int, decimal> { { 1020, 20500m }, { 1100, 1080m } }, Saldos(report, "DataAccess_ClientAccount"));
            Assert.Equal(new Dictionary<int, decimal> { { 2000, 540m }, { 2800, 20000m } }, Saldos(report, "DataAccess_ClientAccount1"));
            Assert.Equal(0m, KontoplanSrv.BalancesAndProfitLossDifference());

            report = Click("btnBilanz", d =>
            {
                Find<RadioButton>(d, "rdbDatum").Checked = true;
                Find<DateTimePicker>(d, "dtDatumTo").Value = new DateTime(Y, 3, 31);
                Ok(d);
            });
            Assert.EndsWith("BilanzDatum.rdlc", report.ReportPath);
            // The period ends at the last second of the chosen day.
            Assert.Equal(new DateTime(Y, 3, 31, 23, 59, 59), Rows<DatePeriod>(report, "DataAccess_DatePeriod").Single().dateTo);
            // Up to 31 March, 1020 is 20000 − 1500 = 18500, because voucher 6 lies in April.
            // Assets 19580 less liabilities 20540 give −960.
            Assert.Equal(new Dictionary<int, decimal> { { 1020, 18500m }, { 1100, 1080m } }, Saldos(report, "DataAccess_ClientAccount"));
            Assert.Equal(-960m, Total(report, "DataAccess_ClientAccount") - Total(report, "DataAccess_ClientAccount1"));

            report = Click("btnBilanz", d =>
            {
                Find<RadioButton>(d, "rdbDatum").Checked = true;
                Find<DateTimePicker>(d, "dtDatumTo").Value = new DateTime(Y - 1, 12, 31);
                Ok(d);
                // After the refusal the dialog is still open, so Cancel closes it.
                Find<Button>(d, "btnCancel").PerformClick();
            });
            Assert.Equal(new[] { "Bitte wählen Sie ein Datum im aktiven Geschäftsjahr." }, messages);
        }

        [Fact]
        public void TheIncomeStatementShowsIncomeLessExpensesInItsFourLayouts()
        {
            foreach (var layout in new[] { "rdbPrintWithDiff:ErfolgsrechnungErweitert", "rdbPrintWithoutDiff:Erfolgsrechnung", "rdbNurAktivesJahr:ErfolgsrechnungnuraktivesJahr" })
            {
                LocalReport report = Click("btnErfolgsrechnung", d => { Find<RadioButton>(d, layout.Split(':')[0]).Checked = true; Ok(d); });
                Assert.EndsWith(layout.Split(':')[1] + ".rdlc", report.ReportPath);
                // Here ClientAccount holds the expenses and ClientAccount1 the income; 3200 is
                // 1080 + 2000.
                Assert.Equal(new Dictionary<int, decimal> { { 4000, 540m }, { 6000, 1500m } }, Saldos(report, "DataAccess_ClientAccount"));
                Assert.Equal(new Dictionary<int, decimal> { { 3200, 3080m } }, Saldos(report, "DataAccess_ClientAccount1"));
            }

            LocalReport byDate = Click("btnErfolgsrechnung", d =>
            {
                Find<RadioButton>(d, "rdbDatum").Checked = true;
                Find<DateTimePicker>(d, "dtDatumFrom").Value = new DateTime(Y, 2, 1);
                Find<DateTimePicker>(d, "dtDatumTo").Value = new DateTime(Y, 4, 20);
                Find<CheckBox>(d, "chbInsertPageBreak").Checked = true;
                Ok(d);
            });
            Assert.EndsWith("ErfolgsrechnungDatum.rdlc", byDate.ReportPath);
            string listing = System.Text.Encoding.UTF8.GetString(byDate.Render("PDF"));
            Assert.Contains("InsertPageBreak = True", listing);
            Assert.Contains("ShowDemo = True", listing);
            // From 1 February to 20 April: income 2000 from voucher 5, expenses 540 + 1500 = 2040,
            // so −40.
            Assert.Equal(2000m - 2040m, Total(byDate, "DataAccess_ClientAccount1") - Total(byDate, "DataAccess_ClientAccount"));
        }

        [Fact]
        public void TheYearEndPrintWritesTheTrialBalanceToItsFile()
        {
            string pdf = System.IO.Path.GetTempFileName();
            // Writes the year's trial balance as a PDF into the given file; its text is searched
            // after the file is deleted.
            new Alviro.Reports.EndYearReports("Demo").PrintYearSaldoliste("Saldoliste.rdlc", null, true, pdf);
            string export = System.IO.File.ReadAllText(pdf);
            System.IO.File.Delete(pdf);
            Assert.Contains("mit Anfangssalden", export);
            // 20500 is the year-end saldo of 1020.
            Assert.Contains("20500", export);
        }

        [Fact]
        public void TheOpeningBalanceShowsTheOpeningVouchers()
        {
            // No dialog: the opening balance shows only the opening voucher, 20000 on 1020 against
            // 2800.
            LocalReport report = Click("btnEroeffnungsbilanz", null);
            Assert.EndsWith("Eroeffnungsbilanz.rdlc", report.ReportPath);
            Assert.Equal(new Dictionary<int, decimal> { { 1020, 20000m } }, Saldos(report, "DataAccess_ClientAccount"));
            Assert.Equal(new Dictionary<int, decimal> { { 2800, 20000m } }, Saldos(report, "DataAccess_ClientAccount1"));
        }

        [Fact]
        public void TheTrialBalanceListsAllAccountsOrThoseWithASaldo()
        {
            var options = new Dictionary<string, string>
            {
                { "rdbAlleMitAnfangssaldo", "Alle Konten mit Anfangssaldo" },
                { "rdbAlleOhneAnfangssaldo", "Alle Konten ohne Anfangssaldo" },
                { "rdbSaldoMitAnfangssaldo", "Nur Konten mit Saldo und Anfangssaldo" },
                { "rdbSaldoOhneAnfangssaldo", "Nur Konten mit Saldo ohne Anfangssaldo" }
            };
            foreach (var option in options)
            {
                LocalReport report = Click("btnSaldoliste", d => { Find<RadioButton>(d, option.Key).Checked = true; Ok(d); });
                Assert.Equal(option.Value, Rows<SaldolisteType>(report, "DataAccess_SaldolisteType").Single().TypeName);
                List<ClientAccount> accounts = Rows<ClientAccount>(report, "DataAccess_ClientAccount");
                // The "Alle" options list the whole chart of accounts. The saldo options list only
                // the seven accounts the vouchers touch, in ascending order.
                if (option.Key.StartsWith("rdbAlle"))
                    Assert.True(accounts.Count > 60);
                else
                    Assert.Equal(new[] { 1020, 1100, 2000, 2800, 3200, 4000, 6000 }, accounts.Select(a => a.AccountNum));
                // 1020 carries the opening 20000 as its initial saldo in every option.
                Assert.Equal(20000m, accounts.Single(a => a.AccountNum == 1020).InitialSaldo);
                Assert.Equal(20500m, accounts.Single(a => a.AccountNum == 1020).Saldo);
            }
        }

        [Fact]
        public void TheAccountStatementRunsTheSaldoOfEachAccountInTheRange()
        {
            LocalReport report = Click("btnKontoauszug", d =>
            {
                // A reversed range is refused with a message and leaves the dialog open for a
                // second try.
                Find<TextBox>(d, "txtVon").Text = "1099";
                Find<TextBox>(d, "txtBis").Text = "1000";
                Ok(d);
                Assert.Equal(new[] { "Bitte geben Sie einen gültigen Kontobereich ein, z.B. 1000 bis 1099." }, messages);
                Find<TextBox>(d, "txtVon").Text = "1000";
                Find<TextBox>(d, "txtBis").Text = "1100";
                Find<DateTimePicker>(d, "dtDatumFrom").Value = new DateTime(Y, 2, 1);
                Ok(d);
            });
            List<Auszug> rows = Rows<Auszug>(report, "DataAccess_Auszug");
            // Each account starts with a carry-forward of its saldo before 1 February. 1020 runs
            // 20000, −1500 to 18500, +2000 to 20500. 1100 runs 1080, +2000 to 3080, −2000 to 1080.
            Assert.Equal(new[] { "Saldovortrag", "Beleg 4", "Beleg 6", "Saldovortrag", "Beleg 5", "Beleg 6" }, rows.Select(r => r.Text));
            Assert.Equal(new[] { 20000m, 18500m, 20500m, 1080m, 3080m, 1080m }, rows.Select(r => r.Saldo));
            Assert.Equal(6000, rows[1].Gegenkonto);
            Assert.Equal(1100, Rows<AuszugCommon>(report, "DataAccess_AuszugCommon").Single().AccountNumTo);
        }

        [Fact]
        public void TheJournalListsTheVouchersOrTheirBookingsInTheRange()
        {
            LocalReport report = Click("btnJournal", d => { Find<TextBox>(d, "txtVon").Text = "2"; Find<TextBox>(d, "txtBis").Text = "4"; Ok(d); });
            Assert.EndsWith("Journal.rdlc", report.ReportPath);
            Assert.Equal(new[] { 2, 3, 4 }, Rows<_Voucher>(report, "DataAccess__Voucher").Select(v => v.VoucherNum));
            // Vouchers 2 to 4: 1080 + 540 + 1500 = 3120.
            Assert.Equal(3120m, Rows<_Voucher>(report, "DataAccess__Voucher").Sum(v => v.TotalAmount));
            Assert.Equal(4, Rows<JournalCommon>(report, "DataAccess_JournalCommon").Single().VoucherNumTo);

            report = Click("btnJournal", d =>
            {
                // The dialog offers the highest voucher number, 6, as the end of the range.
                Assert.Equal("6", Find<TextBox>(d, "txtBis").Text);
                Find<TextBox>(d, "txtVon").Text = "2";
                Find<TextBox>(d, "txtBis").Text = "3";
                Find<CheckBox>(d, "chbMwstDetails").Checked = true;
                Ok(d);
            });
            Assert.EndsWith("JournalMitMwst.rdlc", report.ReportPath);
            List<Auszug> lines = Rows<Auszug>(report, "DataAccess__Voucher");
            // With tax details, one line per booking: voucher 2 on 1100 and 3200, voucher 3 on
            // 4000 and 2000. Soll and Haben sum to the same.
            Assert.Equal(new[] { 1100, 3200, 4000, 2000 }, lines.Select(l => l.AccountNum));
            Assert.Equal(lines.Sum(l => l.Soll), lines.Sum(l => l.Haben));
        }

        [Fact]
        public void TheOpenItemsListOpenPaidOrAllInvoicesOfCustomersAndSuppliers()
        {
            Func<string, string, List<RptVoucher>> open = (button, radio) =>
                Rows<RptVoucher>(Click(button, d => { Find<RadioButton>(d, radio).Checked = true; Ok(d); }), "DataAccess_RptVoucher");

            // Customer invoices 2 and 5. Only 2 is open, with 1080 on 1100, and only 5 is paid.
            // The supplier's open invoice is 3, with 540 on 2000.
            Assert.Equal(new[] { 2, 5 }, open("btnOffeneKunden", "rdbAlle").Select(v => v.VoucherNum));
            RptVoucher openInvoice = open("btnOffeneKunden", "rdbAlleOffenen").Single();
            Assert.Equal(new object[] { 2, 1080m, "1100" }, new object[] { openInvoice.VoucherNum, openInvoice.OpenAmount, openInvoice.StampAccountNumber });
            Assert.StartsWith("Muster AG", openInvoice.Address);
            Assert.Equal(new[] { 5 }, open("btnOffeneKunden", "rdbBezahlten").Select(v => v.VoucherNum));
            RptVoucher supplierInvoice = open("btnOffeneLieferanten", "rdbAlleOffenen").Single();
            Assert.Equal(new object[] { 3, 540m, "2000" }, new object[] { supplierInvoice.VoucherNum, supplierInvoice.OpenAmount, supplierInvoice.StampAccountNumber });
        }

        [Fact]
        public void TheInvoiceListsNeedAnAddressAndListItsInvoices()
        {
            Action<Form, _address, int> choose = (d, address, month) =>
            {
                // Sets the dialog's private address field by reflection, where the user would pick
                // an address.
                d.GetType().GetField("adressID", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).SetValue(d, address.AddressID);
                Find<ComboBox>(d, "cmbMonatDrucke").SelectedIndex = month;
                Ok(d);
            };
            LocalReport report = Click("btnKundenRechnungen", d =>
            {
                // Without an address the dialog refuses and stays open; the address is set and
                // confirmed after that.
                Ok(d);
                Assert.Equal(new[] { "Bitte wählen Sie Kunde." }, messages);
                choose(d, muster, 0);
            });
            Assert.EndsWith("KundenRechnungen.rdlc", report.ReportPath);
            Assert.Equal(new[] { 2, 5 }, Rows<RptVoucher>(report, "DataAccess_RptVoucher").Select(v => v.VoucherNum));

            // Month index 4 leaves only voucher 5, the April invoice of 2000, while index 0 lists
            // both.
            report = Click("btnKundenRechnungen", d => choose(d, muster, 4));
            Assert.Equal(new[] { 2000m }, Rows<RptVoucher>(report, "DataAccess_RptVoucher").Select(v => v.TotalAmount));
            report = Click("btnLiefRechnungen", d => choose(d, holz, 0));
            Assert.Equal(new[] { 3 }, Rows<RptVoucher>(report, "DataAccess_RptVoucher").Select(v => v.VoucherNum));
        }
    }
}
