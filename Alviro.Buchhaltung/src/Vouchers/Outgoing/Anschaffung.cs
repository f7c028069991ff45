/*
 * Outgoing voucher form for the "Anschaffung" voucher type. The base form holds the behaviour, and
 * this class only fixes the type name and caption.
 */
namespace Alviro.Buchhaltung.Vouchers.Outgoing
{
	/// <summary>
	/// Zusammenfassung für Anschaffung.
	/// </summary>
	public class Anschaffung : Vouchers.BaseVoucherForms.BaseOutgoingVoucherForm
	{
		private const string VoucherTypeName = "Anschaffung";
		
		public Anschaffung()
			: base(VoucherTypeName, null)
		{
		}

		public Anschaffung(Interfaces.IVoucherItem _voucher)
			: base(VoucherTypeName, _voucher)
		{
		}
		
		public override void ShowVoucher(StateVoucherDelegate loadOutgoingVoucherDelegate)
		{
			// The caption is set before handing over to the base form.
			this.lbCaption.Text = "Anschaffungen";
			base.ShowVoucher(loadOutgoingVoucherDelegate);
		}
	}
}
