/*
 * Opens the statistics screen on a company with three booked vouchers and checks its group labels,
 * the account lists behind the group buttons, the decimal toggle and the printed report. The
 * constructor books the vouchers before opening the screen, so the screen computes its figures
 * from them. By default the labels show two decimals and use an apostrophe as the thousands
 * separator. Dispose closes every form other than the main window, then the window itself, then
 * runs the base cleanup.
 */
using System;
using System.Collections;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Alviro.Buchhaltung.Auswertungen;
using Alviro.Common.Controls;
using Alviro.Tests.Vouchers;
using DataAccess;
using Microsoft.Reporting.WinForms;
using Xunit;

namespace Alviro.Tests.Statistik
{
    /// <summary>
    /// The statistics screen on a company with booked vouchers: a paid customer invoice of 1081.00
    /// (3000, VAT 81.00 on 2200, paid to 1020), cash maintenance of 108.10 (6100, input VAT 8.10 on
    /// 11702) and an open supplier invoice of 1081.00 (4000, input VAT 81.00 on 11701, 2000).
    /// </summary>
    public class StatistikTests : VoucherCompany, IDisposable
    {
        private readonly MainWindow host = new MainWindow();
        private readonly statistik screen;

        public StatistikTests()
        {
            // A customer invoice of 1081 paid in full to 1020, a cash expense of 108.10 from 1000,
            // and a supplier invoice of 1081 left open on 2000.
            int invoice = Invoice(1081m);
            Pay("ZahlungsEingang", invoice, 1081m, "1020");
            Booked("Unterhalt", "6100", 108.10m, "1000");
            Booked("WarenEinkauf", "4000", 1081m, "2000");
            screen = host.Open<statistik>("statistik");
        }

        /// <summary>
        /// This hides the base Dispose, but the class lists IDisposable again, so a call through
        /// the interface reaches this method. Dialogs a test left open are disposed first.
        /// </summary>
        public new void Dispose()
        {
            foreach (Form form in Application.OpenForms.Cast<Form>().Where(f => f != host.Form).ToList())
                form.Dispose();
            host.Dispose();
            base.Dispose();
        }

        private static void Booked(string type, string account, decimal amount, string stamp)
        {
            var voucher = NewVoucher(type);
            Line(voucher, account, amount);
            Book(voucher, stamp);
        }

        private string Text(string name)
        {
            return screen.Controls.Find(name, true).Single().Text;
        }

        private void Click(string button)
        {
            ((Button)screen.Controls.Find(button, true).Single()).PerformClick();
        }

        [Fact]
        public void TheGroupsShowTheTotalsOfTheirAccountsAndBothSidesShowTheResult()
        {
            // Left side: cash is 1081 - 108.10 = 972.90. 89.10 matches the input VAT 81.00 + 8.10,
            // and the paid invoice leaves 1100 at zero, for a total of 1062.00. Right side: the
            // supplier's 1081.00 plus 81.00 VAT gives 1162.00. The difference is 1062 - 1162 =
            // -100.00.
            Assert.Equal("972.90", Text("lblBargeld"));
            Assert.Equal("89.10", Text("lblKunden"));
            Assert.Equal("1'062.00", Text("lblTotalVermoegen"));
            Assert.Equal("1'081.00", Text("lblLieferanten"));
            Assert.Equal("81.00", Text("lblMehrwertsteuer"));
            Assert.Equal("1'162.00", Text("lblTotalSchulden"));
            Assert.Equal("-100.00", Text("lblDiffLeft"));
            // Income is the 1000 net sale. Expenses are the 1000 purchase plus 100 maintenance,
            // 1100 in all. 1000 - 1100 = -100.00, the same as on the balance side.
            Assert.Equal("1'000.00", Text("lblNettoErtrag"));
            Assert.Equal("1'000.00", Text("lblTotalErtrag"));
            Assert.Equal("1'000.00", Text("lblWareneinkauf"));
            Assert.Equal("100.00", Text("lblUnterhalt"));
            Assert.Equal("1'100.00", Text("lblTotalAufwand"));
            Assert.Equal("-100.00", Text("lblDiffRight"));
        }

        [Fact]
        public void AGroupListsItsAccountsWithTheirSaldos()
        {
            Click("btnBargeld");
            // The group button opens the account list as a form titled with the group's name.
            // Single fails if an earlier list is still open.
            Form list = Application.OpenForms.OfType<kontenplanKontoList>().Single();
            Assert.Equal("Bargeld", list.Text);
            // Keyed by the account number in the first column, with the saldo taken from the
            // third; ToDictionary throws on a duplicate number.
            var rows = ((ListView)list.Controls.Find("lvAccounts", true).Single()).Items.Cast<ListViewItem>()
                         .ToDictionary(i => i.SubItems[0].Text, i => i.SubItems[2].Text);
            // Cash accounts without movements are listed too; only 1000 and 1020 carry saldos
            // here.
            Assert.Equal(new[] { "1000", "1010", "1020", "1030", "1031", "1032", "1039", "1060" }, rows.Keys);
            Assert.Equal("-108.10", rows["1000"]);
            Assert.Equal("1'081.00", rows["1020"]);
            list.Close();

            Click("btnMehrwertsteuer");
            list = Application.OpenForms.OfType<kontenplanKontoList>().Single();
            var vat = ((ListView)list.Controls.Find("lvAccounts", true).Single()).Items.Cast<ListViewItem>().Select(i => i.SubItems[0].Text);
            Assert.Equal(new[] { "2200", "2270", "22001", "22009" }, vat);
            // Both static flags of the list read false while the VAT list is open.
            Assert.False(kontenplanKontoList._isForStatistik);
            Assert.False(kontenplanKontoList._isOnOppositeSide);
        }

        [Fact]
        public void CtrlShiftSShowsFourDecimalsAndCtrlShiftHTwo()
        {
            MethodInfo processCmdKey = typeof(statistik).GetMethod("ProcessCmdKey", BindingFlags.Instance | BindingFlags.NonPublic);
            // 0x100 is the Win32 WM_KEYDOWN message. ProcessCmdKey is protected, so it is invoked
            // by reflection with the key combination.
            Func<Keys, object> press = keys => processCmdKey.Invoke(screen, new object[] { Message.Create(screen.Handle, 0x100, IntPtr.Zero, IntPtr.Zero), keys });

            // Ctrl+Shift+S switches the labels to four decimals, and Ctrl+Shift+H below switches
            // them back to two.
            press(Keys.Control | Keys.Shift | Keys.S);
            Assert.Equal("972.9000", Text("lblBargeld"));
            Assert.Equal("-100.0000", Text("lblDiffLeft"));
            Assert.Equal("1'100.0000", Text("lblTotalAufwand"));

            press(Keys.Control | Keys.Shift | Keys.H);
            Assert.Equal("972.90", Text("lblBargeld"));
            Assert.Equal("-100.00", Text("lblDiffRight"));
        }

        [Fact]
        public void PrintShowsTheFiguresInTheStatistikReport()
        {
            LocalReport report = null;
            // The timer starts before the print click because the report popup is modal. Its Tick
            // handler runs inside the popup's message loop, captures the report and closes the
            // popup, so the click can return.
            using (var timer = new Timer { Interval = 50 })
            {
                timer.Tick += (s, e) =>
                {
                    PopupReport popup = Application.OpenForms.OfType<PopupReport>().FirstOrDefault(f => f.Visible);
                    if (popup == null)
                        return;
                    timer.Stop();
                    report = popup.Controls.OfType<ReportViewer>().Single().LocalReport;
                    popup.Close();
                };
                timer.Start();
                Click("btnDruck");
            }
            Assert.EndsWith("Statistik.rdlc", report.ReportPath);
            Assert.Equal("Demo AG", ((IEnumerable)report.DataSources.Single(d => d.Name == "DataAccess__company").Value).Cast<_company>().Single().CompanyName);
            StatistikData data = ((IEnumerable)report.DataSources.Single(d => d.Name == "DataAccess_StatistikData").Value).Cast<StatistikData>().Single();
            Assert.Equal("972.90", data.Bargeld);
            Assert.Equal("1'162.00", data.TotalSchulden);
            Assert.Equal("1'100.00", data.TotalAufwand);
            Assert.Equal("-100.00", data.TotalLeft);
            Assert.Equal("-100.00", data.TotalRight);
            // Rendering to PDF runs the report on its data sources; the rendered bytes contain the
            // text of the ShowDemo value.
            Assert.Contains("ShowDemo = True", System.Text.Encoding.UTF8.GetString(report.Render("PDF")));
        }
    }
}
