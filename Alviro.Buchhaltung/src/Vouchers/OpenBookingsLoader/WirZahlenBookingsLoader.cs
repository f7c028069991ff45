/*
 * Feeds the open-bookings query five rule delegates. They select the open vouchers, name the Haben
 * account as the stamp account, and pick a decorator from the company's tax type. They also give
 * the stamp side and the sign of the total. The storage call does the loading, and its rules
 * mirror the ZahlungsEingang loader with accounts, type numbers and defaults swapped.
 */
using System.ComponentModel;

using Alviro.Buchhaltung.Interfaces;
using Alviro.Buchhaltung.Vouchers.Classes;
using Alviro.Common.Extensions;

using DataAccess;
using DataAccess.Buchhaltung.Buchen;
using DataAccess.Buchhaltung.Buchen.Bookings;

namespace Alviro.Buchhaltung.Vouchers.OpenBookingsLoader
{
	internal class WirZahlenBookingsLoader : IOpenBookingsLoader
	{
		#region IOpenBookingsLoader Members

		public System.Collections.Generic.List<IOpenBooking> LoadBookings(PropertyChangedEventHandler onBookingChanged)
		{
			return OpenVoucherStorage.GetOpenBookingsFromOpenVouchers(
						this.selectOpenVouchers,
						this.selectAccountOfStamp,
						this.createOpenBooking,
						this.getStampSide,
						this.getTotalAmountSign,
						onBookingChanged);
		}

		#endregion

		private System.Func<_voucher, _account, bool> selectOpenVouchers = (item, accHaben) => 
						{
							// A voucher passes on account number "2000" or on type 4 alone. For
							// example, an open type-4 voucher on another account is kept, while a
							// type-14 voucher on "2000" is dropped below.
							if(("2000" == accHaben.AccountNum.ToString()) || item.VoucherTypeID == 4)
							{
								if(!item.IsClosed && !item.IsStorniert && !item.IsStorno && !item.IsTemplate && !item.IsFreeBooking && (item.VoucherTypeID != 14))
									return true;
							}
							return false;
						};
		private System.Func<_voucher, int> selectAccountOfStamp = item =>
										{
											return item.AccountHabenID;
										};
		private System.Func<IBooking, IOpenBooking> createOpenBooking = booking =>
										{
											// The current company's setting is read each time a
											// booking is wrapped. ZAHLUNGSEINGANG gives the
											// Vereinnahmt decorator, and every other value gives
											// the Vereinbart one.
											switch(DataAccess.@global.CurrentCompany.CompanyMWSTType)
											{
												case Alviro.Common.Enums.COMPANY_MWSTTYPE.ZAHLUNGSEINGANG:
													return new WirZahlenVereinnahmtBookingDecorator(booking);
												default:
													return new WirZahlenVereinbartBookingDecorator(booking);
											}
										};
		private System.Func<int?, bool> getStampSide = voucherTypeID =>
										{
											if(voucherTypeID != null)
												return VoucherTypeElementManager.GetVoucherTypeStructure((int) voucherTypeID).IsStampAccountOnSoll;
											// Without a voucher type, the stamp is treated as not
											// on the Soll side.
											return false;
										};
		private System.Func<int?, int> getTotalAmountSign = voucherTypeID =>
										{
											// Only type 4 flips the total's sign.
											if(voucherTypeID == 4)
												return -1;
											return +1;
										};
	}	
}
