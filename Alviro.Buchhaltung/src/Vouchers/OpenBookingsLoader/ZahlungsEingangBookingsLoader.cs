/*
 * Feeds the open-bookings query five rule delegates. They keep still-open vouchers on account
 * number "1100" or of type 14, excluding type 4. The Soll account serves as the stamp account, and
 * the decorator is chosen from the company's tax type. The last two delegates give the stamp side
 * and the sign of the total. The storage call does the loading and calls these rules.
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
	internal class ZahlungsEingangBookingsLoader : IOpenBookingsLoader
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
		
		private System.Func<_voucher, _account, bool> selectOpenVouchers = (item, accSoll) =>
										{
											// For example, an open type-14 voucher on any account
											// is kept, while a type-4 voucher on "1100" is dropped
											// by the check below.
											if("1100" == accSoll.AccountNum.ToString() || item.VoucherTypeID == 14)
											{
												if(!item.IsClosed && !item.IsStorniert && !item.IsStorno && !item.IsTemplate && !item.IsFreeBooking && (item.VoucherTypeID != 4))
													return true;
											}
											return false;
										};
		private System.Func<_voucher, int> selectAccountOfStamp = item =>
										{
											return item.AccountSollID;
										};
		private System.Func<IBooking, IOpenBooking> createOpenBooking = booking =>
										{
											switch(DataAccess.@global.CurrentCompany.CompanyMWSTType)
											{
												// The company setting is read per booking, so
												// ZAHLUNGSEINGANG gives the Vereinnahmt decorator
												// and every other value the Vereinbart one.
												case Alviro.Common.Enums.COMPANY_MWSTTYPE.ZAHLUNGSEINGANG:
													return new ZahlungsEingangVereinnahmtBookingDecorator(booking);
												default:
													return new ZahlungsEingangVereinbartBookingDecorator(booking);
											}
										};
        private System.Func<int?, bool> getStampSide = voucherTypeID =>
										{
											if (voucherTypeID != null)
												return VoucherTypeElementManager.GetVoucherTypeStructure((int) voucherTypeID).IsStampAccountOnSoll;
											// Unlike the WirZahlen loader, a missing voucher type
											// puts the stamp on the Soll side.
											return true;
										};
		private System.Func<int?, int> getTotalAmountSign = voucherTypeID =>
										{
											// Only type 14 turns the total negative.
											if(voucherTypeID == 14)
												return -1;
											return +1;
										};
	}	
}
