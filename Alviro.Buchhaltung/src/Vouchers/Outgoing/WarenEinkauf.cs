/*
 * Provides the Wareneinkauf outgoing-voucher form, hidden from the designer. The constructors pass
 * one type name to the base form, and ShowVoucher sets a separately written caption before
 * delegating to the base.
 */
using System.ComponentModel;
using System.Windows.Forms;

using Alviro.Buchhaltung.Vouchers.BaseVoucherForms;


namespace Alviro.Buchhaltung.Vouchers.Outgoing
{
    [DesignTimeVisible(false)]
    public class WarenEinkauf
        : BaseOutgoingVoucherForm
    {
        private const string VoucherTypeName = "WarenEinkauf";

        public WarenEinkauf()
            : base(VoucherTypeName)
        {
		}

        public WarenEinkauf(Interfaces.IVoucherItem _voucher)
            : base(VoucherTypeName, _voucher)
        {
		}

        public override void ShowVoucher(StateVoucherDelegate loadOutgoingVoucherDelegate)
        {
            // This caption is a literal rather than VoucherTypeName, so it differs in casing from
            // the type name given to the base.
            lbCaption.Text = "Wareneinkauf";
            base.ShowVoucher(loadOutgoingVoucherDelegate);
        }
	}
}
