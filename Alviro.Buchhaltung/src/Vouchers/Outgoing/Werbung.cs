/*
 * Provides the Werbung outgoing-voucher form. Its constant serves as both the base form's type
 * name and the caption that ShowVoucher sets before the base shows the voucher.
 */
using System.ComponentModel;
using System.Windows.Forms;

using Alviro.Buchhaltung.Vouchers.BaseVoucherForms;


namespace Alviro.Buchhaltung.Vouchers.Outgoing
{
    /// <summary>
    /// DesignTimeVisible(false) keeps this component out of the designer toolbox.
    /// </summary>
    [DesignTimeVisible(false)]
    public class Werbung
		: BaseOutgoingVoucherForm
	{
		private const string VoucherTypeName = "Werbung";

		public Werbung()
            : base(VoucherTypeName)
        {
		}

        public Werbung(Interfaces.IVoucherItem _voucher)
            : base(VoucherTypeName, _voucher)
        {
		}

		public override void ShowVoucher(StateVoucherDelegate loadOutgoingVoucherDelegate)
        {
            lbCaption.Text = VoucherTypeName;
            base.ShowVoucher(loadOutgoingVoucherDelegate);
        }
    }
}
