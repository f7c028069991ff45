using Alviro.Buchhaltung.Vouchers.BaseVoucherForms;
using Alviro.Buchhaltung.Interfaces;

namespace Alviro.Buchhaltung.Vouchers.Incoming
{
    /// <summary>
    /// Entry form for sales (cash or on invoice); the lines are booked on the Soll side of the stamp account.
    /// </summary>
    public class UmsatzVerkauf : BaseOutgoingVoucherForm
    {
        private const string VoucherTypeName = "UmsatzVerkauf";

        public UmsatzVerkauf()
            : base(VoucherTypeName, (IVoucherItem)null)
        {
        }

        public UmsatzVerkauf(IVoucherItem _voucher)
            : base(VoucherTypeName, _voucher)
        {
        }

        public override void ShowVoucher(StateVoucherDelegate loadOutgoingVoucherDelegate)
        {
            lbCaption.Text = "Umsatz / Verkauf";
            base.ShowVoucher(loadOutgoingVoucherDelegate);
            // Set after the base call so the address box shows the customer role.
            this.voucherCustomerInfo1.personType = Common.Controls.Adresses.PersonType.Customer;
        }
    }
}
