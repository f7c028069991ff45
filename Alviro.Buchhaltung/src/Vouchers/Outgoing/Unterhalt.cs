/*
 * Provides the Unterhalt outgoing-voucher form. The same constant names the type for the base form
 * and supplies the caption text that ShowVoucher sets before handing over to the base.
 */
using System.Windows.Forms;

using Alviro.Buchhaltung.Vouchers.BaseVoucherForms;


namespace Alviro.Buchhaltung.Vouchers.Outgoing
{
	public class Unterhalt
		: BaseOutgoingVoucherForm
	{
		private const string VoucherTypeName = "Unterhalt";

		public Unterhalt()
            : base(VoucherTypeName)
        {
		}

        /// <summary>
        /// This overload also passes an existing voucher item to the base form.
        /// </summary>
        public Unterhalt(Interfaces.IVoucherItem _voucher)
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
