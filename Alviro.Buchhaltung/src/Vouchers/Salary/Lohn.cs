/*
 * Salary form on the details-less lines form. ShowVoucher labels the form "Lohn" and the lines
 * table "Bruttolohn / Abzüge" before the base shows the voucher. Both constructors give the base
 * this type name.
 */
using Alviro.Buchhaltung.Interfaces;

namespace Alviro.Buchhaltung.Vouchers.Salary
{
    /// <summary>
    /// Entry form for salary payments: the gross salary less the deductions.
    /// </summary>
    public class Lohn : BaseVoucherFormWithoutDetails
    {
        private const string VoucherTypeName = "Lohn";

        public Lohn()
            : base(VoucherTypeName, (IVoucherItem)null)
        {
        }

        public Lohn(IVoucherItem _voucher)
            : base(VoucherTypeName, _voucher)
        {
        }

        public override void ShowVoucher(StateVoucherDelegate loadOutgoingVoucherDelegate)
        {
            lbCaption.Text = "Lohn";
            lbTableCaption.Text = "Bruttolohn / Abzüge";
            base.ShowVoucher(loadOutgoingVoucherDelegate);
        }
    }
}
