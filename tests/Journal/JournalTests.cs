/*
 * Drives the journal screen through the main window on a company whose vouchers the constructor
 * books. Helpers reach the screen's private grid, buttons and handlers by reflection, and send
 * shortcuts through ProcessCmdKey. WithDialogs answers modal dialogs from a timer while a click
 * blocks. Each test opens the journal with Open, picks a period, focuses rows by voucher ID and
 * checks the grid rows, the stored vouchers and the recorded messages. The IDs saved in the
 * constructor let the tests look vouchers up again and check their numbers in the grid.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Xml.Linq;
using Alviro.Buchhaltung;
using Alviro.Buchhaltung.Auswertungen;
using Alviro.Buchhaltung.Buchen;
using Alviro.Buchhaltung.Interfaces;
using Alviro.Common.Controls;
using Alviro.Common.DbConnection;
using Alviro.Common.Utils;
using Alviro.Tests.Vouchers;
using DataAccess;
using DataAccess.Buchhaltung.Buchen;
using DataAccess.Persistence;
using DevExpress.XtraGrid.Views.Grid;
using Microsoft.Reporting.WinForms;
using Xunit;

namespace Alviro.Tests.Journal
{
    /// <summary>
    /// The journal as the module shows it, on a company with booked vouchers: the opening voucher 1
    /// (1.1.), an invoice of 1081 (15.1.) paid in full (20.2.), an invoice of 540.50 (10.3.) paid
    /// in part (5.4.), a cash expense (12.5.), an invoice (2.6.) reversed the same day, and a free
    /// booking (3.8.).
    /// </summary>
    public class JournalTests : VoucherCompany, IDisposable
    {
        /// <summary>
        /// Every voucher date is built from this year, read once.
        /// </summary>
        private static readonly int Y = DateTime.Today.Year;
        private readonly MainWindow host = new MainWindow();
        /// <summary>
        /// Collects every view reported by ContentToHolderLoader.ViewActivated, in order, so tests
        /// check which screen a click opened with shown.Last().
        /// </summary>
        private readonly List<Control> shown = new List<Control>();
        /// <summary>
        /// Kept in a field so Dispose removes the same delegate it added; removing a new lambda
        /// would leave the handler attached.
        /// </summary>
        private readonly Action<Control> onShown;
        private journal view;
        private readonly int opening, invoice1, payment1, invoice2, payment2, expense, reversed, free;

        public JournalTests()
        {
            // OK-only boxes get OK and all others Yes, so confirmations pass and every text is
            // recorded.
            MsgBox.Show = (text, caption, buttons, icon) => { messages.Add(text); return buttons == MessageBoxButtons.OK ? DialogResult.OK : DialogResult.Yes; };
            onShown = c => shown.Add(c);
            ContentToHolderLoader.ViewActivated += onShown;
            // The opening voucher is stored directly as number 1, initial and closed: 5000 from
            // 2990 to 1020.
            opening = CommonVouchersManagement.SaveVoucherData(new _Voucher
            {
                VoucherNum = 1, IsInitial = true, IsClosed = true, CreatedDate = new DateTime(Y, 1, 1), Text = "Eröffnung", TotalAmount = 5000m,
                AccountSollID = KontoplanSrv.GetAccountByNum("1020").AccountID, AccountHabenID = KontoplanSrv.GetAccountByNum("2990").AccountID
            });
            // invoice1 is paid in full; invoice2 gets 200 of 540.50, leaving 340.50 open.
            invoice1 = Sale(1081m, "Rechnung Muster", 1, 15);
            payment1 = PayOn(invoice1, 1081m, "Zahlung Muster", 2, 20);
            invoice2 = Sale(540.50m, "Rechnung Beispiel", 3, 10);
            payment2 = PayOn(invoice2, 200m, "Teilzahlung Beispiel", 4, 5);
            IVoucherItem cash = NewVoucher("Unterhalt");
            Line(cash, "6100", 108.10m);
            expense = BookOn(cash, "1000", "Reparatur", 5, 12);
            // Reversed right after booking, so the journal holds both the invoice marked reversed
            // and its reversal voucher.
            reversed = Sale(270.25m, "Rechnung Irrtum", 6, 2);
            _Voucher wrong = Voucher(reversed);
            StornoManagement.StornoVoucher(ref wrong);
            free = FreeBookingManager.Book(new _Voucher
            {
                AccountSollID = KontoplanSrv.GetAccountByNum("1000").AccountID, AccountHabenID = KontoplanSrv.GetAccountByNum("1020").AccountID,
                TotalAmount = 300m, CreatedDate = new DateTime(Y, 8, 3), Text = "Bargeldbezug"
            }, null);
            // Cleared so each test sees only the messages it causes.
            messages.Clear();
        }

        public new void Dispose()
        {
            // Unsubscribes the static event before the window is disposed.
            ContentToHolderLoader.ViewActivated -= onShown;
            host.Dispose();
            base.Dispose();
        }

        #region Driving the journal

        /// <summary>
        /// Books the amount on 3000, with the voucher stamped with account 1100.
        /// </summary>
        private static int Sale(decimal amount, string text, int month, int day)
        {
            IVoucherItem sale = NewVoucher("UmsatzVerkauf");
            Line(sale, "3000", amount);
            return BookOn(sale, "1100", text, month, day);
        }

        /// <summary>
        /// Single requires exactly one open booking for the invoice; its BookAmount sets how much
        /// is paid.
        /// </summary>
        private static int PayOn(int invoiceID, decimal amount, string text, int month, int day)
        {
            IVoucherItem payment = NewVoucher("ZahlungsEingang");
            ((IOpenVoucherItem)payment).openBookings.Single(o => o.OpenVoucherID == invoiceID).BookAmount = amount;
            return BookOn(payment, "1020", text, month, day);
        }

        /// <summary>
        /// TryPrepareBookingsList must succeed before Book; the ID returned is the one Book leaves
        /// on the voucher.
        /// </summary>
        private static int BookOn(IVoucherItem voucher, string stamp, string text, int month, int day)
        {
            voucher.StampAccountNumber = stamp;
            voucher.VoucherText = text;
            voucher.VoucherDate = new DateTime(Y, month, day);
            IChangableVoucher changable = (IChangableVoucher)voucher;
            Assert.True(changable.TryPrepareBookingsList());
            changable.Book();
            return voucher.VoucherID;
        }

        /// <summary>
        /// The journal opened from the main window's navigation.
        /// </summary>
        private journal Open()
        {
            // Stores the screen in view, which Field, Grid, Click, Handler and Key all read, so
            // Open must come first. Opening again replaces it.
            return view = host.Open<journal>("journal");
        }

        private T Field<T>(string name)
        {
            return (T)typeof(journal).GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(view);
        }

        /// <summary>
        /// Read on every use, so it follows a reopened journal.
        /// </summary>
        private GridView Grid { get { return Field<GridView>("gridViewJournal"); } }

        private void Click(string button)
        {
            Field<Button>(button).PerformClick();
            Application.DoEvents();
        }

        private void Handler(string name)
        {
            // Private event handlers are invoked by reflection with a null sender.
            typeof(journal).GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(view, new object[] { null, EventArgs.Empty });
        }

        private void Key(Keys keys)
        {
            Message msg = new Message { Msg = 0x100 };
            object[] args = { msg, keys };
            // ProcessCmdKey is protected, so it is invoked by reflection with a built message and
            // the key combination.
            typeof(journal).GetMethod("ProcessCmdKey", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(view, args);
            Application.DoEvents();
        }

        private List<_JournalVoucher> Rows()
        {
            // Rows come in the grid's current order and filter, not in database order.
            return Enumerable.Range(0, Grid.RowCount).Select(i => (_JournalVoucher)Grid.GetRow(i)).ToList();
        }

        private List<int> Numbers()
        {
            return Rows().Select(r => r.VoucherNum).ToList();
        }

        private int Num(int voucherID)
        {
            return Voucher(voucherID).VoucherNum;
        }

        private void Focus(int voucherID)
        {
            Grid.ClearSelection();
            // FindIndex gives -1 if the voucher is not among the shown rows.
            int row = Rows().FindIndex(r => r.VoucherID == voucherID);
            Grid.FocusedRowHandle = row;
            Grid.SelectRow(row);
        }

        /// <summary>
        /// Runs the action; each modal dialog it opens is handed to the next of dialogs, which must
        /// close it.
        /// </summary>
        private static void WithDialogs(Action action, params Action<Form>[] dialogs)
        {
            // Dialogs are handled in the order given. Each handler must close its form, or the
            // blocking action never returns.
            Queue<Action<Form>> pending = new Queue<Action<Form>>(dialogs);
            HashSet<Form> handled = new HashSet<Form>();
            using (Timer timer = new Timer { Interval = 50 })
            {
                timer.Tick += (s, e) =>
                {
                    // Takes the last open modal, visible form not yet handled, so a dialog opened
                    // over another is answered first.
                    Form dialog = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Modal && f.Visible && !handled.Contains(f));
                    if (dialog == null || pending.Count == 0)
                        return;
                    handled.Add(dialog);
                    pending.Dequeue()(dialog);
                };
                timer.Start();
                action();
            }
            // Every handler must have run; a dialog that never opened fails here.
            Assert.Empty(pending);
        }

        private static T Find<T>(Control parent, string name) where T : Control
        {
            // Single requires exactly one control with that name anywhere below the parent.
            return (T)parent.Controls.Find(name, true).Single();
        }

        #endregion

        [Fact]
        public void ListsTheVouchersOfAMonthAQuarterAndTheYearWithAndWithoutReversals()
        {
            Open();
            Field<RadioButton>("rdbMonth1").Checked = true;
            Application.DoEvents();
            // January holds the opening voucher and the first invoice.
            Assert.Equal(new[] { 1, Num(invoice1) }, Numbers());

            // Ctrl+1 shows the first quarter: payment1 (20.2.) and invoice2 (10.3.) join January's
            // two.
            Key(Keys.Control | Keys.D1);
            Assert.Equal(new[] { 1, Num(invoice1), Num(payment1), Num(invoice2) }, Numbers());
            // The second quarter shows payment2 and the expense; the invoice of 2.6. and its
            // reversal stay hidden.
            Key(Keys.Control | Keys.D2);
            Assert.Equal(new[] { Num(payment2), Num(expense) }, Numbers());

            Click("btnShowStorno");
            Assert.Equal("Ohne Storno", Field<Button>("btnShowStorno").Text);
            // With reversals shown, the quarter has four rows: payment2, the expense, the reversed
            // invoice and its reversal of 270.25.
            Assert.Equal(4, Rows().Count);
            Assert.True(Rows().Single(r => r.VoucherID == reversed).IsStorniert);
            Assert.Equal(270.25m, Rows().Single(r => r.IsStorno).TotalAmount);

            Key(Keys.Control | Keys.D3);
            Assert.Equal(new[] { Num(free) }, Numbers());
            Key(Keys.Control | Keys.D4);
            Assert.Empty(Rows());

            // Ctrl+A shows the whole year: seven vouchers plus the reversed pair make 9 rows.
            Key(Keys.Control | Keys.A);
            Assert.Equal(9, Rows().Count);
            Click("btnShowStorno");
            Assert.Equal(new[] { 1, Num(invoice1), Num(payment1), Num(invoice2), Num(payment2), Num(expense), Num(free) }, Numbers());
            // 1081 + 1081 + 540.50 + 200 + 108.10 + 300 + 5000 = 8310.60 over the seven rows left
            // without reversals.
            Assert.Equal(1081m + 1081m + 540.50m + 200m + 108.10m + 300m + 5000m, Rows().Sum(r => r.TotalAmount));
        }

        [Fact]
        public void SwitchesBetweenTheVoucherTheDetailAndTheBookingList()
        {
            Open();
            Field<RadioButton>("rdbMonth1").Checked = true;
            Application.DoEvents();
            _JournalVoucher line = Rows().Single(r => r.VoucherID == invoice1);
            Assert.Equal("1100 Debitoren", line.SollAccountStr);
            Assert.StartsWith("3000 ", line.HabenAccountStr);
            Assert.Equal(1081m, line.TotalAmount);
            // The invoice line shows 1100 to 3000 over 1081 and the VAT rate of its line.
            Assert.Equal("8.1%", line.VatPercentStr);

            Click("btnDetailList");
            List<_JournalVoucher> details = Rows().Where(r => r.VoucherID == invoice1).ToList();
            // The detail list shows the invoice's single line of 1081.
            Assert.Equal(new[] { 1081m }, details.Select(r => r.TotalAmount));
            Assert.StartsWith("3000 ", details.Single().HabenAccountStr);

            Click("btnComplete");
            List<_JournalVoucher> bookings = Rows().Where(r => r.VoucherID == invoice1).ToList();
            // The booking list splits 1081 at 8.1% into 1000 net and 81 VAT, plus the 1081
            // booking. The VAT booking runs from 3000 to an account starting with 22.
            Assert.Equal(new[] { 81m, 1000m, 1081m }, bookings.Select(r => r.TotalAmount).OrderBy(a => a));
            Assert.True(bookings.All(r => r.BookingID > 0));
            Assert.StartsWith("3000 ", bookings.Single(r => r.TotalAmount == 81m).SollAccountStr);
            Assert.StartsWith("22", bookings.Single(r => r.TotalAmount == 81m).HabenAccountStr);

            Click("btnVouchersList");
            Assert.Equal(new[] { 1, Num(invoice1) }, Numbers());
            // Back in the voucher list, rows have no booking ID again.
            Assert.True(Rows().All(r => r.BookingID == 0));
        }

        [Fact]
        public void EditsTheTextOfAVoucherInTheGridOnlyInAnOpenYear()
        {
            Open();
            Key(Keys.Control | Keys.A);
            Focus(expense);
            Grid.FocusedColumn = Grid.Columns["Text"];
            // Editing the Text cell writes to the stored voucher right away and leaves its number
            // unchanged.
            Grid.SetFocusedValue("Reparatur Kopierer");
            Assert.Equal("Reparatur Kopierer", Voucher(expense).Text);
            Assert.Equal(Num(expense), Voucher(expense).VoucherNum);
            Assert.True(Grid.Columns["Text"].OptionsColumn.AllowEdit);
            Assert.False(Grid.Columns["VoucherNum"].OptionsColumn.AllowEdit);

            using (AlviroDataContext dc = new AlviroDataContext(ConnectionPool.GetConnection(ConnectionNames.Finanz)))
            {
                // Once the year is closed, a reopened journal no longer lets the text be edited.
                dc._years.Single().IsClosed = true;
                dc.SubmitChanges();
            }
            Open();
            Assert.False(Grid.Columns["Text"].OptionsColumn.AllowEdit);
        }

        [Fact]
        public void ShowsThePaymentsOfAnInvoiceAndTheInvoiceOfAPayment()
        {
            Open();
            Key(Keys.Control | Keys.A);
            Focus(invoice2);
            Handler("buttonShowPayments_Click");
            // From the invoice, its payments are shown with it, the invoice first.
            Assert.Equal(new[] { invoice2, payment2 }, Rows().Select(r => r.VoucherID));

            Key(Keys.Control | Keys.A);
            Focus(payment1);
            Handler("buttonShowOpenVoucher_Click");
            // From a payment, its invoice is shown with it, the invoice first.
            Assert.Equal(new[] { invoice1, payment1 }, Rows().Select(r => r.VoucherID));
        }

        [Fact]
        public void OpensAVoucherInTheBookingScreenAndAFreeBookingInTheFreeBookingScreen()
        {
            Open();
            Key(Keys.Control | Keys.A);
            Focus(invoice1);
            Handler("gridViewJournal_DoubleClick");
            Application.DoEvents();
            // Double-clicking an invoice opens it in the spezial booking screen.
            Assert.IsType<spezial>(shown.Last());

            Open();
            Key(Keys.Control | Keys.A);
            Focus(free);
            Click("btnViewVoucher");
            freieBuchung screen = Assert.IsType<freieBuchung>(shown.Last());
            Assert.Equal(Num(free).ToString(), Find<Label>(screen, "lblBelegNum").Text);
            Assert.Equal("1000 Kasse", Find<ComboBox>(screen, "cmbSoll").Text);
            Assert.Equal(300m, Find<amountBox>(screen, "txtBetrag").Amount);
            // The free booking opens read-only in its own screen, showing number, Soll account and
            // amount with booking disabled.
            Assert.False(Find<Button>(screen, "btnBuchen").Enabled);

            Open();
            Key(Keys.Control | Keys.A);
            Focus(opening);
            Click("btnViewVoucher");
            Assert.IsType<journal>(shown.Last());
            // The opening voucher opens no screen: the journal stays the last view shown and a
            // message explains why.
            Assert.Contains("Dieser Beleg wurde als Anfangswert gebucht. Er wird nur im Journal angezeigt.", messages);
        }

        [Fact]
        public void BooksAFreeBookingWithVatFromTheModulesEntry()
        {
            // Opens the free booking screen by the keyword of the module entry captioned "Freie
            // Buchung".
            host.Open<freieBuchung>((string)XElement.Parse(host.Module.ModuleStructureXml).Elements("entry")
                .Single(e => (string)e.Attribute("caption") == "Freie Buchung").Attribute("keyword"));
            freieBuchung screen = Assert.IsType<freieBuchung>(shown.Single());
            Assert.Equal("neu", Find<Label>(screen, "lblBelegNum").Text);
            Find<DateTimePicker>(screen, "dtDatum").Value = new DateTime(Y, 9, 1);
            ComboBox soll = Find<ComboBox>(screen, "cmbSoll"), haben = Find<ComboBox>(screen, "cmbHaben"), vat = Find<ComboBox>(screen, "cmbMwst");
            soll.SelectedIndex = soll.Items.Cast<object>().ToList().FindIndex(i => i.ToString().StartsWith("6500 "));
            haben.SelectedIndex = haben.Items.Cast<object>().ToList().FindIndex(i => i.ToString().StartsWith("1020 "));
            // Takes the first VAT code valid on 1.9. whose account starts with 117 and whose float
            // rate is within 0.01 of 8.1.
            _viewVatCode inputVat = FreeBookingManager.GetVatCodes(new DateTime(Y, 9, 1))
                .First(c => KontoplanSrv.GetAccountByID(c.AccountID).AccountNum.ToString().StartsWith("117") && Math.Abs(c.VatPercent - 8.1f) < 0.01);
            vat.SelectedIndex = vat.Items.Cast<object>().ToList().FindIndex(i => i.ToString().StartsWith(inputVat.Code + " "));
            // 108.10 gross at 8.1% splits into 100.00 net on 6500 and 8.10 VAT.
            Find<amountBox>(screen, "txtBetrag").Amount = 108.10m;
            Find<TextBox>(screen, "txtText").Text = "Büromaterial";
            Find<Button>(screen, "btnBuchen").PerformClick();

            // After booking, the label shows the new voucher number, which is used to load the
            // voucher.
            _Voucher booked = VouchersStorage.GetVoucherByNumber(Find<Label>(screen, "lblBelegNum").Text);
            Assert.True(booked.IsFreeBooking);
            Assert.Equal(new DateTime(Y, 9, 1), booked.CreatedDate);
            Assert.Equal(8.10m, booked.TotalMWST);
            string vatAccount = KontoplanSrv.GetAccountByID(inputVat.AccountID).AccountNum.ToString();
            AssertRows(booked.VoucherID, "S 6500 100.00", "S " + vatAccount + " 8.10", "H 1020 108.10");
            Assert.False(Find<Button>(screen, "btnBuchen").Enabled);

            // Neu starts the next one; without a Haben account it is refused.
            Find<Button>(screen, "btnNeu").PerformClick();
            // After Neu, only a Soll account and an amount are set. With no Haben account the
            // booking is refused and the label stays "neu".
            soll.SelectedIndex = 0;
            Find<amountBox>(screen, "txtBetrag").Amount = 50m;
            Find<Button>(screen, "btnBuchen").PerformClick();
            Assert.Contains("Bitte wählen Sie ein Soll- und ein anderes Habenkonto.", messages);
            Assert.Equal("neu", Find<Label>(screen, "lblBelegNum").Text);

            Open();
            Field<RadioButton>("rdbMonth9").Checked = true;
            Application.DoEvents();
            // The free booking is September's only row and shows its VAT rate.
            Assert.True(Rows().Single().IsFreeBooking);
            Assert.Equal("8.1%", Rows().Single().VatPercentStr);
        }

        [Fact]
        public void ReversesTheSelectedVouchersButNotVoucherOneNorAReversedOne()
        {
            Open();
            Key(Keys.Control | Keys.A);
            // Taken before the reversal; reversing the cash expense returns 108.10 to 1000.
            decimal cash = Saldo("1000");
            Focus(expense);
            // Both the expense and invoice2 are selected. invoice2 has a payment and is refused,
            // while the expense is still reversed.
            Grid.SelectRow(Rows().FindIndex(r => r.VoucherID == invoice2));
            Click("btnLoschen");
            Assert.Contains("Der offene Beleg hat bereits Zahlungen. Löschen Sie erst alle Zahlungen.", messages);
            Assert.True(Voucher(expense).IsStorniert);
            Assert.False(Voucher(invoice2).IsStorniert);
            Assert.Equal(cash + 108.10m, Saldo("1000"));
            Assert.DoesNotContain(Rows(), r => r.VoucherID == expense);

            Click("btnShowStorno");
            Assert.True(Rows().Single(r => r.VoucherID == expense).IsStorniert);
            // The reversal of the expense is the newest voucher, so it has the highest number
            // among the rows.
            Assert.Equal(108.10m, Rows().Single(r => r.IsStorno && r.VoucherNum == Rows().Max(x => x.VoucherNum)).TotalAmount);
            Focus(reversed);
            Click("btnLoschen");
            // A voucher already reversed cannot be reversed again.
            Assert.Contains("Dieser Beleg kann nicht gelöscht werden. Er ist bereits gelöscht.", messages);

            int count = Rows().Count;
            Focus(opening);
            Click("btnLoschen");
            // Voucher 1 is refused, and the row count shows nothing was added.
            Assert.Contains("Der Anfangsbeleg kann nicht gelöscht werden.", messages);
            Assert.False(Voucher(opening).IsStorniert);
            Assert.Equal(count, Rows().Count);
        }

        [Fact]
        public void PrintsTheRowsAsShownInTheChosenLayout()
        {
            Open();
            Key(Keys.Control | Keys.D1);
            LocalReport report = null;
            // The first dialog picks the layout with VAT. The second is the report viewer, whose
            // report is kept before the form closes.
            WithDialogs(() => Click("btnDrucke"),
                d => { Find<RadioButton>(d, "rdbMitMwst").Checked = true; Find<Button>(d, "btnOK").PerformClick(); },
                d => { report = d.Controls.OfType<ReportViewer>().Single().LocalReport; d.Close(); });
            Assert.EndsWith("JournalMitMwst.rdlc", report.ReportPath);
            List<_Voucher> printed = ((IEnumerable)report.DataSources.Single(s => s.Name == "DataAccess__Voucher").Value).Cast<_Voucher>().ToList();
            // The printed vouchers match the first quarter's rows in order.
            Assert.Equal(new[] { 1, Num(invoice1), Num(payment1), Num(invoice2) }, printed.Select(v => v.VoucherNum));
            Assert.Equal("1100 Debitoren", printed[1].SollAccount.GetFormatedAccountString());

            // Cancelling the layout dialog opens no viewer, so only one handler is used.
            WithDialogs(() => Click("btnDrucke"), d => Find<Button>(d, "btnCancel").PerformClick());
        }

        [Fact]
        public void TheAdminToolsOpenOnlyWithTheAdminPassword()
        {
            Open();
            Key(Keys.Control | Keys.A);
            // Ctrl+Shift+S asks for the admin password. A wrong one keeps the dialog open and
            // records a message, and Cancel closes it.
            WithDialogs(() => Key(Keys.Control | Keys.Shift | Keys.S), d =>
            {
                Find<TextBox>(d, "txtPassword").Text = "falsch";
                Find<Button>(d, "btnOK").PerformClick();
                Assert.True(d.Visible);
                Find<Button>(d, "btnCancel").PerformClick();
            });
            Assert.Contains("Das Passwort ist falsch.", messages);
            Assert.False(Grid.Columns["VoucherID"].Visible);

            WithDialogs(() => Key(Keys.Control | Keys.Shift | Keys.S), d =>
            {
                // The right password is read from the application's AdminPassword setting.
                Find<TextBox>(d, "txtPassword").Text = System.Configuration.ConfigurationManager.AppSettings["AdminPassword"];
                Find<Button>(d, "btnOK").PerformClick();
            });
            Assert.True(Grid.Columns["VoucherID"].Visible);
            Assert.True(Grid.Columns["OpenVoucherID"].Visible);

            // The voucher number is edited in the grid.
            Focus(free);
            Grid.FocusedColumn = Grid.Columns["VoucherNum"];
            // In admin mode the voucher number can be edited in the grid and is stored.
            Grid.SetFocusedValue(99);
            Assert.Equal(99, Voucher(free).VoucherNum);

            // The payment filters.
            Click("btnShowVouchersWithPayments");
            // Only the invoices with payments are shown, then only the payments.
            Assert.Equal(new[] { invoice1, invoice2 }, Rows().Select(r => r.VoucherID));
            Click("btnShowAllPayments");
            Assert.Equal(new[] { payment1, payment2 }, Rows().Select(r => r.VoucherID));
            Click("btnOverpayed");
            Assert.Contains("No overpayed vouchers found.", messages);
            Click("btnBadPayments");
            Assert.Contains("No vouchers were found.", messages);

            // Deleting with the open-items check: the reversed invoice's difference stays as it was.
            Key(Keys.Control | Keys.A);
            Focus(expense);
            // The open-items deletion confirms its dialog, reverses the expense and reports that
            // the amounts did not change.
            WithDialogs(() => Click("btnDeleteOpen"), d => Find<Button>(d, "btnOK").PerformClick());
            Assert.Contains("Deleted vouchers didnt change amounts.", messages);
            Assert.True(Voucher(expense).IsStorniert);
            // After the deletion, the open-items difference of account 1100 is zero.
            Assert.Equal(0m, OpenVoucherJournal.AccountSaldoOpenVouchersDiff(1100));

            // The reversed pairs are deleted for good.
            Click("btnShowStorno");
            // The reversal voucher of the wrong invoice is found by its amount.
            int storno = Rows().Single(r => r.IsStorno && r.TotalAmount == 270.25m).VoucherID;
            Focus(reversed);
            Grid.SelectRow(Rows().FindIndex(r => r.VoucherID == storno));
            // Both vouchers of the pair are removed from the database, so loading either gives
            // null.
            Click("btnDeleteDatabase");
            Assert.Null(Voucher(reversed));
            Assert.Null(Voucher(storno));

            // Ctrl+Shift+H leaves admin mode: the ID columns are hidden and the number is
            // read-only again.
            Key(Keys.Control | Keys.Shift | Keys.H);
            Assert.False(Grid.Columns["VoucherID"].Visible);
            Assert.False(Grid.Columns["VoucherNum"].OptionsColumn.AllowEdit);
        }
    }
}
