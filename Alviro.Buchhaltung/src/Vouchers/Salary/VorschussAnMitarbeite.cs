/*
 * Employee-advance form on the details-less lines form. ShowVoucher only sets the caption and
 * leaves the stamp and table caption to the base, which it then calls. Both constructors pass the
 * same type name.
 */
using Alviro.Buchhaltung.Interfaces;

namespace Alviro.Buchhaltung.Vouchers.Salary
{
    /// <summary>
    /// Entry form for advances paid to employees.
    /// </summary>
    public class VorschussAnMitarbeite : BaseVoucherFormWithoutDetails
    {
        private const string VoucherTypeName = "VorschussAnMitarbeite";

        public VorschussAnMitarbeite()
            : base(VoucherTypeName, (IVoucherItem)null)
        {
        }

        public VorschussAnMitarbeite(IVoucherItem _voucher)
            : base(VoucherTypeName, _voucher)
        {
        }

        public override void ShowVoucher(StateVoucherDelegate loadOutgoingVoucherDelegate)
        {
            lbCaption.Text = "Vorschuss an Mitarbeiter";
            base.ShowVoucher(loadOutgoingVoucherDelegate);
        }
    }
}
