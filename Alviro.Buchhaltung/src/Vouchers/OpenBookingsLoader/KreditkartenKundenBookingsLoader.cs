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
	/// Collects the open sales paid by a customer's credit card: vouchers whose debit (Soll)
	/// account is a card account (1030 to 1039), to be settled by the card company.
	/// </summary>
	internal class KreditkartenKundenBookingsLoader : IOpenBookingsLoader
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

		private System.Func<_voucher, _account, bool> selectOpenVouchers = (item, accSoll) =>
										{
											return accSoll.AccountNum >= StampAccountConstants.KreditkartenKundenStampIntervalStart
												&& accSoll.AccountNum <= StampAccountConstants.KreditkartenKundenStampIntervalEnd
												&& !item.IsClosed && !item.IsStorniert && !item.IsStorno && !item.IsTemplate && !item.IsFreeBooking;
										};
		private System.Func<_voucher, int> selectAccountOfStamp = item =>
										{
											return item.AccountSollID;
										};
		private System.Func<IBooking, IOpenBooking> createOpenBooking = booking =>
										{
											return new KreditkartenKundenBookingDecorator(booking);
										};
		// The card account of a sale is on the debit side; the settlement credits it.
		private System.Func<int?, bool> getStampSide = voucherTypeID =>
										{
											return true;
										};
	}
}
