/*
 * Supplier-payment form on the open-voucher form. The base gets the type name, loss account
 * "4905", the role "Lieferant", sorting by address and false. ShowVoucher sets the caption and
 * then calls the base.
 */
using Alviro.Buchhaltung.Interfaces;
using Alviro.Buchhaltung.Vouchers.BaseVoucherForms;
using Alviro.Buchhaltung.Vouchers.Classes;

namespace Alviro.Buchhaltung.Vouchers.Outgoing
{
    /// <summary>
    /// We pay open supplier invoices (on account 2000); a loss is booked to 4905.
    /// </summary>
    public class WirZahlen : BaseOpenVoucherForm
    {
        private const string VoucherTypeName = "WirZahlen";

        /// <summary>
        /// Chains to the voucher constructor, so both paths give the base identical arguments.
        /// </summary>
        public WirZahlen()
            : this((IVoucherItem)null)
        {
        }

        public WirZahlen(IVoucherItem _voucher)
            : base(VoucherTypeName, _voucher, "4905", "Lieferant", new SortByAdresse(), false)
        {
        }

        public override void ShowVoucher(StateVoucherDelegate loadOutgoingVoucherDelegate)
        {
            lbCaption.Text = "Wir zahlen";
            base.ShowVoucher(loadOutgoingVoucherDelegate);
        }
    }
}
