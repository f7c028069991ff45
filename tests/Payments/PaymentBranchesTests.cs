using Alviro.Common.Enums;
using Alviro.Tests.Vouchers;
using DataAccess;
using Xunit;

namespace Alviro.Tests.Payments
{
    /// <summary>
    /// The payment branches the booking tests leave out: paying suppliers under the received VAT
    /// method (in part, then the rest as a loss) and a customer paying more than his invoice.
    /// </summary>
    public class PaymentBranchesTests : VoucherCompany
    {
        [Fact]
        public void UnderTheReceivedMethodTheInputVatIsClaimedWhenPaid()
        {
            global.CurrentCompany.CompanyMWSTType = COMPANY_MWSTTYPE.vereinnahmt;
            try
            {
                var purchase = NewVoucher("WarenEinkauf");
                Line(purchase, "4000", 1081m);
                int invoice = Book(purchase, "2000");
                AssertRows(invoice, "S 4000 1000.00", "S 11709 81.00", "H 2000 1081.00");

                // The input VAT waits on 11709 until the invoice is paid; each payment moves its share
                // to 11701, a loss drops it with the net amount.
                int part = Pay("WirZahlen", invoice, 540.50m, "1020");
                AssertRows(part, "H 1020 540.50", "S 2000 540.50", "H 11709 40.50", "S 11701 40.50");
                Assert.Equal(540.50m, Voucher(invoice).OpenAmount);

                int loss = Pay("WirZahlen", invoice, 540.50m, "4905");
                AssertRows(loss, "H 4905 500.00", "H 11709 40.50", "S 2000 540.50");
                Assert.True(Voucher(invoice).IsClosed);
                Assert.Equal(0m, Saldo("2000"));
                Assert.Equal(0m, Saldo("11709"));
                Assert.Equal(40.50m, Saldo("11701"));
                Assert.Empty(messages);
            }
            finally
            {
                global.CurrentCompany.CompanyMWSTType = COMPANY_MWSTTYPE.soll;
            }
        }

        [Fact]
        public void AnOverpaymentWithSkontoClosesTheInvoice()
        {
            int invoice = Invoice(1081m);
            // Paid 10.81 too much: with Skonto the surplus is revenue (3900, net of its VAT).
            int over = Pay("ZahlungsEingang", invoice, 1091.81m, "1020", true);
            AssertRows(over, "S 1020 1091.81", "H 1100 1081.00", "H 3900 10.00", "H 2200 0.81");
            Assert.True(Voucher(invoice).IsClosed);
            Assert.Equal(0m, Saldo("1100"));
        }
    }
}
