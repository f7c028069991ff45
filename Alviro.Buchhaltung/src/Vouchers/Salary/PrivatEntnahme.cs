/*
 * Voucher form for private withdrawals, where a negative amount counts as a deposit; it sets its
 * own captions and stamp, then hands display to the base form.
 */
using Alviro.Buchhaltung.Interfaces;
using Alviro.Common;

namespace Alviro.Buchhaltung.Vouchers.Salary
{
	public class PrivatEntnahme : BaseVoucherFormWithoutDetails
	{
		private const string VoucherTypeName = "PrivatEntnahme";

		/// <summary>
		/// The null is typed as IVoucherItem so the call binds to the base constructor that takes a
		/// voucher item; this form starts without one.
		/// </summary>
		public PrivatEntnahme() : base(VoucherTypeName, (IVoucherItem)null)
		{
		}

        public PrivatEntnahme(IVoucherItem _voucher)
            : base(VoucherTypeName, _voucher)
        { 
        }

        public override void ShowVoucher(StateVoucherDelegate loadOutgoingVoucherDelegate)
        {
			lbCaption.Text = "Privatentnahme / Einlage (= Minusbetrag)";
			lbTableCaption.Text = "Privatentnahme von";

			ChangeStamp("2850");

            base.ShowVoucher(loadOutgoingVoucherDelegate);
        }
	}
}
