/*
 * Drives the booking screen through the SpezialScreen base: a voucher type is opened by group and
 * name, text, amounts and a stamp are entered, Book is called, and then saldos and stored vouchers
 * are checked. Payment tests first book invoices with Sell or Purchase and then open a payment
 * form whose grid lists the open items. Listed reads the grid's data source, DoubleClick raises
 * the grid's double-click by reflection and TypeAmount edits the payment cell. The results are
 * checked both on each invoice's open amount and on the account saldos.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Alviro.Buchhaltung.Controls.VoucherGrid;
using Alviro.Buchhaltung.Interfaces;
using Alviro.Controls;
using Alviro.Tests.Spezial;
using DataAccess;
using DataAccess.Buchhaltung.Buchen.Bookings;
using Xunit;

namespace Alviro.Tests.Payments
{
    /// <summary>
    /// The voucher forms on the booking screen: the plain entry forms book their lines,
    /// the payment forms list the open invoices, pay them in full, in part, with Skonto or as a
    /// loss, and refuse a payment mixed with Skonto or dated before its invoice.
    /// </summary>
    public class VoucherFormsTests : SpezialScreen
    {
        /// <summary>
        /// The first entry of each row is the group name and the rest are the voucher types opened
        /// within it; the loop skips the group with Skip(1).
        /// </summary>
        private static readonly string[][] AllTypes =
        {
            new[] { "einnahmen", "UmsatzVerkauf", "ZahlungsEingang", "VerkaufAnlagen", "GutschriftLieferant", "Export", "Zinsertrag" },
            new[] { "ausgaben", "WarenEinkauf", "WirZahlen", "ImportWaren", "ImportDienste", "Miete", "Unterhalt", "Werbung", "GutschriftKunde", "Buro", "Anschaffung", "UbrigerAufwand" },
            new[] { "mitarbeiter", "Fremdarbeiten", "Lohn", "VorschussAnMitarbeite", "Arbeitgeberanteile", "Sozialversicherung", "PrivatEntnahme", "Eigenverbrauch" },
            new[] { "abschluss", "Umsatzsteuer", "Geldtransfer", "ZinsenGebuhren", "Abschreibungen", "KreditkartenKunden", "KreditkartenFirma", "SteuerkontenAusbuchen" }
        };

        [Fact]
        public void EveryVoucherTypeOpensItsOwnForm()
        {
            // Every type is opened in turn on the same screen; the check passes only if no message
            // was shown along the way.
            foreach (string[] group in AllTypes)
                foreach (string type in group.Skip(1))
                    Open(group[0], type);
            Assert.Empty(Messages);
        }

        /// <summary>
        /// account is where the amount lands and stamp the payment way picked; an empty stamp picks
        /// none, and the voucher keeps its default stamp account.
        /// </summary>
        [Theory]
        [InlineData("einnahmen", "UmsatzVerkauf", 3000, "auf_rechnung")]
        [InlineData("einnahmen", "VerkaufAnlagen", 1510, "bank")]
        [InlineData("einnahmen", "GutschriftLieferant", 4000, "bank")]
        [InlineData("einnahmen", "Export", 3000, "bank")]
        [InlineData("einnahmen", "Zinsertrag", 6950, "bank")]
        [InlineData("ausgaben", "ImportWaren", 11705, "bank")]
        [InlineData("ausgaben", "ImportDienste", 4400, "bank")]
        [InlineData("mitarbeiter", "Lohn", 5000, "bank")]
        [InlineData("mitarbeiter", "VorschussAnMitarbeite", 5000, "kasse")]
        [InlineData("mitarbeiter", "Arbeitgeberanteile", 2270, "")]
        [InlineData("mitarbeiter", "Sozialversicherung", 2270, "bank")]
        [InlineData("mitarbeiter", "Eigenverbrauch", 4000, "")]
        [InlineData("abschluss", "Umsatzsteuer", 2200, "post")]
        public void APlainEntryFormBooksItsLines(string group, string voucherType, int account, string stamp)
        {
            Open(group, voucherType);
            Type(voucherType);
            Amount(account, 540.50m);
            if (stamp != "")
                Stamp(stamp);
            // Read before Book: afterwards Voucher is a fresh, unbooked one, as the last check
            // shows.
            int stampAccount = int.Parse(Voucher.StampAccountNumber);

            // Book returns false when the booking is refused; the shown messages become the
            // failure text.
            Assert.True(Book(), string.Join(" | ", Messages));

            Assert.NotEqual(0m, Saldo(account));
            Assert.NotEqual(0m, Saldo(stampAccount));
            // Single: exactly one voucher is stored for one booking.
            _voucher booked = Vouchers().Single();
            Assert.Equal(voucherType, booked.Text);
            Assert.Equal(540.50m, booked.TotalAmount);
            Assert.Equal(voucherType, Form.GetType().Name);
            Assert.False(Voucher.IsBooked);
        }

        /// <summary>
        /// The stamp "auf_rechnung" leaves the sale open as an invoice for the payment forms.
        /// </summary>
        private void Sell(string text, decimal amount, string stamp)
        {
            Open("einnahmen", "UmsatzVerkauf");
            Type(text);
            Amount(3000, amount);
            Stamp(stamp);
            Assert.True(Book(), string.Join(" | ", Messages));
        }

        private void Purchase(string voucherType, int account, string text, decimal amount, string stamp)
        {
            Open("ausgaben", voucherType);
            Type(text);
            Amount(account, amount);
            Stamp(stamp);
            Assert.True(Book(), string.Join(" | ", Messages));
        }

        private List<IOpenBooking> Listed
        {
            // A new list on each call, holding the grid's open items in data-source order.
            get { return ((IEnumerable<IOpenBooking>)Find<VoucherGridControl>(Form, "voucherGridControl1").DataSource).ToList(); }
        }

        private IOpenBooking Item(string text)
        {
            // Matches by substring of AccountName; Single throws when no item or more than one
            // matches.
            return Listed.Single(b => b.AccountName.Contains(text));
        }

        private VoucherGridView View
        {
            get { return (VoucherGridView)Find<VoucherGridControl>(Form, "voucherGridControl1").MainView; }
        }

        /// <summary>
        /// Double-clicks the line of the open item, as the user ticks it.
        /// </summary>
        private void DoubleClick(string text)
        {
            // The item's position in the data source is used as the row handle.
            View.FocusedRowHandle = Listed.IndexOf(Item(text));
            // RaiseDoubleClick is non-public on BaseView and takes no arguments; calling it acts
            // as a user double-click on the focused row.
            typeof(DevExpress.XtraGrid.Views.Base.BaseView).GetMethod("RaiseDoubleClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(View, null);
        }

        /// <summary>
        /// Types the amount into the payment cell of the open item's line and leaves the cell.
        /// </summary>
        private void TypeAmount(string text, string amount)
        {
            View.FocusedRowHandle = Listed.IndexOf(Item(text));
            View.FocusedColumn = View.Columns["BookAmount"];
            // ShowEditor opens the cell's editor. Moving the focus to another column afterwards
            // closes it, and that writes the typed text into BookAmount.
            View.ShowEditor();
            View.ActiveEditor.Text = amount;
            View.FocusedColumn = View.Columns["AccountName"];
        }

        private static _voucher Invoice(string text)
        {
            // Finds the stored voucher by its text; Single throws on none or duplicates.
            return Vouchers().Single(v => v.Text == text);
        }

        [Fact]
        public void ACustomerPaysHisInvoicesInFullWithSkontoOrNot()
        {
            // Two invoices of 1081 and 2162 are listed in the payment form.
            Sell("Rechnung Meier", 1081m, "auf_rechnung");
            Sell("Rechnung Huber", 2162m, "auf_rechnung");

            Open("einnahmen", "ZahlungsEingang");
            Assert.Equal(new[] { 1081m, 2162m }, Listed.Select(b => b.VoucherAmount).OrderBy(a => a));
            Type("Zahlung Meier");
            // A double-click fills the line with the whole open amount and sets the voucher total
            // to it.
            DoubleClick("Rechnung Meier");
            Assert.Equal(1081m, Item("Rechnung Meier").BookAmount);
            Assert.Equal(1081m, Voucher.TotalAmount);
            Stamp("bank");
            Assert.True(Book(), string.Join(" | ", Messages));
            Assert.True(Invoice("Rechnung Meier").IsClosed);
            Assert.Equal(1081m, Saldo(1020));

            // Huber pays 2% less and the rest is booked as Skonto: the invoice is closed.
            Assert.Contains("Rechnung Huber", Listed.Single().AccountName);
            Type("Zahlung Huber");
            // With Skonto checked, 2162 − 2118.76 = 43.24 is 2% of the invoice. Without its 3.24
            // of tax, 40 of it is booked on 3900.
            Item("Rechnung Huber").BookAmount = 2118.76m;
            Find<RadioButton>(Form, "rbSkonto").Checked = true;
            Assert.Equal(43.24m, ((IOpenVoucherItem)Voucher).SkontoAmount);
            Assert.Equal(2m, ((IOpenVoucherItem)Voucher).SkontoPercentage);
            Stamp("bank");
            Assert.True(Book(), string.Join(" | ", Messages));
            Assert.True(Invoice("Rechnung Huber").IsClosed);
            Assert.Equal(0m, Saldo(1100));
            Assert.Equal(40m, -Saldo(3900));
            Assert.Empty(Listed);

            // The booked payment is shown again when browsing back.
            HotKey(Keys.PageDown);
            Assert.Equal("Zahlung Huber", Voucher.VoucherText);
        }

        [Fact]
        public void WePayASupplierInvoiceInPartAndBookTheRestAsLoss()
        {
            Purchase("WarenEinkauf", 4000, "Rechnung Lieferant", 1081m, "auf_rechnung");

            Open("ausgaben", "WirZahlen");
            Type("Anzahlung");
            // 500 of 1081 leaves 581 open on the invoice and on 2000, and takes 500 from 1020.
            Item("Rechnung Lieferant").BookAmount = 500m;
            Stamp("bank");
            Assert.True(Book(), string.Join(" | ", Messages));
            _voucher invoice = Invoice("Rechnung Lieferant");
            Assert.False(invoice.IsClosed);
            Assert.Equal(581m, invoice.OpenAmount);
            Assert.Equal(581m, Saldo(2000));
            Assert.Equal(-500m, Saldo(1020));

            // The rest is lost: Totalverlust stamps the payment on 4905.
            Type("Verlust");
            DoubleClick("Rechnung Lieferant");
            Assert.Equal(581m, Voucher.TotalAmount);
            // Checking the loss option sets the stamp account to 4905 and books the 581 rest
            // there.
            Find<RadioButton>(Form, "rbVerlust").Checked = true;
            Assert.Equal("4905", Voucher.StampAccountNumber);
            Assert.True(Book(), string.Join(" | ", Messages));
            Assert.True(Invoice("Rechnung Lieferant").IsClosed);
            // The loss voucher itself leaves nothing open.
            Assert.Equal(0m, Invoice("Verlust").OpenAmount);
            Assert.Equal(0m, Saldo(2000));
            Assert.NotEqual(0m, Saldo(4905));
        }

        [Fact]
        public void MistakesInAPaymentShowTheirMessageAndBookNothing()
        {
            Sell("Rechnung Keller", 1081m, "auf_rechnung");
            Open("einnahmen", "ZahlungsEingang");
            Type("Zahlung Keller");
            Stamp("bank");

            // More paid than open, without Skonto.
            Item("Rechnung Keller").BookAmount = 1100m;
            Assert.False(Book());
            Assert.Contains("Sie können Teilzahlungen und Überzahlungen nicht in einem Beleg kombinieren.", Messages);

            // Paid before the invoice was written.
            Item("Rechnung Keller").BookAmount = 1081m;
            // One day before today, earlier than the invoice just booked.
            Find<DateTimePicker>(Form, "dtVoucherDate").Value = DateTime.Today.AddDays(-1);
            Assert.False(Book());
            Assert.Contains("Sie können keine Zahlungen machen, bei welchen das Zahlungsdatum vor dem Rechnungsdatum liegt.", Messages);

            // Both refusals booked nothing: the invoice is still open and neither 1100 nor 1020
            // moved.
            Assert.False(Invoice("Rechnung Keller").IsClosed);
            Assert.Equal(1081m, Saldo(1100));
            Assert.Equal(0m, Saldo(1020));
        }

        [Fact]
        public void CardSettlementsAreSortedByCardAndPaid()
        {
            // A customer sale and a company purchase, both stamped by card.
            Sell("Kartenzahlung", 1081m, "kreditkarte");
            Purchase("Buro", 6500, "Papier mit Firmenkarte", 108.10m, "kreditkarte");

            // The card company pays a part now (the rest stays open).
            Open("abschluss", "KreditkartenKunden");
            var caption = Find<SortableGridColumnCaption>(Form, "sortableCaption");
            Assert.Equal("Kreditkarte", caption.Captions.Single().Text.Trim());
            // Sorting by the card caption leaves the one customer card sale listed.
            caption.ClickOnCaption(0);
            Assert.Single(Listed);
            Type("Abrechnung Karte");
            TypeAmount("Kartenzahlung", "600");
            Assert.Equal(600m, Item("Kartenzahlung").BookAmount);
            Stamp("bank");
            Assert.True(Book(), string.Join(" | ", Messages));
            // 1081 − 600 = 481 stays open on the invoice and on 1030, and 600 reaches 1020.
            Assert.Equal(481m, Invoice("Kartenzahlung").OpenAmount);
            Assert.Equal(481m, Saldo(1030));
            Assert.Equal(600m, Saldo(1020));

            Open("abschluss", "KreditkartenFirma");
            // The company-card form offers no loss option.
            Assert.False(Find<RadioButton>(Form, "rbVerlust").Visible);
            Type("Kartenrechnung");
            DoubleClick("Papier mit Firmenkarte");
            Stamp("bank");
            Assert.True(Book(), string.Join(" | ", Messages));
            Assert.True(Invoice("Papier mit Firmenkarte").IsClosed);
            Assert.Equal(0m, Saldo(2020));
            // 1020 held 600 and loses the 108.10 card bill: 491.90.
            Assert.Equal(600m - 108.10m, Saldo(1020));
        }
    }
}
