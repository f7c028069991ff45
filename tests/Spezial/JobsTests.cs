/*
 * Runs the booking screen's other jobs one test at a time, each starting from fresh data through
 * the SpezialScreen helpers: pinning a stamp, saving and loading templates, browsing and fast
 * search, the F3 jump from an invoice to its payment, reversal, F7/F9 line modes, validation
 * messages and the demo voucher limit. Several tests write rows straight into the database with
 * Data() to set up states the screen cannot reach on its own, such as a linked payment, an older
 * year or many earlier vouchers. The screen is then driven with clicks, hot keys and reflection
 * calls to private handlers. Outcomes are read from the screen's Messages, the current Voucher and
 * account balances from Saldo. ReadOnlyYearTests builds its own company database instead, with one
 * business year already closed, and swaps MsgBox.Show for a recorder that it restores on Dispose.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Alviro.Buchhaltung.Buchen;
using Alviro.Buchhaltung.Vouchers.Classes;
using DataAccess;
using DataAccess.Adressen;
using DataAccess.Persistence;
using DevExpress.XtraGrid.Views.Grid;
using Xunit;

namespace Alviro.Tests.Spezial
{
    /// <summary>
    /// The other jobs of the booking screen, each from the start: the pinned stamp, templates,
    /// browsing and finding, the jump to a payment, the reversal, the read-only year, the
    /// refused mistakes and the demo limit.
    /// </summary>
    public class JobsTests : SpezialScreen
    {
        /// <summary>
        /// Books one rent voucher on account 6000 through the screen and fails the test at once if
        /// the booking is refused, so later steps can rely on it being stored.
        /// </summary>
        private void BookMiete(string text, decimal amount, string stamp = "bank")
        {
            Open("ausgaben", "Miete");
            Type(text);
            Amount(6000, amount);
            Stamp(stamp);
            Assert.True(Book(), string.Join(" | ", Messages));
        }

        [Fact]
        public void APinnedStampIsTheStampOfTheNextVouchersOfTheType()
        {
            Open("ausgaben", "Miete");
            Stamp("post");
            // A first click on btnPin stores the current stamp as the default; after choosing
            // "post" the manager returns "1010" for 11.
            Click(Find<Control>(Form, "stampControl1"), "btnPin");
            Assert.Equal("1010", DefaultStampsManager.GetDefaultStamp(11));

            Open("ausgaben", "Werbung");
            // The pin belongs to one voucher type only: Werbung does not take it, but a newly
            // opened Miete does.
            Assert.NotEqual("1010", Voucher.StampAccountNumber);
            Open("ausgaben", "Miete");
            Assert.Equal("1010", Voucher.StampAccountNumber);

            // A second click on btnPin removes the pin again, so the lookup returns null.
            Click(Find<Control>(Form, "stampControl1"), "btnPin");
            Assert.Null(DefaultStampsManager.GetDefaultStamp(11));
        }

        [Fact]
        public void AVoucherSavedAsTemplateGivesANewVoucherAndCanBeDeleted()
        {
            var storage = new AdressesStorage(new IntegrityCenter());
            // The address must be stored first so that it has an AddressID to give the template.
            var landlord = (_address)storage.GetEmptyAdress();
            landlord.CompanyName = "Immo AG";
            landlord.Ort = "Bern";
            Assert.True(storage.AddAdress(landlord));
            Open("ausgaben", "Werbung");
            Type("Werbung Flyer");
            Amount(6600, 216.20m);
            Stamp("kasse");
            // The first template has no address; it becomes row 1 in the list, so the newer
            // template is shown first.
            Click(Screen, "btnVorlageSpeichern");
            Open("ausgaben", "Miete");
            Type("Miete Büro");
            Amount(6000, 1800m);
            Stamp("bank");
            Voucher.AddressID = landlord.AddressID;
            Click(Screen, "btnVorlageSpeichern");
            Assert.Contains("Der Belege wurde als Vorlage gespeichert", Messages);
            // Saving a template books nothing, although templates are rows in _vouchers with
            // IsTemplate set, as checked at the end.
            Assert.Empty(Vouchers());

            // The list shows the template's text, accounts and address; a template without an address shows none.
            object[] shown = null, withoutAddress = null;
            // WhenOpen has to be set up before the click at btnBelegVorlagen that opens the
            // dialog; the callback reads the grid and then picks the focused row.
            WhenOpen<VoucherTemplates>(dialog =>
            {
                var view = (GridView)Field(dialog, "gridViewVouchers");
                shown = view.Columns.Where(c => c.Visible).Select(c => view.GetRowCellValue(0, c)).ToArray();
                withoutAddress = view.Columns.Where(c => c.Visible).Select(c => view.GetRowCellValue(1, c)).ToArray();
                Click(dialog, "btnSelect");
            });
            Click(Screen, "btnBelegVorlagen");
            // The address column joins company name and place as "Immo AG, Bern"; the Werbung
            // template stamped "kasse" shows 1000 as its stamp account.
            Assert.Equal(new object[] { "Miete Büro", 6000, 1020, "Immo AG, Bern" }, shown);
            Assert.Equal(new object[] { "Werbung Flyer", 6600, 1000, "" }, withoutAddress);
            // Selecting the template opens a Miete form holding its text, stamp and the 1800 on
            // its line, ready to book.
            Assert.Equal("Miete", Form.GetType().Name);
            Assert.Equal("Miete Büro", Voucher.VoucherText);
            Assert.Equal("1020", Voucher.StampAccountNumber);
            Assert.Equal(1800m, Voucher.BookingsList.Sum(b => b.BookAmount));
            Assert.True(Book(), string.Join(" | ", Messages));
            // Booking from the template moves the 1800 off 1020, the stamp account of "bank".
            Assert.Equal(-1800m, Saldo(1020));

            // Each btnLoschen click deletes one template, so two clicks remove both before the
            // dialog is closed.
            WhenOpen<VoucherTemplates>(dialog => { Click(dialog, "btnLoschen"); Click(dialog, "btnLoschen"); Click(dialog, "btnClose"); });
            Click(Screen, "btnBelegVorlagen");
            using (var dc = Data())
                Assert.Empty(dc._vouchers.Where(v => v.IsTemplate).ToList());
        }

        [Fact]
        public void BookedVouchersAreBrowsedAndFound()
        {
            BookMiete("Miete Januar", 1000m);
            BookMiete("Miete Februar", 1100m);
            BookMiete("Miete März", 1200m);

            // From the empty voucher, PageDown steps back to the newest booked voucher; each
            // further PageDown or btnPrev goes one older, PageUp or btnNext one newer.
            HotKey(Keys.PageDown);
            Assert.Equal("Miete März", Voucher.VoucherText);
            Assert.True(Voucher.IsBooked);
            // The booked voucher is shown read-only: its text stands in a label.
            Assert.Contains(Labels(Form), l => l.Text == "Miete März");
            HotKey(Keys.PageDown);
            Assert.Equal("Miete Februar", Voucher.VoucherText);
            Click(Screen, "btnPrev");
            Assert.Equal("Miete Januar", Voucher.VoucherText);
            HotKey(Keys.PageUp);
            Assert.Equal("Miete Februar", Voucher.VoucherText);
            Click(Screen, "btnNext");
            Assert.Equal("Miete März", Voucher.VoucherText);

            // Fast search finds a voucher by its number; the private KeyDown handler is called
            // with Enter, as pressing the key would do.
            int number = Vouchers().Single(v => v.Text == "Miete Januar").VoucherNum;
            var search = Find<TextBox>(Screen, "tbFastSearch");
            search.Text = number.ToString();
            typeof(spezial).GetMethod("tbFastSearch_KeyDown", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
                .Invoke(Screen, new object[] { search, new KeyEventArgs(Keys.Enter) });
            Assert.Equal("Miete Januar", Voucher.VoucherText);
            // A booked voucher cannot be booked again, but it can be reversed.
            Assert.False(Find<Button>(Screen, "btnBuchen1").Enabled);
            Assert.True(Find<Button>(Screen, "btnDeleteVoucher").Enabled);

            Click(Screen, "btnNeuerBeleg");
            Assert.False(Voucher.IsBooked);
        }

        /// <summary>
        /// Walks the control tree depth first and returns labels at any depth, because the
        /// read-only text sits inside nested containers.
        /// </summary>
        private static System.Collections.Generic.IEnumerable<Label> Labels(Control parent)
        {
            foreach (Control c in parent.Controls)
            {
                if (c is Label)
                    yield return (Label)c;
                foreach (Label l in Labels(c))
                    yield return l;
            }
        }

        [Fact]
        public void F3JumpsFromAPaidInvoiceToItsPayment()
        {
            // The "auf_rechnung" stamp leaves the invoice open, so a payment can later close it.
            BookMiete("Miete April", 2000m, "auf_rechnung");
            _voucher invoice = Vouchers().Single();
            int paymentNum;
            using (var dc = Data())
            {
                _account creditors = dc._accounts.Single(a => a.AccountNum == 2000), bank = dc._accounts.Single(a => a.AccountNum == 1020);
                // The payment is written straight to the database, numbered right after the
                // invoice, with creditors 2000 on the debit side and bank 1020 on the credit side.
                var payment = new _voucher { VoucherNum = invoice.VoucherNum + 1, YearID = invoice.YearID, CreatedDate = DateTime.Today, Text = "Zahlung Miete April", TotalAmount = 2000m, AccountSollID = creditors.AccountID, AccountHabenID = bank.AccountID, IsClosed = true, VoucherTypeID = 26 };
                dc._vouchers.InsertOnSubmit(payment);
                // The first SubmitChanges gives the payment its VoucherID, which both bookings
                // below need.
                dc.SubmitChanges();
                // Both bookings carry OpenVoucherID of the invoice; this link is what F3 follows
                // from the invoice.
                dc._bookings.InsertOnSubmit(new _booking { VoucherID = payment.VoucherID, AccountID = bank.AccountID, GegenkontoID = creditors.AccountID, BookAmount = 2000m, VoucherAmount = 2000m, IsSoll = false, IsStampAccount = true, PositionInVoucher = 1, OpenVoucherID = invoice.VoucherID });
                dc._bookings.InsertOnSubmit(new _booking { VoucherID = payment.VoucherID, AccountID = creditors.AccountID, GegenkontoID = bank.AccountID, BookAmount = 2000m, VoucherAmount = 2000m, IsSoll = true, PositionInVoucher = 2, ShownInVoucer = true, OpenVoucherID = invoice.VoucherID });
                // The invoice is marked paid: closed with an open amount of zero.
                dc._vouchers.Single(v => v.VoucherID == invoice.VoucherID).IsClosed = true;
                dc._vouchers.Single(v => v.VoucherID == invoice.VoucherID).OpenAmount = 0m;
                dc.SubmitChanges();
                paymentNum = payment.VoucherNum;
            }

            // The first PageDown shows the newest voucher, the payment; the second reaches the
            // invoice.
            HotKey(Keys.PageDown);
            HotKey(Keys.PageDown);
            Assert.Equal("Miete April", Voucher.VoucherText);
            HotKey(Keys.F3);
            Assert.Equal(paymentNum, Voucher.VoucherNumber);
        }

        [Fact]
        public void AReversedVoucherUndoesItsBookingsAndIsNotReversedTwice()
        {
            BookMiete("Miete Mai", 900m);
            Assert.Equal(-900m, Saldo(1020));
            HotKey(Keys.PageDown);

            // The confirmation text is collected in Messages and the reversal goes ahead.
            Click(Screen, "btnDeleteVoucher");
            Assert.Contains("Wollen Sie den ausgewählten Beleg definitiv löschen?", Messages);
            // Both sides return to zero, and the voucher itself stays stored, flagged IsStorniert.
            Assert.Equal(0m, Saldo(1020));
            Assert.Equal(0m, Saldo(6000));
            Assert.True(Vouchers().Single(v => v.Text == "Miete Mai").IsStorniert);

            // Messages is cleared so the next assertion only sees what the second attempt says.
            Messages.Clear();
            HotKey(Keys.PageDown);
            HotKey(Keys.PageDown);
            Assert.Equal("Miete Mai", Voucher.VoucherText);
            Click(Screen, "btnDeleteVoucher");
            // A second reversal is refused and the balance stays at zero.
            Assert.Contains("Dieser Beleg kann nicht gelöscht werden. Er ist bereits gelöscht.", Messages);
            Assert.Equal(0m, Saldo(1020));
        }

        [Fact]
        public void AVoucherOfAnotherYearIsNotReversed()
        {
            BookMiete("Miete Juni", 700m);
            HotKey(Keys.PageDown);
            using (var dc = Data())
            {
                // A closed year ending before year Y is added, and the booked voucher is moved
                // into it.
                var lastYear = new _year { YearFrom = new DateTime(Y - 1, 1, 1), YearTo = new DateTime(Y - 1, 12, 31, 23, 59, 59), IsClosed = true };
                dc._years.InsertOnSubmit(lastYear);
                dc.SubmitChanges();
                dc._vouchers.Single(v => v.Text == "Miete Juni").YearID = lastYear.YearID;
                dc.SubmitChanges();
            }
            Click(Screen, "btnDeleteVoucher");
            Assert.Contains("Belege können nur in dem Jahr gelöscht werden, in dem sie gebucht wurden. Wechseln Sie ins entsprechende Jahr.", Messages);
            // The reversal is refused, so the -700 on 1020 stays.
            Assert.Equal(-700m, Saldo(1020));
        }

        [Fact]
        public void F9SwitchesTheLinesToNetAndF7ToAllAccounts()
        {
            var press = typeof(Alviro.Buchhaltung.Vouchers.BaseVoucherForm).GetMethod("HandlePressedKey", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance);
            Open("abschluss", "Abschreibungen");
            // Abschreibungen proposes these four accounts; F7 then adds the rest of the chart,
            // such as Wertschriften.
            Assert.Equal(new[] { "Maschinen und Apparate", "Mobiliar und Einrichtungen", "Büromaschinen, Informatik", "Fahrzeuge" }, Lines().Select(b => b.AccountName));
            press.Invoke(Form, new object[] { Keys.F7 });
            Assert.Contains(Lines(), b => b.AccountName == "Wertschriften");

            Open("ausgaben", "Unterhalt");
            Type("Reparatur");
            Amount(6100, 1000m);
            Assert.Equal(1000m, Voucher.TotalAmount);
            var form = (Alviro.Buchhaltung.Vouchers.BaseVoucherForms.BaseLinesVoucherForm)Form;

            // F9 switches the lines to net: the line becomes a NettoBooking and the entered 1000
            // counts as net, so the total grows by 81 to 1081.
            press.Invoke(form, new object[] { Keys.F9 });
            Assert.Equal("Netto", form.bruttoContainer.Current);
            Assert.IsType<global::DataAccess.Buchhaltung.Buchen.NettoBooking>(Voucher.BookingsList.First(b => b.BookAmount != 0));
            Assert.Equal(1081m, Voucher.TotalAmount);
            press.Invoke(form, new object[] { Keys.F7 });
            Assert.Equal("Alle Konten", form.accountListContainer.Current);
            // Under "Alle Konten" the line lists the chart's other accounts; back under "Wichtige
            // Konten" the proposed ones and the one with an amount stay.
            Lines().Single(b => b.AccountName == "Versicherungen").BookAmount = 200m;
            press.Invoke(form, new object[] { Keys.F7 });
            // Back under "Wichtige Konten" the two proposed accounts stay and Versicherungen stays
            // because it now has an amount.
            Assert.Equal(new[] { "Unterhalt und Reparaturen", "Fahrzeugaufwand", "Versicherungen" }, Lines().Select(b => b.AccountName));

            Stamp("kasse");
            Assert.True(Book(), string.Join(" | ", Messages));
            Assert.Equal(1000m, Saldo(6100));
            Assert.Equal(200m, Saldo(6300));
            // Kasse pays for both lines: 1081 for the net repair line plus 200 for the insurance
            // line gives -1281.
            Assert.Equal(-1281m, Saldo(1000));
        }

        /// <summary>
        /// Casts the DataSource of voucherGridControl1 to its list, so changes to items reach the
        /// form's lines.
        /// </summary>
        private System.Collections.Generic.List<global::DataAccess.Buchhaltung.Buchen.IBooking> Lines()
        {
            return (System.Collections.Generic.List<global::DataAccess.Buchhaltung.Buchen.IBooking>)Find<Alviro.Controls.VoucherGridControl>(Form, "voucherGridControl1").DataSource;
        }

        [Fact]
        public void MistakesAreShownAndNothingIsBooked()
        {
            // The checks come one at a time on the same form, each fixing the previous mistake:
            // empty text, then no amount, then a date in the year before Y.
            Open("ausgaben", "Miete");
            Amount(6000, 500m);
            Stamp("kasse");
            Assert.False(Book());
            Assert.Contains("Der Buchungstext ist leer.", Messages);

            Type("Miete Juli");
            Amount(6000, 0m);
            Assert.False(Book());
            Assert.Contains("Die Buchungsliste ist leer.", Messages);

            Amount(6000, 500m);
            Voucher.VoucherDate = new DateTime(Y - 1, 12, 31);
            Assert.False(Book());
            Assert.Contains("Das Buchungsdatum liegt ausserhalb des aktiven Jahres.", Messages);

            // A new Werbung voucher with text and amount but no stamp is refused for the missing
            // stamp.
            Open("ausgaben", "Werbung");
            Type("Inserat");
            Amount(6600, 300m);
            Assert.False(Book());
            Assert.Contains("Es ist kein Zahlungsstempel ausgewählt.", Messages);

            // No refused attempt stored a voucher or moved the cash account.
            Assert.Empty(Vouchers());
            Assert.Equal(0m, Saldo(1000));
        }

        [Fact]
        public void UnderTheDemoLicenceTheTwentiethVoucherIsRefused()
        {
            using (var dc = Data())
            {
                int yearID = dc._years.First().YearID;
                // Eighteen closed vouchers are written straight to the database, so the next
                // screen booking is number 19.
                for (int n = 1; n <= 18; n++)
                    dc._vouchers.InsertOnSubmit(new _voucher { VoucherNum = n, YearID = yearID, CreatedDate = DateTime.Today, Text = "Beleg " + n, IsClosed = true });
                dc.SubmitChanges();
            }
            BookMiete("Neunzehnter Beleg", 100m);

            Open("ausgaben", "Miete");
            Type("Zwanzigster Beleg");
            Amount(6000, 100m);
            Stamp("bank");
            // The 20th voucher is refused with a message mentioning "Demoversion"; the count stays
            // 19 and only the 19th voucher's 100 is on 1020.
            Assert.False(Book());
            Assert.Contains(Messages, m => m.Contains("Demoversion"));
            Assert.Equal(19, Vouchers().Count);
            Assert.Equal(-100m, Saldo(1020));
        }
    }

    /// <summary>
    /// A closed business year opens the booking screen read-only.
    /// </summary>
    public class ReadOnlyYearTests : IDisposable
    {
        private readonly TempFolder folder = new TempFolder();
        /// <summary>
        /// The global MsgBox.Show is kept here so Dispose can put it back after the test replaces
        /// it.
        /// </summary>
        private readonly Func<string, string, System.Windows.Forms.MessageBoxButtons, System.Windows.Forms.MessageBoxIcon, DialogResult> previousShow = Alviro.Common.Utils.MsgBox.Show;

        public void Dispose()
        {
            Alviro.Common.Utils.MsgBox.Show = previousShow;
            // The company connection is closed before the folder holding its database file is
            // disposed.
            Alviro.Common.DbConnection.CompanyDBConnectionManagement.CloseCurrentCompanyDBConnection();
            folder.Dispose();
        }

        [Fact]
        public void AClosedYearShowsItsMessageAndLocksBooking()
        {
            string path = folder.File("firma.sdf");
            global::DataAccess.BackupManager.DbBackCompatibility.FinanzDbStructure.CreateCompanyDb(path, null);
            Assert.True(Alviro.Common.DbConnection.CompanyDBConnectionManagement.TryOpenConnectionTo(path));
            var connection = Alviro.Common.DbConnection.ConnectionPool.GetConnection(Alviro.Common.DbConnection.ConnectionNames.Finanz);
            using (var dc = new AlviroDataContext(connection))
            {
                // Closing the first year of the new company database is what makes the screen open
                // read-only.
                dc._years.First().IsClosed = true;
                dc.SubmitChanges();
            }
            global.CurrentCompany.Load(connection);
            new Alviro.Buchhaltung.IoCConfigurator().ConfigureIoC(new global::DataAccess.Persistence.IntegrityCenter());
            var messages = new System.Collections.Generic.List<string>();
            // The recorder returns OK so no real dialog blocks the test while the screen opens.
            Alviro.Common.Utils.MsgBox.Show = (text, caption, buttons, icon) => { messages.Add(text); return DialogResult.OK; };

            using (var host = new MainWindow())
            {
                var screen = host.Open<spezial>("spezial");

                Assert.Contains(messages, m => m.Contains("abgeschlossen"));
                // Each button name is passed as the assertion message, so a failure names the
                // button still enabled.
                foreach (string button in new[] { "btnBuchen1", "btnNeuerBeleg", "btnBelegVorlagen", "btnDeleteVoucher", "btnVorlageSpeichern" })
                    Assert.False(((Button)screen.Controls.Find(button, true).Single()).Enabled, button);
                Assert.False(screen.Controls.Find("stampsShelf", true).Single().Enabled);
            }
        }
    }
}
