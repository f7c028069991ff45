/*
 * Outgoing voucher form for the "Buro" voucher type, hidden from the designer. Both constructors
 * pass that type name to the base form, and the second also passes an existing voucher item.
 */
namespace Alviro.Buchhaltung.Vouchers.Outgoing
{
	/// <summary>
	/// Zusammenfassung für Buro.
	/// </summary>
	/// <seealso cref="Alviro.Buchhaltung.Vouchers.BaseVoucherForms.BaseOutgoingVoucherForm" />
	[System.ComponentModel.DesignTimeVisible(false)]
	public class Buro : Vouchers.BaseVoucherForms.BaseOutgoingVoucherForm
	{
		private const string VoucherTypeName = "Buro";
		
		public Buro()
			: base(VoucherTypeName, null)
		{
		}

		public Buro(Interfaces.IVoucherItem _voucher)
			: base(VoucherTypeName, _voucher)
		{
		}
		
		public override void ShowVoucher(StateVoucherDelegate loadOutgoingVoucherDelegate)
		{
			// The caption uses the umlaut spelling, while the type name given to the base stays
			// "Buro".
			this.lbCaption.Text = "Büro";
			base.ShowVoucher(loadOutgoingVoucherDelegate);
		}
	}
}
