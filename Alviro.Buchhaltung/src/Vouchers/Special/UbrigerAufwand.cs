/*
 * Shows an outgoing-voucher form headed "Übriger Aufwand"; ShowVoucher sets that heading, then
 * hands display to the base form.
 */
using Alviro.Buchhaltung.Interfaces;
using Alviro.Buchhaltung.Vouchers.BaseVoucherForms;

using DataAccess;


namespace Alviro.Buchhaltung.Vouchers.Special
{
    public class UbrigerAufwand : BaseOutgoingVoucherForm
    {
        private const string VoucherTypeName = "UbrigerAufwand";

        public UbrigerAufwand()
            : base(UbrigerAufwand.VoucherTypeName, (IVoucherItem)null)
        {
        }

        public UbrigerAufwand(IVoucherItem _voucher)
            : base(UbrigerAufwand.VoucherTypeName, _voucher)
        {
        }

        public override void ShowVoucher(StateVoucherDelegate loadOutgoingVoucherDelegate)
        {
            // The caption is set before the base call, so any value the base assigns to it
            // replaces this one.
            lbCaption.Text = "Übriger Aufwand";
            base.ShowVoucher(loadOutgoingVoucherDelegate);
        }

    }
}
