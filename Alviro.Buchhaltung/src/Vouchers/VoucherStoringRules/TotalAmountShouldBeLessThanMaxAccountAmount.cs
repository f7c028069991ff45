/*
 * Storing rule that passes only when the amount is below 99999999.9999. For example, 99999999.99
 * passes, while 100000000 fails with the limit message.
 */
namespace Alviro.Buchhaltung.Vouchers.VoucherStoringRules
{
    public class TotalAmountShouldBeLessThanMaxAccountAmount : IVoucherStoringRule
    {
        private decimal amount = 0.0m;

        public TotalAmountShouldBeLessThanMaxAccountAmount( decimal _amount )
        {
            amount = _amount;
        }

        public string ErrorMessage { get { return "Beträge dürfen nicht über 99'999'999.99 liegen."; } }

        public bool Check( )
        {
            return amount < 99999999.9999M;
        }
    }
}
