/*
 * Entry form for supplier credit notes, built on the outgoing voucher form with its own type name
 * and caption.
 */
using Alviro.Buchhaltung.Vouchers.BaseVoucherForms;
using Alviro.Buchhaltung.Interfaces;

namespace Alviro.Buchhaltung.Vouchers.Incoming
{
    /// <summary>
    /// Entry form for credit notes received from suppliers.
    /// </summary>
    public class GutschriftLieferant : BaseOutgoingVoucherForm
    {
        /// <summary>
        /// Both constructors pass this name to the base, so either path selects the same voucher
        /// type.
        /// </summary>
        private const string VoucherTypeName = "GutschriftLieferant";

        public GutschriftLieferant()
            : base(VoucherTypeName, (IVoucherItem)null)
        {
        }

        public GutschriftLieferant(IVoucherItem _voucher)
            : base(VoucherTypeName, _voucher)
        {
        }

        public override void ShowVoucher(StateVoucherDelegate loadOutgoingVoucherDelegate)
        {
            // The caption is set before the base call; unlike the customer forms, this one does
            // not change the address box's person type afterwards.
            lbCaption.Text = "Gutschriften Lieferanten";
            base.ShowVoucher(loadOutgoingVoucherDelegate);
        }
    }
}
