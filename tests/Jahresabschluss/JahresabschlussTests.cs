/*
 * Drives the year-end closing screen through the main window and checks both a successful closing
 * and each refusal. The constructor books one invoice of 1000 paid in full to 1020, a second
 * invoice of 500 left open, and an expense of 216.20 on 6100 paid from 1020. It also routes every
 * message box into messages, answered Yes. OpenAndClickOK fills the screen's private controls by
 * reflection and clicks OK. Each refusal test then checks the message, that the active year is
 * unchanged, that only one year exists and that the output folder is empty.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Alviro.Buchhaltung.Interfaces;
using Alviro.Common.DbConnection;
using Alviro.Common.Utils;
using Alviro.Tests.Vouchers;
using DataAccess;
using Xunit;
using Screen = Alviro.Buchhaltung.Buchhaltung.Jahresabschluss.Jahresabschluss;

namespace Alviro.Tests.Jahresabschluss
{
    /// <summary>
    /// The year-end closing screen on a company with a booked year, opened from the main window: the output
    /// folder is set where the screen keeps it, every report is unticked (so no print dialog opens)
    /// and PDF ticked, then OK is clicked; the message boxes are caught and answered Yes.
    /// </summary>
    public class JahresabschlussTests : VoucherCompany, IDisposable
    {
        /// <summary>
        /// Receives the PDFs and zip files; AssertNothingDone requires it to stay empty.
        /// </summary>
        private readonly TempFolder output = new TempFolder();
        private readonly MainWindow host = new MainWindow();

        public JahresabschlussTests()
        {
            // Every box's text is recorded and Yes is returned, so the closing's confirmation
            // passes. A test can replace the hook again, as the unconfirmed-warning test does.
            MsgBox.Show = (text, caption, buttons, icon) => { messages.Add(text); return DialogResult.Yes; };
            // The first invoice is paid with its whole open amount, so only the 500 invoice stays
            // open.
            int invoice = Invoice(1000m);
            Pay("ZahlungsEingang", invoice, Voucher(invoice).OpenAmount, "1020");
            Invoice(500m);
            IVoucherItem expense = NewVoucher("Unterhalt");
            Line(expense, "6100", 216.20m);
            Book(expense, "1020");
        }

        /// <summary>
        /// Hides the base Dispose. Because the class lists IDisposable again, xUnit's call through
        /// the interface reaches this method, which closes the window, the folder and then the
        /// base.
        /// </summary>
        public new void Dispose()
        {
            host.Dispose();
            output.Dispose();
            base.Dispose();
        }

        [Fact]
        public void ClosesTheYearAndOpensTheNextWithTheClosingSaldos()
        {
            // Closing needs every VAT period settled, so this comes before the year's state is
            // captured.
            SettleVatYear();
            _viewYear year = YearsSrv.GetAktiveYear();
            List<ClientAccount> closing = KontoplanSrv.GetKontoplanInitialSaldos();
            // The year's result is the profit total minus the loss total. It must not be zero, or
            // the checks on 2990 below would prove nothing.
            decimal result = KontoplanSrv.GetProfitAccountsTotalAmount() - KontoplanSrv.GetLossAccountsTotalAmount();
            Assert.NotEqual(0m, result);

            Screen screen = OpenAndClickOK();

            // Only the last message is checked, because the warning and other boxes come before
            // it.
            Assert.Equal("Das Jahr ist geschlossen.", messages.Last());
            Assert.False(screen.Enabled);
            _viewYear next = YearsSrv.GetAktiveYear();
            Assert.NotEqual(year.YearID, next.YearID);
            // The next year starts on the day after the closed year's end, at midnight.
            Assert.Equal(year.YearTo.Date.AddDays(1), next.YearFrom);
            Assert.False(next.IsClosed);
            Assert.True(YearsSrv.IsPreviousYearClosed());
            // The next year opens with the closing saldos of the balance accounts; 2990 takes up
            // the year's result.
            foreach (ClientAccount account in closing.Where(a => IsBalanceAccount(a) && a.AccountNum != 2990))
                Assert.Equal(account.Saldo, KontoplanSrv.GetAccountByNum(account.AccountNum.ToString()).ActualSaldo);
            // Example: if 2990 closed at 5000 and the result is 283.80, the next year must open
            // 2990 at 5283.80.
            decimal old2990 = closing.Single(a => a.AccountNum == 2990).Saldo;
            Assert.Equal(old2990 + result, KontoplanSrv.GetAccountByNum("2990").ActualSaldo);
            // Accounts whose number starts above 2 must all open the next year at zero.
            Assert.All(KontoplanSrv.GetKontoplanInitialSaldos().Where(a => !IsBalanceAccount(a)), a => Assert.Equal(0m, a.Saldo));
            Assert.True(CloseYearFunctions.IsBalancesAndProfitLossOK());
            // The temporary result booking is gone again, and the closed year's saldos are unchanged.
            Assert.Equal(closing.Select(a => a.AccountNum + " " + a.Saldo), KontoplanSrv.GetKontoplan(year.YearID).Select(a => a.AccountNum + " " + a.Saldo));
            // Every voucher in the next year must be an opening voucher dated on the year's first
            // day.
            using (AlviroDataContext dc = new AlviroDataContext(ConnectionPool.GetConnection(ConnectionNames.Finanz)))
            {
                Assert.False(dc._vouchers.Any(v => v.Text == "Verbuchung Jahreserfolg"));
                Assert.True(dc._vouchers.Where(v => v.YearID == next.YearID).ToList().All(v => v.IsInitial && v.CreatedDate == next.YearFrom));
            }
            // Each ticked report must have been written as a PDF to the output folder.
            foreach (string report in new[] { "Bilanz", "Erfolgsrechnung", "Kontoauszug", "Saldoliste", "Journal", "Eroeffnungsbilanz", "OffeneKunden", "OffeneLieferanten" })
                Assert.True(File.Exists(output.File(report + ".pdf")), report);
            // The Eroeffnungsbilanz was rendered while the result was booked on 2990.
            string line2990 = File.ReadAllLines(output.File("Eroeffnungsbilanz.pdf")).Single(l => l.Contains("| 2990 "));
            // The amount is the last '|'-separated field of the single line containing '| 2990 ',
            // parsed with the invariant culture.
            Assert.Equal(old2990 + result, decimal.Parse(line2990.Split('|').Last(), CultureInfo.InvariantCulture));
            // Exactly two zip files must be written next to the PDFs.
            Assert.Equal(2, Directory.GetFiles(output.Path, "*.zip").Length);
        }

        [Fact]
        public void RefusesAnOpenVatPeriod()
        {
            // Closes the periods only up to 4, not up to 5 as SettleVatYear does, so a VAT period
            // stays open.
            YearsSrv.CloseYearPeriod(4);
            AssertRefused("Sie können das Jahr erst schliessen, wenn alle MWST Abrechnungen definitiv gedruckt sind.");
        }

        [Fact]
        public void RefusesAVoucherOutsideAVatPeriod()
        {
            SettleVatYear();
            // Booked after the settling, so this invoice belongs to no settled VAT period.
            Invoice(200m);
            AssertRefused("Sie haben noch nicht abgerechnete MWST Buchung");
        }

        [Fact]
        public void RefusesWhenBalanceSheetAndIncomeStatementDiffer()
        {
            SettleVatYear();
            using (AlviroDataContext dc = new AlviroDataContext(ConnectionPool.GetConnection(ConnectionNames.Finanz)))
            {
                int yearID = YearsSrv.GetAktiveYear().YearID;
                // Changes the saldo of 1020 directly in the database, so the balance sheet and the
                // income statement no longer show the same profit.
                dc._accounts.Single(a => a.YearID == yearID && a.AccountNum == 1020).ActualSaldo += 10m;
                dc.SubmitChanges();
            }
            AssertRefused("Sie können das Jahr nicht abschliessen. Die Bilanz / Erfolgsrechnung weisen nicht den gleichen Gewinn aus.");
        }

        [Fact]
        public void RefusesAClosedYear()
        {
            SettleVatYear();
            using (AlviroDataContext dc = new AlviroDataContext(ConnectionPool.GetConnection(ConnectionNames.Finanz)))
            {
                // Single is safe because the company has only one year at this point.
                dc._years.Single().IsClosed = true;
                dc.SubmitChanges();
            }
            Screen screen = OpenAndClickOK();
            Assert.False(screen.Enabled);
            // Single shows the refusal comes before the confirmation warning, so nothing else is
            // asked.
            Assert.Equal("Sie können ein bereits geschlossenes Jahr kein zweites mal abschliessen.", messages.Single());
            AssertNothingDone();
        }

        [Fact]
        public void DoesNothingWhenTheWarningIsNotConfirmed()
        {
            SettleVatYear();
            // Answering No to the warning must stop the closing, so the warning is the only
            // message.
            MsgBox.Show = (text, caption, buttons, icon) => { messages.Add(text); return DialogResult.No; };
            OpenAndClickOK();
            Assert.StartsWith("Klicken Sie auf OK", messages.Single());
            AssertNothingDone();
        }

        /// <summary>
        /// All VAT periods of the year settled up to the year-end reconciliation, every voucher in
        /// one, as the VAT returns leave them.
        /// </summary>
        private static void SettleVatYear()
        {
            _viewYear year = YearsSrv.GetAktiveYear();
            CommonVouchersManagement.SetVouchersAsClosed(new List<int>(), "4", year.YearFrom, year.YearTo);
            // Together with the vouchers marked closed over the whole year, this leaves the year
            // as the VAT returns would.
            YearsSrv.CloseYearPeriod(5);
        }

        private Screen OpenAndClickOK()
        {
            // Cleared so that Single and Last in the callers see only this run's messages.
            messages.Clear();
            Screen screen = host.Open<Screen>("jahresabschluss");
            ((TextBox)Field(screen, "txtAbschlussDataPath")).Text = output.Path;
            foreach (CheckBox box in ((Panel)Field(screen, "pnlReports")).Controls)
                box.Checked = false;
            ((CheckBox)Field(screen, "chbPDF")).Checked = true;
            ((Button)Field(screen, "btnOK")).PerformClick();
            // Lets queued window messages run before the caller checks the screen.
            Application.DoEvents();
            return screen;
        }

        private void AssertRefused(string message)
        {
            int yearID = YearsSrv.GetAktiveYear().YearID;
            OpenAndClickOK();
            Assert.StartsWith(message, messages.Single());
            Assert.Equal(yearID, YearsSrv.GetAktiveYear().YearID);
            AssertNothingDone();
        }

        private void AssertNothingDone()
        {
            using (AlviroDataContext dc = new AlviroDataContext(ConnectionPool.GetConnection(ConnectionNames.Finanz)))
            {
                // One year still means the closing created no next year.
                Assert.Equal(1, dc._years.Count());
            }
            Assert.Empty(Directory.GetFiles(output.Path));
        }

        private static bool IsBalanceAccount(ClientAccount account)
        {
            // Compares only the first digit: 1020 or 2990 count as balance accounts, 3000 or 6100
            // do not.
            return account.AccountNum.ToString()[0] <= '2';
        }

        private static object Field(object owner, string name)
        {
            // Reads a private instance field of the screen. A renamed field makes GetField return
            // null, and the call then fails.
            return owner.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(owner);
        }
    }
}
