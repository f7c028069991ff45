/*
 * Exercises the opening-values screen on a demo company along the paths a user takes. Buttons are
 * clicked through reflection on the screen's fields, grid cells are typed into, and keys are
 * handed straight to the tabs' key handlers. Modal dialogs (address picker, card settlement, print
 * preview) are answered by a Windows Forms timer ticking inside their modal loops. After each
 * booking the tests check the opening vouchers of the active year, their booking rows, the account
 * balances and the collected message texts. The last test calls AnfangswerteBook directly to check
 * the vouchers and VAT accounts it produces.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Alviro.Buchhaltung;
using Alviro.Buchhaltung.Buchen;
using Alviro.Common.DbConnection;
using Alviro.Common.Controls;
using Alviro.Common.Enums;
using Alviro.Controls;
using Alviro.Tests.Vouchers;
using DataAccess;
using DataAccess.Adressen;
using DataAccess.Buchhaltung.Buchen;
using DataAccess.Persistence;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using Microsoft.Reporting.WinForms;
using Xunit;
using AnfangswerteScreen = Alviro.Buchhaltung.Buchen.Anfangswerte;

namespace Alviro.Tests.Anfangswerte
{
    /// <summary>
    /// The opening values screen (Anfangswerte) on a new demo company in its first business year:
    /// its three tabs filled in and booked through their buttons, keys and dialogs, as the
    /// bookkeeping module opens it.
    /// </summary>
    public class AnfangswerteTests : VoucherCompany, IDisposable
    {
        /// <summary>
        /// Current calendar year; used only to insert a business year that starts on 1 January of
        /// the next one.
        /// </summary>
        private static readonly int Y = DateTime.Today.Year;
        /// <summary>
        /// Each test gets its own main window, which opens the screen the way the module does;
        /// Dispose releases it.
        /// </summary>
        private readonly MainWindow host = new MainWindow();
        private AnfangswerteScreen screen;

        /// <summary>
        /// Hides the base Dispose. Because the class lists IDisposable again, xUnit's call through
        /// the interface reaches this method, which disposes the window before the base cleans up
        /// the company.
        /// </summary>
        public new void Dispose()
        {
            host.Dispose();
            base.Dispose();
        }

        #region Helpers

        private static T Field<T>(object owner, string name)
        {
            // Reads a public or non-public field of the runtime type. A wrong name fails with a
            // null reference and a wrong type fails with an invalid cast.
            return (T)owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(owner);
        }

        private static object Call(object owner, string name, params object[] args)
        {
            // Invokes the first instance method with that name and that number of parameters;
            // overloads with the same count are not told apart.
            return owner.GetType().GetMethods(BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public)
                        .First(m => m.Name == name && m.GetParameters().Length == args.Length).Invoke(owner, args);
        }

        /// <summary>
        /// The screen as the module shows it: in the main window's holder, the balance tab open.
        /// </summary>
        private void Open()
        {
            // The screen is kept so that Click and Tab can read its fields.
            screen = host.Open<AnfangswerteScreen>("anfangswerte");
        }

        private void Click(string button)
        {
            Field<Button>(screen, button).PerformClick();
            // Lets messages posted by the click run before the caller checks the result.
            Application.DoEvents();
        }

        private T Tab<T>(string button) where T : UserControl
        {
            Click(button);
            // The screen swaps the user control held in _currentControl; the assert also returns
            // it typed.
            return Assert.IsType<T>(screen._currentControl);
        }

        /// <summary>
        /// Types the text into the cell of the focused line and leaves it, as the user does.
        /// </summary>
        private static void Type(GridView view, string column, object value)
        {
            // The column is matched by its Name, not its caption; Single fails if it is missing.
            view.FocusedColumn = view.Columns.Cast<GridColumn>().Single(c => c.Name == column);
            view.ShowEditor();
            // Without an active editor the cell did not open for editing, and the test stops here.
            Assert.NotNull(view.ActiveEditor);
            view.ActiveEditor.EditValue = value;
            // Moving focus to the voucher-number column closes the editor, so the value is posted
            // to the line as when the user leaves the cell.
            view.FocusedColumn = view.Columns.Cast<GridColumn>().First(c => c.Name == "colVoucherNum");
            Application.DoEvents();
        }

        /// <summary>
        /// Runs the action, which opens a modal window of type T, and lets answer work on that
        /// window once it is shown (driven by a Forms timer inside the modal loop).
        /// </summary>
        private static void WithDialog<T>(Action open, Action<T> answer) where T : Form
        {
            bool answered = false;
            DateTime until = DateTime.Now.AddSeconds(20);
            var timer = new Timer { Interval = 50 };
            // The timer ticks only while a message loop runs, which here is the modal loop of the
            // dialog that open shows.
            timer.Tick += (s, e) =>
            {
                T dialog = Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Visible);
                // Before the dialog is visible, or once it has been answered, a tick only checks
                // the deadline. After 20 seconds every open dialog of that type is closed, so open
                // returns instead of hanging the run.
                if (dialog == null || answered)
                {
                    if (DateTime.Now > until)
                        foreach (T stuck in Application.OpenForms.OfType<T>().ToList())
                            stuck.Close();
                    return;
                }
                // Set before answer runs, because answer may click a button that closes the dialog
                // while further ticks arrive; the dialog is answered once.
                answered = true;
                answer(dialog);
            };
            timer.Start();
            try
            {
                open();
            }
            finally
            {
                // Disposed in finally so that a failing open leaves no timer ticking into later
                // tests.
                timer.Dispose();
            }
            // If open never showed a visible T, nothing was answered and the test fails here.
            Assert.True(answered);
        }

        private _address AddAddress(string name, bool isCustomer)
        {
            // A new storage on the current company connection; the company address is either
            // customer or supplier, never both.
            var storage = new AdressesStorage(new IntegrityCenter());
            var address = (_address)storage.GetEmptyAdress();
            address.IsCompany = true;
            address.CompanyName = name;
            address.Ort = "Zürich";
            address.IsCustomer = isCustomer;
            address.IsSupplier = !isCustomer;
            Assert.True(storage.AddAdress(address));
            return address;
        }

        /// <summary>
        /// Picks the address in the address picker that the screen opens.
        /// </summary>
        private static void PickAddress(UserControl tab, string name)
        {
            WithDialog<Alviro.Common.Controls.Adresses.AdressListPopup>(
                () => Call(tab, "SelectAdress", new object[] { null }),
                popup =>
                {
                    var view = (GridView)popup.Controls.Find("gridAdresses", true).OfType<GridControl>().Single().MainView;
                    // Single fails unless exactly one row carries the name.
                    view.FocusedRowHandle = Enumerable.Range(0, view.RowCount).Single(i => ((_address)view.GetRow(i)).CompanyName == name);
                    popup.Controls.Find("btnSelect", true).OfType<Button>().Single().PerformClick();
                });
        }

        private static List<InitialVoucherItem> Lines(UserControl tab)
        {
            // The tab's own line list, read directly so that the computed amounts and numbers can
            // be checked without the grid.
            return Field<List<InitialVoucherItem>>(tab, "vouchersList");
        }

        private static List<_Voucher> Initial()
        {
            _viewYear year = YearsSrv.GetAktiveYear();
            // Opening vouchers found from one year before the active year's start to its end,
            // sorted by ID.
            return JournalSrv.GetJournalVouchers(year.YearFrom.AddYears(-1), year.YearTo).Where(v => v.IsInitial).OrderBy(v => v.VoucherID).ToList();
        }

        /// <summary>
        /// Opens the print of the tab and returns the report the viewer then holds.
        /// </summary>
        private LocalReport Print()
        {
            LocalReport report = null;
            WithDialog<PopupReport>(() => Click("btnDrucke"), popup =>
            {
                // The viewer is looked for only among the popup's direct controls; closing the
                // popup ends its modal loop so that Click returns.
                report = popup.Controls.OfType<ReportViewer>().Single().LocalReport;
                popup.Close();
            });
            return report;
        }

        private static IEnumerable<T> Rows<T>(LocalReport report, string dataSet)
        {
            // The data source is picked by name, and its value is expected to enumerate items of
            // T.
            return ((IEnumerable)report.DataSources.Single(d => d.Name == dataSet).Value).Cast<T>();
        }

        #endregion

        [Fact]
        public void OpeningBalancesOfTheBalanceAccountsAreBookedAgainst2990()
        {
            Open();
            AnfangswerteBilanz bilanz = Assert.IsType<AnfangswerteBilanz>(screen._currentControl);
            // The balance tab lists the accounts itself, so the new-line button is hidden there.
            Assert.False(Field<Button>(screen, "btnNewLine").Visible);
            Assert.Equal("Buchen", Field<Button>(screen, "btnBuchen").Text);
            DataGridView grid = Field<DataGridView>(bilanz, "gridAccounts");
            // Returns the row index for an account number in the first column. Single throws
            // InvalidOperationException when the account is missing, which the next two asserts
            // use to show that neither 2990 nor 3000 is offered.
            Func<string, int> row = num => grid.Rows.Cast<DataGridViewRow>().Single(r => r.Cells[0].Value.ToString() == num).Index;
            Assert.Throws<InvalidOperationException>(() => row("2990"));
            Assert.Throws<InvalidOperationException>(() => row("3000"));
            Action<string, string> enter = (num, text) =>
            {
                // The cell as the user leaves it (Mono's grid starts no editor in a window
                // without focus).
                grid.Rows[row(num)].Cells[2].Value = text;
                Call(bilanz, "gridAccounts_CellEndEdit", grid, new DataGridViewCellEventArgs(2, row(num)));
            };
            // Both apostrophe-grouped and plain amounts are parsed. Assets are 25000, and the
            // difference of 5000 is 25000 less the 20000 of liabilities.
            enter("1020", "25'000.00");
            enter("2800", "20000");
            Assert.Equal(25000m, Field<amountBox>(bilanz, "txtAktiven").Amount);
            Assert.Equal(5000m, Field<amountBox>(bilanz, "txtDifferenz").Amount);
            Click("btnBuchen");

            Assert.Equal(25000m, Saldo("1020"));
            Assert.Equal(20000m, Saldo("2800"));
            // Each account is booked against 2990, which therefore holds the difference of 5000.
            Assert.Equal(5000m, Saldo("2990"));
            List<_Voucher> journal = Initial();
            Assert.Equal(new[] { "Anfangssaldo 1020 Bank", "Anfangssaldo 2800 " + KontoplanSrv.GetAccountByNum("2800").AccountName },
                         journal.Select(v => v.Text).ToArray());
            Assert.All(journal, v => Assert.Equal(YearsSrv.GetAktiveYear().YearFrom, v.CreatedDate));
            // In these row strings S marks the debit (Soll) and H the credit (Haben) side. The
            // asset 1020 is debited against 2990, and the liability 2800 is booked the other way
            // round.
            AssertRows(journal[0].VoucherID, "S 1020 25000.00", "H 2990 25000.00");
            AssertRows(journal[1].VoucherID, "H 2800 20000.00", "S 2990 20000.00");
            Assert.Equal(25000m, KontoplanSrv.GetAktivaAccounts().Single(a => a.AccountNum == 1020).Saldo);
            Assert.Equal(20000m, KontoplanSrv.GetPassivaAccounts().Single(a => a.AccountNum == 2800).Saldo);

            // The lines now show the booked balances; a change books only the difference.
            enter("1020", "24000");
            Click("btnBuchen");
            Assert.Equal(24000m, Saldo("1020"));
            // Lowering 25000 to 24000 books a correction of 1000, crediting 1020 and debiting
            // 2990.
            AssertRows(Initial().Last().VoucherID, "H 1020 1000.00", "S 2990 1000.00");
            Assert.Equal(24000m, KontoplanSrv.GetInitialAktivaAccounts(YearsSrv.GetAktiveYear().YearID).Single(a => a.AccountNum == 1020).InitialSaldo);
            Assert.Empty(messages);
            // A third booking with nothing changed books no voucher and shows only the message.
            Click("btnBuchen");
            Assert.Equal(new[] { "Es wurden keine Anfangssalden geändert." }, messages);

            // The balance tab prints the opening balance report, fed with the booked initial
            // balances.
            LocalReport report = Print();
            Assert.EndsWith("Eroeffnungsbilanz.rdlc", report.ReportPath);
            Assert.Equal(24000m, Rows<ClientAccount>(report, "DataAccess_ClientAccount").Single(a => a.AccountNum == 1020).InitialSaldo);
        }

        [Fact]
        public void OpenCustomerInvoicesAreEnteredBookedAndCanBePaid()
        {
            AddAddress("Muster AG", true);
            Open();
            AnfangswerteKunden kunden = Tab<AnfangswerteKunden>("btnKundenRechnungen");
            Assert.Equal("Buchen Debitor", Field<Button>(screen, "btnBuchen").Text);
            VoucherGridView view = Field<VoucherGridView>(kunden, "gvKunden");
            // Number the first new line is expected to get; later checks compare the lines against
            // it and its successor.
            int firstNum = VouchersStorage.GetNextFreeVoucherNumber();

            Click("btnNewLine");
            PickAddress(kunden, "Muster AG");
            Type(view, "colText", "Rechnung 17");
            Type(view, "colKonto", "3000");
            // At the 8.1 % rate the amount is taken as gross: 1081 / 1.081 gives 1000 net and 81
            // VAT.
            Type(view, "colBetrag", "1081");
            InitialVoucherItem line = Lines(kunden).Single();
            Assert.Equal("3000 " + KontoplanSrv.GetAccountByNum("3000").AccountName, line.InitialAccount);
            Assert.Equal(8.1m, line.MWSTPercent);
            Assert.Equal(1000m, line.BookAmount);
            Assert.Equal(81m, line.TotalMWST);
            Assert.Equal(1081m, Field<amountBox>(kunden, "txtTotalAmount").Amount);

            // Ctrl+K copies the line under the next number; a deleted line leaves the numbers
            // consecutive. F9 then makes the copy a net amount.
            Message key = Message.Create(host.Form.Handle, 0x100, (IntPtr)Keys.K, IntPtr.Zero);
            Call(kunden, "ProcessCmdKey", key, Keys.K | Keys.Control);
            Call(kunden, "ProcessCmdKey", key, Keys.K | Keys.Control);
            view.FocusedRowHandle = 1;
            Click("btnDeleteLine");
            // Two copies give three lines; deleting the middle one renumbers the rest, so no gap
            // is left between the numbers.
            Assert.Equal(new[] { firstNum, firstNum + 1 }, Lines(kunden).Select(l => l.VoucherNum).ToArray());
            view.FocusedRowHandle = 1;
            Click("btnDeleteLine");
            // One more delete and copy leave two lines again; the copy takes the next number and
            // the original's address.
            Call(kunden, "ProcessCmdKey", key, Keys.K | Keys.Control);
            InitialVoucherItem copy = Lines(kunden).Last();
            Assert.Equal(2, Lines(kunden).Count);
            Assert.Equal(new[] { firstNum, firstNum + 1 }, Lines(kunden).Select(l => l.VoucherNum).ToArray());
            Assert.Equal(line.Address, copy.Address);
            Type(view, "colText", "Rechnung 18");
            Type(view, "colBetrag", "500");
            // F9 turns the focused copy into a net line: 500 net at 8.1 % gives 40.50 VAT.
            Call(kunden, "HandlePressedKey", Keys.F9);
            Assert.Equal("Netto", copy.BruttoType);
            Assert.Equal(500m, copy.BookAmount);
            Assert.Equal(40.5m, copy.TotalMWST);
            // F6 steps to the account's next VAT rate and back.
            Call(kunden, "HandlePressedKey", Keys.F6);
            // The loop assumes the rate returns to 8.1 % after stepping through the account's
            // other rates.
            Assert.NotEqual(8.1m, copy.MWSTPercent);
            while (copy.MWSTPercent != 8.1m)
                Call(kunden, "HandlePressedKey", Keys.F6);
            // Total of both lines: 1081 + 500 + 40.50 = 1621.50.
            Assert.Equal(1621.5m, Field<amountBox>(kunden, "txtTotalAmount").Amount);

            Click("btnBuchen");
            Assert.Empty(Lines(kunden));
            Assert.Empty(messages);
            List<_Voucher> booked = Initial();
            Assert.Equal(new[] { "Rechnung 17", "Rechnung 18" }, booked.Select(v => v.Text).ToArray());
            Assert.Equal(new[] { firstNum, firstNum + 1 }, booked.Select(v => v.VoucherNum).ToArray());
            // Customer opening invoices get voucher type 1, are dated at the year's start and keep
            // the shared address.
            Assert.All(booked, v => Assert.Equal(1, v.VoucherTypeID));
            Assert.Equal(YearsSrv.GetAktiveYear().YearFrom, booked[0].CreatedDate);
            Assert.Equal(booked[0].AddressID, booked[1].AddressID);
            Assert.Equal(1081m, booked[0].OpenAmount);
            // Receivable 1100 is debited with the gross amount, 2990 is credited with the net
            // amount and 2200 with the VAT.
            AssertRows(booked[0].VoucherID, "S 1100 1081.00", "H 2990 1000.00", "H 2200 81.00");
            AssertRows(booked[1].VoucherID, "S 1100 540.50", "H 2990 500.00", "H 2200 40.50");
            Assert.Equal(1621.5m, Saldo("1100"));

            // The opening invoice is an open item that a payment settles.
            Pay("ZahlungsEingang", booked[0].VoucherID, 1081m, "1020");
            Assert.Equal(0m, Voucher(booked[0].VoucherID).OpenAmount);
            Assert.Equal(540.5m, Saldo("1100"));

            LocalReport report = Print();
            Assert.EndsWith("OffeneKunden.rdlc", report.ReportPath);
            // The open-customers report lists only the unpaid invoice.
            Assert.Equal(new[] { "Rechnung 18" }, Rows<RptVoucher>(report, "DataAccess_RptVoucher").Select(v => v.Text).ToArray());
        }

        [Fact]
        public void OpenSupplierInvoicesAreEnteredBookedAndCanBePaid()
        {
            AddAddress("Holz GmbH", false);
            Open();
            AnfangswerteLiefer liefer = Tab<AnfangswerteLiefer>("btnLieferantenRechungen");
            Assert.Equal("Buchen Kreditor", Field<Button>(screen, "btnBuchen").Text);
            VoucherGridView view = Field<VoucherGridView>(liefer, "gvLiefenranten");

            Click("btnNewLine");
            PickAddress(liefer, "Holz GmbH");
            Type(view, "colText", "Holzlieferung");
            Type(view, "colKonto", "4000");
            Type(view, "colBetrag", "540.50");
            InitialVoucherItem line = Lines(liefer).Single();
            // 540.50 gross splits into 500 net and 40.50 VAT.
            Assert.Equal(500m, line.BookAmount);
            Assert.Equal(40.5m, line.TotalMWST);
            // F9 twice: Netto, then without VAT.
            Call(liefer, "HandlePressedKey", Keys.F9);
            Call(liefer, "HandlePressedKey", Keys.F9);
            Assert.Equal("Ohne Steuer", line.BruttoType);
            Assert.Equal(540.5m, line.BookAmount);
            Assert.Equal(0m, line.TotalMWST);
            // A third press returns to gross, so the booking types cycle in three steps.
            Call(liefer, "HandlePressedKey", Keys.F9);
            Assert.Equal("Brutto", line.BruttoType);
            Assert.Equal(40.5m, line.TotalMWST);
            Click("btnNewLine");
            Click("btnNewLine");
            // With three lines, deleting the middle one keeps the numbers consecutive; the next
            // delete removes the remaining empty line, so only the filled one is booked.
            view.FocusedRowHandle = 1;
            Click("btnDeleteLine");
            Assert.Equal(new[] { line.VoucherNum, line.VoucherNum + 1 }, Lines(liefer).Select(l => l.VoucherNum).ToArray());
            Click("btnDeleteLine");

            Click("btnBuchen");
            Assert.Empty(messages);
            _Voucher booked = Initial().Single();
            Assert.Equal(7, booked.VoucherTypeID);
            Assert.Equal(540.5m, booked.OpenAmount);
            // Supplier opening invoices are type 7: payable 2000 is credited with the gross
            // amount, 2990 is debited with the net amount and 11701 with the VAT.
            AssertRows(booked.VoucherID, "H 2000 540.50", "S 2990 500.00", "S 11701 40.50");

            // After full payment both the voucher's open amount and account 2000 are zero.
            Pay("WirZahlen", booked.VoucherID, 540.5m, "1020");
            Assert.Equal(0m, Voucher(booked.VoucherID).OpenAmount);
            Assert.Equal(0m, Saldo("2000"));

            LocalReport report = Print();
            Assert.EndsWith("OffeneLieferanten.rdlc", report.ReportPath);
        }

        [Fact]
        public void LinesAreBookedAsACreditCardSettlement()
        {
            Open();
            AnfangswerteKunden kunden = Tab<AnfangswerteKunden>("btnKundenRechnungen");
            VoucherGridView view = Field<VoucherGridView>(kunden, "gvKunden");
            Click("btnNewLine");
            Type(view, "colText", "Kartenzahlung");
            Type(view, "colKonto", "3200");
            Type(view, "colBetrag", "216.20");

            // Cancel keeps the lines.
            WithDialog<AnfangswerteKreditkarte>(() => Click("btnBuchenKreditkarte"), d => d.Controls.Find("btnCancel", true).OfType<Button>().Single().PerformClick());
            Assert.Single(Lines(kunden));
            WithDialog<AnfangswerteKreditkarte>(() => Click("btnBuchenKreditkarte"), d =>
            {
                ComboBox accounts = d.Controls.Find("cmbKonto", true).OfType<ComboBox>().Single();
                // The offered accounts are compared by their first four characters; index 1
                // selects 1031.
                Assert.Equal(new[] { "1030", "1031", "1032", "1039" }, accounts.Items.Cast<object>().Select(i => i.ToString().Substring(0, 4)).ToArray());
                accounts.SelectedIndex = 1;
                d.Controls.Find("btnOK", true).OfType<Button>().Single().PerformClick();
            });
            Assert.Empty(Lines(kunden));
            _Voucher booked = Initial().Single();
            // A customer line settled by card is type 29 and debits the chosen 1031 instead of
            // 1100; 216.20 gross splits into 200 net and 16.20 VAT.
            Assert.Equal(29, booked.VoucherTypeID);
            AssertRows(booked.VoucherID, "S 1031 216.20", "H 2990 200.00", "H 2200 16.20");

            AnfangswerteLiefer liefer = Tab<AnfangswerteLiefer>("btnLieferantenRechungen");
            Click("btnNewLine");
            Type(Field<VoucherGridView>(liefer, "gvLiefenranten"), "colText", "Firmenkarte");
            Type(Field<VoucherGridView>(liefer, "gvLiefenranten"), "colBetrag", "100");
            WithDialog<AnfangswerteKreditkarte>(() => Click("btnBuchenKreditkarte"), d =>
            {
                ComboBox accounts = d.Controls.Find("cmbKonto", true).OfType<ComboBox>().Single();
                // The supplier side preselects 2020. The line has no account typed, and the
                // booking is type 30 with no VAT row.
                Assert.StartsWith("2020 ", accounts.Text);
                d.Controls.Find("btnOK", true).OfType<Button>().Single().PerformClick();
            });
            booked = Initial().Last();
            Assert.Equal(30, booked.VoucherTypeID);
            AssertRows(booked.VoucherID, "H 2020 100.00", "S 2990 100.00");
        }

        [Fact]
        public void IncompleteLinesAreRefused()
        {
            Open();
            AnfangswerteKunden kunden = Tab<AnfangswerteKunden>("btnKundenRechnungen");
            VoucherGridView view = Field<VoucherGridView>(kunden, "gvKunden");
            Click("btnNewLine");
            Click("btnBuchen");
            Type(view, "colText", "Rechnung");
            Click("btnBuchen");
            Type(view, "colKonto", "3000");
            Click("btnBuchen");
            Type(view, "colKonto", "1020");
            // Each click on Buchen stops at the first missing field, in the order text, account,
            // amount. Typing the balance account 1020 is refused as soon as the cell is left,
            // before any booking.
            Assert.Equal(new[] { "Der Buchungstext ist leer.", "Die Kontonummer ist leer.", "Der Betrag ist leer.", "Bitte geben Sie ein gültiges Konto ein." }, messages);
            Assert.Empty(Initial());

            messages.Clear();
            AnfangswerteLiefer liefer = Tab<AnfangswerteLiefer>("btnLieferantenRechungen");
            Click("btnNewLine");
            Click("btnBuchen");
            Type(Field<VoucherGridView>(liefer, "gvLiefenranten"), "colText", "Rechnung");
            Click("btnBuchen");
            Click("btnDeleteLine");
            Assert.Empty(Lines(liefer));
            // The supplier tab asks for an amount but not for an account; deleting its only line
            // leaves the list empty.
            Assert.Equal(new[] { "Der Buchungstext ist leer.", "Es wurde kein Betrag eingegeben." }, messages);
            Assert.Empty(Initial());
        }

        [Fact]
        public void TheScreenIsRefusedOutsideTheFirstOpenYear()
        {
            using (AlviroDataContext dc = new AlviroDataContext(ConnectionPool.GetConnection(ConnectionNames.Finanz)))
            {
                _year year = dc._years.Single();
                // The year's closed period is written straight to the database before the screen
                // opens.
                year.ClosedPeriod = 5;
                dc.SubmitChanges();
            }
            Open();
            // The screen still opens, but disabled, with a single message.
            Assert.False(screen.Enabled);
            Assert.Equal(new[] { "Die MWST ist definitiv für das ganze Jahr abgeschlossen. Sie können keine Buchungen mehr machen." }, messages);

            messages.Clear();
            using (AlviroDataContext dc = new AlviroDataContext(ConnectionPool.GetConnection(ConnectionNames.Finanz)))
            {
                _year year = dc._years.Single();
                year.IsClosed = true;
                dc.SubmitChanges();
            }
            // A newly opened screen is checked each time; with the year closed, only the
            // closed-year text appears, although the closed period stays set.
            Assert.False(host.Open<AnfangswerteScreen>("anfangswerte").Enabled);
            Assert.Equal(new[] { "Sie können keine Buchungen mehr machen, da das Jahr bereits abgeschlossen ist." }, messages);

            messages.Clear();
            using (AlviroDataContext dc = new AlviroDataContext(ConnectionPool.GetConnection(ConnectionNames.Finanz)))
            {
                // With a following business year added, opening is refused with the first-year
                // text alone.
                dc._years.InsertOnSubmit(new _year { YearFrom = new DateTime(Y + 1, 1, 1), YearTo = new DateTime(Y + 1, 12, 31, 23, 59, 59) });
                dc.SubmitChanges();
            }
            Assert.False(host.Open<AnfangswerteScreen>("anfangswerte").Enabled);
            Assert.Equal(new[] { "Anfangswerte können nur im ersten Geschäftsjahr erfasst werden. Diese Funktion ist deshalb inaktiv." }, messages);
        }

        /// <summary>
        /// AnfangswerteBook on its own: the voucher it stores per line and the VAT account it picks
        /// (the referring code's account for open items, the code's own account for a card
        /// settlement).
        /// </summary>
        [Fact]
        public void AnfangswerteBookStoresOneOpenVoucherPerLine()
        {
            int accountID = KontoplanSrv.GetAccountByNum("3000").AccountID;
            // The VAT rate valid at the start of the active year for the VAT code of account 3000;
            // its IDs and percent feed each line.
            _vatCodeValue rate = MwstCodesSrv.GetActiveCodeValue(KontoplanSrv.GetAccountByID(accountID).MWSTCodeID.Value, YearsSrv.GetAktiveYear().YearFrom);
            // The constructor hands back the following number through its out parameter, so each
            // line built by item gets the next number in turn.
            int num = VouchersStorage.GetNextFreeVoucherNumber() - 1;
            Func<decimal, string, InitialVoucherItem> item = (amount, type) =>
            {
                var line = new InitialVoucherItem(new _Voucher(), true, num, out num)
                {
                    VoucherText = "Posten", InitialAccountID = accountID, VatCodeID = rate.VatCodeID, VatCodeValueID = rate.VatCodeValueID,
                    MWSTPercent = (decimal)rate.VatPercent, TotalAmount = amount, BruttoType = type
                };
                // Recomputes the line for its type, so the same amount means gross for Brutto and
                // net for Netto.
                line.ChangeBookingsType(type);
                return line;
            };
            // For a gross line both the referring account and the VAT account resolve to 2200.
            Assert.Equal(KontoplanSrv.GetAccountByNum("2200").AccountID, AnfangswerteBook.GetReferingAccountID(item(1m, "Brutto")));
            Assert.Equal(KontoplanSrv.GetAccountByNum("2200").AccountID, AnfangswerteBook.GetMWSTAccountID(item(1m, "Brutto")));

            AnfangswerteBook.Book(new List<InitialVoucherItem> { item(108.1m, "Brutto"), item(100m, "Netto") });
            List<_Voucher> booked = Initial();
            // 108.10 gross and 100 net at 8.1 % give the same total of 108.10, which stays open in
            // full.
            Assert.Equal(new[] { 108.1m, 108.1m }, booked.Select(v => v.TotalAmount).ToArray());
            Assert.Equal(new[] { 108.1m, 108.1m }, booked.Select(v => v.OpenAmount).ToArray());
            Assert.All(booked, v => Assert.True(v.IsInitial && v.IsWithMwst));
            Assert.Equal(booked[0].VoucherNum + 1, booked[1].VoucherNum);
            AssertRows(booked[1].VoucherID, "S 1100 108.10", "H 2990 100.00", "H 2200 8.10");
            // Two equal vouchers: 1100 holds 2 × 108.10 and 2990 holds the two net amounts of 100.
            Assert.Equal(216.2m, Saldo("1100"));
            Assert.Equal(200m, Saldo("2990"));

            // Without VAT (and under the flat-rate tax, which books no VAT line) the whole amount
            // goes to 2990.
            InitialVoucherItem noVat = item(50m, "Ohne Steuer");
            // Clearing both VAT IDs makes a line without tax.
            noVat.VatCodeID = 0;
            noVat.VatCodeValueID = 0;
            AnfangswerteBook.Book(new List<InitialVoucherItem> { noVat });
            AssertRows(Initial().Last().VoucherID, "S 1100 50.00", "H 2990 50.00");
            // Flat-rate tax is set for one booking only; finally sets the company back to soll.
            global.CurrentCompany.CompanyMWSTType = COMPANY_MWSTTYPE.Saldosteuer;
            try
            {
                AnfangswerteBook.Book(new List<InitialVoucherItem> { item(108.1m, "Brutto") });
            }
            finally
            {
                global.CurrentCompany.CompanyMWSTType = COMPANY_MWSTTYPE.soll;
            }
            _Voucher saldo = Initial().Last();
            Assert.False(saldo.IsWithMwst);
            // Under flat-rate tax the voucher is not marked with VAT, and the full 108.10 goes to
            // 2990.
            AssertRows(saldo.VoucherID, "S 1100 108.10", "H 2990 108.10");
        }
    }
}
