/*
 * Own-use form on the details-less lines form. ShowVoucher sets the caption and points the stamp
 * at the private stamp account before the base shows the voucher.
 */
using Alviro.Buchhaltung.Interfaces;

namespace Alviro.Buchhaltung.Vouchers.Salary
{
    /// <summary>
    /// Entry form for goods taken for own use.
    /// </summary>
    public class Eigenverbrauch : BaseVoucherFormWithoutDetails
    {
        private const string VoucherTypeName = "Eigenverbrauch";

        public Eigenverbrauch()
            : base(VoucherTypeName, (IVoucherItem)null)
        {
        }

        public Eigenverbrauch(IVoucherItem _voucher)
            : base(VoucherTypeName, _voucher)
        {
        }

        public override void ShowVoucher(StateVoucherDelegate loadOutgoingVoucherDelegate)
        {
            lbCaption.Text = "Eigenverbrauch";
            // Switched before base.ShowVoucher runs, so the voucher is shown with the private
            // stamp account already in place; keep this call ahead of the base call.
            ChangeStamp(Alviro.Common.Constants.StampAccountConstants.PrivatkontoStampAccount);
            base.ShowVoucher(loadOutgoingVoucherDelegate);
        }
    }
}
