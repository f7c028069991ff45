using Alviro.Buchhaltung.Vouchers.BaseVoucherForms;
using Alviro.Buchhaltung.Interfaces;

namespace Alviro.Buchhaltung.Vouchers.Incoming
{
    /// <summary>
    /// Entry form for the sale of fixed assets.
    /// </summary>
    public class VerkaufAnlagen : BaseOutgoingVoucherForm
    {
        private const string VoucherTypeName = "VerkaufAnlagen";

        public VerkaufAnlagen()
            : base(VoucherTypeName, (IVoucherItem)null)
        {
        }

        public VerkaufAnlagen(IVoucherItem _voucher)
            : base(VoucherTypeName, _voucher)
        {
        }

        public override void ShowVoucher(StateVoucherDelegate loadOutgoingVoucherDelegate)
        {
            lbCaption.Text = "Verkauf Anlagen";
            base.ShowVoucher(loadOutgoingVoucherDelegate);
            // Set after the base call so the address box shows the customer role.
            this.voucherCustomerInfo1.personType = Common.Controls.Adresses.PersonType.Customer;
        }
    }
}
