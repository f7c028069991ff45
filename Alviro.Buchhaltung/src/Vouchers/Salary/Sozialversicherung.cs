/*
 * Social-insurance payment form on the details-less lines form. Unlike the employer-contribution
 * form, it changes no stamp account; ShowVoucher only sets the caption before the base shows the
 * voucher.
 */
using Alviro.Buchhaltung.Interfaces;

namespace Alviro.Buchhaltung.Vouchers.Salary
{
    /// <summary>
    /// Entry form for payments to the social insurances.
    /// </summary>
    public class Sozialversicherung : BaseVoucherFormWithoutDetails
    {
        private const string VoucherTypeName = "Sozialversicherung";

        public Sozialversicherung()
            : base(VoucherTypeName, (IVoucherItem)null)
        {
        }

        public Sozialversicherung(IVoucherItem _voucher)
            : base(VoucherTypeName, _voucher)
        {
        }

        public override void ShowVoucher(StateVoucherDelegate loadOutgoingVoucherDelegate)
        {
            lbCaption.Text = "Sozialversicherung";
            base.ShowVoucher(loadOutgoingVoucherDelegate);
        }
    }
}
