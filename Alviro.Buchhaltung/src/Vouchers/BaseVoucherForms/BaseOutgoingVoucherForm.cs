using System.ComponentModel;
using Alviro.Buchhaltung.Interfaces;

namespace Alviro.Buchhaltung.Vouchers.BaseVoucherForms
{
    /// <summary>
    /// The entry form of the outgoing voucher types (Miete, Buro, Werbung, ...): the lines form with
    /// the address box, the payment term and the VAT.
    /// </summary>
    [DesignTimeVisible(false)]
    public class BaseOutgoingVoucherForm : BaseLinesVoucherForm, IOutgoingVoucherForm
    {
        public BaseOutgoingVoucherForm(string voucherTypeName, IVoucherItem _voucher = null)
            : base(voucherTypeName, _voucher, true)
        {
        }
    }
}
