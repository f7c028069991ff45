/*
 * Interest-income form built on the details-less lines form. ShowVoucher sets both captions, then
 * lets the base show the voucher.
 */
using Alviro.Buchhaltung.Vouchers.Salary;
using Alviro.Buchhaltung.Interfaces;

namespace Alviro.Buchhaltung.Vouchers.Incoming
{
    /// <summary>
    /// Entry form for interest income: the gross interest less the withholding tax.
    /// </summary>
    public class Zinsertrag : BaseVoucherFormWithoutDetails
    {
        /// <summary>
        /// Both constructors hand this to the base as the voucher type name, so every instance is
        /// of the same type.
        /// </summary>
        private const string VoucherTypeName = "Zinsertrag";

        public Zinsertrag()
            : base(VoucherTypeName, (IVoucherItem)null)
        {
        }

        public Zinsertrag(IVoucherItem _voucher)
            : base(VoucherTypeName, _voucher)
        {
        }

        public override void ShowVoucher(StateVoucherDelegate loadOutgoingVoucherDelegate)
        {
            lbCaption.Text = "Zinsertrag";
            lbTableCaption.Text = "Zinsertrag / Verrechnungssteuer";
            base.ShowVoucher(loadOutgoingVoucherDelegate);
        }
    }
}
