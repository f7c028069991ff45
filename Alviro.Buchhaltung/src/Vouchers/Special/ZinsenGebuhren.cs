/*
 * Form for interest and fee vouchers: it reuses the detail-less base form under the type name
 * "ZinsenGebuhren" and only sets its caption texts before the base ShowVoucher runs.
 */
using Alviro.Common;
using Alviro.Buchhaltung.Vouchers.Classes;
using Alviro.Buchhaltung.Vouchers.Salary;


namespace Alviro.Buchhaltung.Vouchers.Special
{
	public class ZinsenGebuhren : BaseVoucherFormWithoutDetails
	{
		private const string VoucherTypeName = "ZinsenGebuhren";

		public ZinsenGebuhren() : base(VoucherTypeName, null)
		{ }

		public ZinsenGebuhren(Interfaces.IVoucherItem _voucher) : base(VoucherTypeName, _voucher)
		{ }

		public override void ShowVoucher(StateVoucherDelegate loadOutgoingVoucherDelegate)
		{
			lbCaption.Text = "Zinsen und Gebühren";
			lbTableCaption.Text = "Kosten für";
			base.ShowVoucher(loadOutgoingVoucherDelegate);
		}
	}
}
