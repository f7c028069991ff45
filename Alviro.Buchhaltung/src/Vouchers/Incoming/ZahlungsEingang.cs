/*
 * Entry form for customer payments against open items, built on the open-voucher form with a fixed
 * stamp constant, label and sorter.
 */
using Alviro.Buchhaltung.Interfaces;
using Alviro.Buchhaltung.Vouchers.BaseVoucherForms;
using Alviro.Buchhaltung.Vouchers.Classes;

namespace Alviro.Buchhaltung.Vouchers.Incoming
{
    /// <summary>
    /// A customer pays open invoices (on account 1100); a loss is booked to 3905.
    /// </summary>
    public class ZahlungsEingang : BaseOpenVoucherForm
    {
        private const string VoucherTypeName = "ZahlungsEingang";

        /// <summary>
        /// Chains to the other constructor with a null voucher, so both paths pass the same stamp
        /// constant, label, sorter and flag.
        /// </summary>
        public ZahlungsEingang()
            : this((IVoucherItem)null)
        {
        }

        /// <summary>
        /// Each form instance gets its own new SortByAdresse object.
        /// </summary>
        public ZahlungsEingang(IVoucherItem _voucher)
            : base(VoucherTypeName, _voucher, Alviro.Common.Constants.StampAccountConstants.ZahlungsEingangFullLoss, "Kunde", new SortByAdresse(), false)
        {
        }

        public override void ShowVoucher(StateVoucherDelegate loadOutgoingVoucherDelegate)
        {
            // The caption is set before the base call shows the voucher.
            lbCaption.Text = "Zahlungseingang";
            base.ShowVoucher(loadOutgoingVoucherDelegate);
        }
    }
}
