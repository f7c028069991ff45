/*
 * Provides the Miete outgoing-voucher form. Both constructors pass one type name to the base form.
 * ShowVoucher writes that name into the caption before the base display logic runs.
 */
using System.Windows.Forms;

using Alviro.Buchhaltung.Vouchers.BaseVoucherForms;

namespace Alviro.Buchhaltung.Vouchers.Outgoing
{
    public class Miete
        : BaseOutgoingVoucherForm
    {
        private const string VoucherTypeName = "Miete";

        public Miete()
            : base(VoucherTypeName)
        {
		}

        public Miete(Interfaces.IVoucherItem _voucher)
            : base(VoucherTypeName, _voucher)
        {
		}

        public override void ShowVoucher(StateVoucherDelegate loadOutgoingVoucherDelegate)
        {
            // The caption is set before the base call, so it is already in place while the base
            // shows the voucher.
            lbCaption.Text = VoucherTypeName;
            base.ShowVoucher(loadOutgoingVoucherDelegate);
        }
    }
}
