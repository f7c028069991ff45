using Alviro.Buchhaltung.Vouchers.BaseVoucherForms;
using Alviro.Buchhaltung.Interfaces;

namespace Alviro.Buchhaltung.Vouchers.Outgoing
{
    /// <summary>
    /// Entry form for services bought abroad; the acquisition tax is owed and claimed back.
    /// </summary>
    public class ImportDienste : BaseOutgoingVoucherForm
    {
        private const string VoucherTypeName = "ImportDienste";

        public ImportDienste()
            : base(VoucherTypeName, (IVoucherItem)null)
        {
        }

        public ImportDienste(IVoucherItem _voucher)
            : base(VoucherTypeName, _voucher)
        {
        }

        public override void ShowVoucher(StateVoucherDelegate loadOutgoingVoucherDelegate)
        {
            lbCaption.Text = "Import Dienste";
            base.ShowVoucher(loadOutgoingVoucherDelegate);
        }
    }
}
