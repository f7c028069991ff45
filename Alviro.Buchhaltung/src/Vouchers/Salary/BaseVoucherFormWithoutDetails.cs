using System.ComponentModel;
using Alviro.Buchhaltung.Interfaces;
using Alviro.Buchhaltung.Vouchers.BaseVoucherForms;

namespace Alviro.Buchhaltung.Vouchers.Salary
{
    /// <summary>
    /// The lines form without the details part (no address, payment term or VAT): date, text, the
    /// lines with their caption, the total and the stamp.
    /// </summary>
    [DesignTimeVisible(false)]
    public class BaseVoucherFormWithoutDetails : BaseLinesVoucherForm
    {
        public BaseVoucherFormWithoutDetails(string voucherTypeName, IVoucherItem _voucher)
            : base(voucherTypeName, _voucher, false)
        {
        }
    }
}
