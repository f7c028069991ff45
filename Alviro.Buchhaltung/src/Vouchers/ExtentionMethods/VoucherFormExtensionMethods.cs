using System.Windows.Forms;

namespace Alviro.Buchhaltung.Vouchers.ExtentionMethods
{
    static class VoucherFormExtensionMethods
    {
        /// <summary>
        /// The voucher form as the control placed on the booking screen (every form is a
        /// UserControl).
        /// </summary>
        public static UserControl ToUserControl(this Alviro.Interfaces.IVoucherForm form)
        {
            return (UserControl)form;
        }
    }
}
