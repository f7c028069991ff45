/*
 * Specialises the outgoing voucher base form for one voucher type, using one fixed name both as
 * the base-form argument and as the visible caption.
 */
using System.Windows.Forms;
using Alviro.Buchhaltung.Interfaces;
using Alviro.Buchhaltung.Vouchers.BaseVoucherForms;

namespace Alviro.Buchhaltung.Vouchers.Salary
{
    public class Fremdarbeiten : BaseOutgoingVoucherForm
    {
        #region Konstruktor, init


        #region Variable
        private const string VoucherTypeName = "Fremdarbeiten";

        /// <summary>
        /// Passes null as the voucher, so this form starts without an existing voucher item.
        /// </summary>
        public Fremdarbeiten()
            : base(VoucherTypeName, null)
        {
        }
        public Fremdarbeiten(IVoucherItem _voucher)
            : base(VoucherTypeName, _voucher)
        {
        }

        public override void ShowVoucher(StateVoucherDelegate loadOutgoingVoucherDelegate)
        {
            // The caption is set before the base display runs.
            lbCaption.Text = VoucherTypeName;

            base.ShowVoucher(loadOutgoingVoucherDelegate);
        }
        #endregion

        #endregion
    }
}
