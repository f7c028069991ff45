/*
 * VAT-payment form on the details-less lines form. ShowVoucher sets the caption and labels the
 * lines table "MWST-Zahlung", then the base shows the voucher. Both constructors pass the same
 * type name.
 */
using Alviro.Buchhaltung.Vouchers.Salary;
using Alviro.Buchhaltung.Interfaces;

namespace Alviro.Buchhaltung.Vouchers.Special
{
    /// <summary>
    /// Entry form for VAT paid to the tax office.
    /// </summary>
    public class Umsatzsteuer : BaseVoucherFormWithoutDetails
    {
        private const string VoucherTypeName = "Umsatzsteuer";

        public Umsatzsteuer()
            : base(VoucherTypeName, (IVoucherItem)null)
        {
        }

        public Umsatzsteuer(IVoucherItem _voucher)
            : base(VoucherTypeName, _voucher)
        {
        }

        public override void ShowVoucher(StateVoucherDelegate loadOutgoingVoucherDelegate)
        {
            lbCaption.Text = "Umsatzsteuer";
            lbTableCaption.Text = "MWST-Zahlung";
            base.ShowVoucher(loadOutgoingVoucherDelegate);
        }
    }
}
