using Alviro.Buchhaltung.Vouchers.BaseVoucherForms;
using Alviro.Buchhaltung.Interfaces;

namespace Alviro.Buchhaltung.Vouchers.Outgoing
{
    /// <summary>
    /// Entry form for imported goods: the import VAT paid to customs and the goods' costs.
    /// </summary>
    public class ImportWaren : BaseOutgoingVoucherForm
    {
        private const string VoucherTypeName = "ImportWaren";

        public ImportWaren()
            : base(VoucherTypeName, (IVoucherItem)null)
        {
        }

        public ImportWaren(IVoucherItem _voucher)
            : base(VoucherTypeName, _voucher)
        {
        }

        public override void ShowVoucher(StateVoucherDelegate loadOutgoingVoucherDelegate)
        {
            lbCaption.Text = "Import Waren";
            base.ShowVoucher(loadOutgoingVoucherDelegate);
        }
    }
}
