using Alviro.Buchhaltung.Vouchers.BaseVoucherForms;
using Alviro.Buchhaltung.Interfaces;

namespace Alviro.Buchhaltung.Vouchers.Incoming
{
    /// <summary>
    /// Entry form for export sales, booked without VAT.
    /// </summary>
    public class Export : BaseOutgoingVoucherForm
    {
        private const string VoucherTypeName = "Export";

        public Export()
            : base(VoucherTypeName, (IVoucherItem)null)
        {
        }

        public Export(IVoucherItem _voucher)
            : base(VoucherTypeName, _voucher)
        {
        }

        public override void ShowVoucher(StateVoucherDelegate loadOutgoingVoucherDelegate)
        {
            lbCaption.Text = "Export";
            base.ShowVoucher(loadOutgoingVoucherDelegate);
            // Set after the base call so the address box shows the customer role.
            this.voucherCustomerInfo1.personType = Common.Controls.Adresses.PersonType.Customer;
        }
    }
}
