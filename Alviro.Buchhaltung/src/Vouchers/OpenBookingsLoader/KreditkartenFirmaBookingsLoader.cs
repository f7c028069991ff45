using System.ComponentModel;
using System.Linq;

using Alviro.Buchhaltung.Interfaces;
using Alviro.Common.Constants;

using DataAccess;
using DataAccess.Buchhaltung.Buchen;
using DataAccess.Buchhaltung.Buchen.Bookings;

namespace Alviro.Buchhaltung.Vouchers.OpenBookingsLoader
{
	/// <summary>
	/// Collects the open purchases paid with the company's credit card: vouchers whose credit
	/// (Haben) account is a card account (2020 to 2029), to be paid to the card company.
	/// </summary>
	internal class KreditkartenFirmaBookingsLoader : IOpenBookingsLoader
	{
		#region IOpenBookingsLoader Members

		public System.Collections.Generic.List<IOpenBooking> LoadBookings(PropertyChangedEventHandler onBookingChanged)
		{
			return OpenVoucherStorage.GetOpenBookingsForKreditKartenVouchers(
						this.selectOpenVouchers,
						this.selectAccountOfStamp,
						this.createOpenBooking,
						this.getStampSide,
						onBookingChanged).ToList();
		}

		#endregion

		private System.Func<_voucher, _account, bool> selectOpenVouchers = (item, accHaben) =>
										{
											return accHaben.AccountNum >= StampAccountConstants.KreditkartenFirmaStampIntervalStart
												&& accHaben.AccountNum <= StampAccountConstants.kreditkartenFirmaStampIntervalEnd
												&& !item.IsClosed && !item.IsStorniert && !item.IsStorno && !item.IsTemplate && !item.IsFreeBooking;
										};
		private System.Func<_voucher, int> selectAccountOfStamp = item =>
										{
											return item.AccountHabenID;
										};
		// The purchase's VAT is due when it is booked, so paying the card moves no VAT.
		private System.Func<IBooking, IOpenBooking> createOpenBooking = booking =>
										{
											return new WirZahlenVereinbartBookingDecorator(booking);
										};
		// The card account of a purchase is on the credit side; paying it debits it.
		private System.Func<int?, bool> getStampSide = voucherTypeID =>
										{
											return false;
										};
	}
}
