/*
 * Outgoing voucher form for customer credit notes. It presets "1100" as the default stamp and
 * labels the customer block as recipient.
 */
using Alviro.Buchhaltung.Vouchers.Incoming;

namespace Alviro.Buchhaltung.Vouchers.Outgoing
{
	/// <summary>
	/// Zusammenfassung für GutschriftKunde.
	/// </summary>
	public class GutschriftKunde : Vouchers.BaseVoucherForms.BaseOutgoingVoucherForm
	{
		private const string VoucherTypeName = "GutschriftKunde";
		
		public GutschriftKunde()
			: base(VoucherTypeName, null)
		{
		}

		public GutschriftKunde(Interfaces.IVoucherItem _voucher)
			: base(VoucherTypeName, _voucher)
		{
		}
		
		public override void ShowVoucher(StateVoucherDelegate loadOutgoingVoucherDelegate)
		{
			// The stamp default and caption are set before the base call, and the base receives
			// null rather than the given delegate.
			this.SetDefaultStamp("1100");
			this.lbCaption.Text = "Gutschriften Kunden";
			base.ShowVoucher(null);
			// The person type is set only after the base form has shown the voucher.
			this.voucherCustomerInfo1.personType = Common.Controls.Adresses.PersonType.Empfaenger;
		}
	}
}
