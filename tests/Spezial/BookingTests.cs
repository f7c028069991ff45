/*
 * Books a voucher through the booking screen for each voucher form type and each payment stamp the
 * test data gives for it, then checks the stored voucher and the account balances. The helpers
 * inherited from SpezialScreen drive one open form in a fixed order: open the type, enter the
 * text, put an amount on a line, pick a stamp, then book. The assertion messages carry the
 * collected screen Messages so a refused booking shows why. The money transfer test then fills its
 * two account lists directly and uses the F7 key to reach accounts outside the proposed ones.
 */
using System.Linq;
using System.Windows.Forms;
using DataAccess;
using DataAccess.Buchhaltung.Buchen;
using Xunit;

namespace Alviro.Tests.Spezial
{
    /// <summary>
    /// Booking a voucher of each form type with each of its stamps: a voucher is stored on the stamp
    /// account and the balances of the line's account and of the stamp account change.
    /// </summary>
    public class BookingTests : SpezialScreen
    {
        [Theory]
        [InlineData("ausgaben", "WarenEinkauf", 4000, "kasse bank post auf_rechnung kreditkarte andere")]
        [InlineData("ausgaben", "Miete", 6000, "kasse bank post auf_rechnung kreditkarte andere")]
        [InlineData("ausgaben", "Unterhalt", 6100, "kasse bank post auf_rechnung kreditkarte andere")]
        [InlineData("ausgaben", "Werbung", 6600, "kasse bank post auf_rechnung kreditkarte andere")]
        [InlineData("ausgaben", "GutschriftKunde", 3000, "kasse bank post auf_rechnung andere")]
        [InlineData("ausgaben", "Buro", 6500, "kasse bank post auf_rechnung kreditkarte andere")]
        [InlineData("ausgaben", "Anschaffung", 1510, "kasse bank post auf_rechnung kreditkarte andere")]
        [InlineData("ausgaben", "UbrigerAufwand", 6700, "kasse bank post auf_rechnung kreditkarte andere")]
        [InlineData("mitarbeiter", "Fremdarbeiten", 4400, "kasse bank post auf_rechnung kreditkarte andere")]
        [InlineData("abschluss", "ZinsenGebuhren", 6900, "kasse bank post kreditkarte andere")]
        [InlineData("mitarbeiter", "PrivatEntnahme", 1000, "")]
        [InlineData("abschluss", "Abschreibungen", 1510, "")]
        [InlineData("abschluss", "SteuerkontenAusbuchen", 2200, "")]
        public void EachStampBooksTheVoucherAndMovesTheBalances(string group, string voucherType, int account, string stamps)
        {
            // Each word of stamps is one run; an empty string still gives one run with stamp ""
            // (Split(' ') on "" returns one empty element), so types without a stamp list are
            // booked once without picking a stamp.
            foreach (string stamp in stamps.Split(' '))
            {
                Open(group, voucherType);
                Type(voucherType + " " + stamp);
                Amount(account, 100m);
                // Without a chosen stamp the test takes whatever stamp account the form already
                // holds for the type.
                if (stamp != "")
                    Stamp(stamp, 1060);
                string stampAccount = Voucher.StampAccountNumber;
                // Both balances are read after the stamp is set, because the stamp account number
                // is only known then, and before booking so the change can be seen.
                decimal lineBefore = Saldo(account), stampBefore = Saldo(int.Parse(stampAccount));

                Assert.True(Book(), string.Join(" | ", Messages));

                // Only inequality is checked, so the test holds whichever side, debit or credit,
                // the line and the stamp account are booked on.
                Assert.NotEqual(lineBefore, Saldo(account));
                Assert.NotEqual(stampBefore, Saldo(int.Parse(stampAccount)));
                // Each run books one voucher, so the newest one in the list is the one just
                // booked.
                _voucher booked = Vouchers().Last();
                Assert.Equal(voucherType + " " + stamp, booked.Text);
                int stampID = KontoplanSrv.GetAccountByNum(stampAccount).AccountID;
                // The stamp account may stand on either side of the voucher, depending on the
                // type.
                Assert.True(booked.AccountSollID == stampID || booked.AccountHabenID == stampID);
                // An invoice and a credit card voucher stay open for their payment.
                if (stamp == "auf_rechnung" || stamp == "kreditkarte")
                    Assert.False(booked.IsClosed);
                // The screen goes on with an empty voucher of the same type.
                Assert.Equal(voucherType, Form.GetType().Name);
                Assert.False(Voucher.IsBooked);
            }
        }

        [Fact]
        public void GeldtransferMovesTheAmountFromOneMoneyAccountToTheOther()
        {
            Open("abschluss", "Geldtransfer");
            Type("Bargeldbezug");
            // lbHaben is the account the money leaves and lbSoll the one it reaches; items are
            // matched on their account name.
            var from = Find<ListBox>(Form, "lbHaben");
            var to = Find<ListBox>(Form, "lbSoll");
            from.SelectedItem = from.Items.Cast<IBooking>().First(b => b.AccountName.Contains("Bank"));
            to.SelectedItem = to.Items.Cast<IBooking>().First(b => b.AccountName.Contains("Kasse"));
            Find<TextBox>(Form, "tbTotalAmount").Text = "250.00";
            // Picking the source account sets the stamp account, here "1020", before anything is
            // booked.
            Assert.Equal("1020", Voucher.StampAccountNumber);

            Assert.True(Book(), string.Join(" | ", Messages));

            // The amount of 250 arrives on 1000 as +250 and leaves 1020 as -250.
            Assert.Equal(250m, Saldo(1000));
            Assert.Equal(-250m, Saldo(1020));

            // Under "Alle Konten" (F7) both lists hold every account of the chart.
            Type("Darlehen in Wertschriften");
            // The lists are looked up again for the empty voucher the screen opened after the
            // booking.
            from = Find<ListBox>(Form, "lbHaben");
            to = Find<ListBox>(Form, "lbSoll");
            Assert.DoesNotContain(from.Items.Cast<IBooking>(), b => b.AccountName == "Darlehen");
            // HandlePressedKey is non-public, so F7 is sent through reflection, as a key press on
            // the form would send it.
            typeof(Alviro.Buchhaltung.Vouchers.BaseVoucherForm).GetMethod("HandlePressedKey", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
                .Invoke(Form, new object[] { Keys.F7 });
            // Single also checks that the full list holds exactly one entry with each name.
            from.SelectedItem = from.Items.Cast<IBooking>().Single(b => b.AccountName == "Darlehen");
            to.SelectedItem = to.Items.Cast<IBooking>().Single(b => b.AccountName == "Wertschriften");
            Find<TextBox>(Form, "tbTotalAmount").Text = "1000.00";
            Assert.True(Book(), string.Join(" | ", Messages));
            Assert.Equal(1000m, Saldo(1060));
            Assert.Equal(1000m, Saldo(2400));
        }
    }
}
