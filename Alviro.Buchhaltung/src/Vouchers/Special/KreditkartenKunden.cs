/*
 * Customer card-settlement form. It gives the base the same arguments as KreditkartenFirma except
 * the type name: no loss account, the role "Kreditkarte", card sorting and true. Both constructors
 * end in the voucher one, and ShowVoucher sets the caption, then calls the base.
 */
using Alviro.Buchhaltung.Interfaces;
using Alviro.Buchhaltung.Vouchers.BaseVoucherForms;
using Alviro.Buchhaltung.Vouchers.Classes;

namespace Alviro.Buchhaltung.Vouchers.Special
{
    /// <summary>
    /// The card company settles the customers' card payments (accounts 1030 to 1039).
    /// </summary>
    public class KreditkartenKunden : BaseOpenVoucherForm
    {
        private const string VoucherTypeName = "KreditkartenKunden";

        public KreditkartenKunden()
            : this((IVoucherItem)null)
        {
        }

        public KreditkartenKunden(IVoucherItem _voucher)
            : base(VoucherTypeName, _voucher, null, "Kreditkarte", new SortByKreditkarten(), true)
        {
        }

        public override void ShowVoucher(StateVoucherDelegate loadOutgoingVoucherDelegate)
        {
            lbCaption.Text = "Kreditkarten Kunden";
            base.ShowVoucher(loadOutgoingVoucherDelegate);
        }
    }
}
