/*
 * Company card-bill form on the open-voucher form. Unlike WirZahlen, it passes no loss account
 * (null), the role "Kreditkarte", card sorting and true. The parameterless constructor chains to
 * the voucher one, and ShowVoucher sets the caption before calling the base.
 */
using Alviro.Buchhaltung.Interfaces;
using Alviro.Buchhaltung.Vouchers.BaseVoucherForms;
using Alviro.Buchhaltung.Vouchers.Classes;

namespace Alviro.Buchhaltung.Vouchers.Special
{
    /// <summary>
    /// The company's card bill pays the purchases made with the card (accounts 2020 to 2029).
    /// </summary>
    public class KreditkartenFirma : BaseOpenVoucherForm
    {
        private const string VoucherTypeName = "KreditkartenFirma";

        public KreditkartenFirma()
            : this((IVoucherItem)null)
        {
        }

        public KreditkartenFirma(IVoucherItem _voucher)
            : base(VoucherTypeName, _voucher, null, "Kreditkarte", new SortByKreditkarten(), true)
        {
        }

        public override void ShowVoucher(StateVoucherDelegate loadOutgoingVoucherDelegate)
        {
            lbCaption.Text = "Kreditkarten Firma";
            base.ShowVoucher(loadOutgoingVoucherDelegate);
        }
    }
}
