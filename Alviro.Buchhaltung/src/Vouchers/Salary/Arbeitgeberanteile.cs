/*
 * Employer-contribution form on the details-less lines form. Besides the caption, ShowVoucher
 * switches the stamp to the employer-contribution stamp account before the base shows the voucher.
 */
using Alviro.Buchhaltung.Interfaces;

namespace Alviro.Buchhaltung.Vouchers.Salary
{
    /// <summary>
    /// Entry form for the employer's contributions to the social insurances.
    /// </summary>
    public class Arbeitgeberanteile : BaseVoucherFormWithoutDetails
    {
        private const string VoucherTypeName = "Arbeitgeberanteile";

        public Arbeitgeberanteile()
            : base(VoucherTypeName, (IVoucherItem)null)
        {
        }

        public Arbeitgeberanteile(IVoucherItem _voucher)
            : base(VoucherTypeName, _voucher)
        {
        }

        public override void ShowVoucher(StateVoucherDelegate loadOutgoingVoucherDelegate)
        {
            lbCaption.Text = "Arbeitgeberanteile";
            // Runs before base.ShowVoucher, so the stamp account is already switched when the base
            // displays the voucher; moving it after the base call changes that order.
            ChangeStamp(Alviro.Common.Constants.StampAccountConstants.ArbeitgeberanteileStampAccount);
            base.ShowVoucher(loadOutgoingVoucherDelegate);
        }
    }
}
