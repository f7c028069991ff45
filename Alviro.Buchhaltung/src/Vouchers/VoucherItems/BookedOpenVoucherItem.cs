/*
 * Read-only view of a stored open-booking voucher. It loads the voucher's type schema, works out
 * which side carries the stamp account, and rebuilds each counter-side booking as an open booking
 * with date, voucher amount and booking text filled in. The Skonto members always report no
 * discount, IsBooked is always true, and their setters are ignored.
 */
using Alviro.Buchhaltung.Interfaces;
using Alviro.Buchhaltung.Vouchers.Classes;
using DataAccess.Buchhaltung.Buchen;
using DataAccess.Buchhaltung.Buchen.Bookings;
using DataAccess.Buchhaltung.Buchen.Helpers;
using System.Linq;

namespace Alviro.Buchhaltung.Vouchers.VoucherItems
{
	class BookedOpenVoucherItem:AbstactVoucherItem,IVoucherItem, IDeletableVoucherItem
	{
		public bool IsSkonto 
		{
			get { return false; }
			set {  }
		}


		public decimal SkontoAmount { get { return 0; } private set { } }

		public decimal SkontoPercentage 
		{
			get { return 0; }
		}

		public override bool IsBooked
		{
			get{return true;}
			set{}
		}

		public BookedOpenVoucherItem(DataAccess._Voucher _voucher)
		{
			this.voucher = _voucher;
			voucherTypeSchema = VoucherTypeElementManager.GetVoucherTypeStructure(voucher.VoucherTypeID.Value);
			// Side detection must run first, because SetStampAccount and the booking filter both
			// read IsStampAccountOnSoll.
			this.SetupIsStampAccountSide();
			SetStampAccount();

			this.SetupTotalCalculator();
			// Only bookings on the side opposite the stamp account are rebuilt, each from the
			// voucher's VAT codes and the stamp-side account, with the voucher's VAT rate when
			// IsWithMwst and 0 otherwise.
			foreach (var item in DataAccess.Buchhaltung.Buchen.BookingsLoader.LoadBookings(_voucher).Where(item => item.IsSoll != this.IsStampAccountOnSoll))
			{
				var voucherAmount = item.VoucherAmount;
				var booking = BookingBuilder.Builder()
				   	.CreateBookingByTaxType()
				   	.PutAmount(voucherAmount)
				   	.PutVoucherAmount(voucherAmount)
				   	.ConnectVatCodeID(_voucher.VatCodeID)
				   	.ConnectVatCodeValueID(_voucher.VatCodeValueID)
				   	.ConnectToAccount(IsStampAccountOnSoll ? _voucher.SollAccount.AccountID : _voucher.HabenAccount.AccountID)
				   	.ConnectToVoucher(_voucher.VoucherID)
				   	.WithMWSTPercent(_voucher.IsWithMwst ? (float)_voucher.MWSTCode.VatPercent : 0.0f)
				   	.ToBooking();

				// The stored BookingID is carried over so the rebuilt booking still refers to the
				// stored row.
				booking.BookingID = item.BookingID;
				var openBooking = new BookedOpenBookingDecorator(booking);
				openBooking.Datum = this.voucher.CreatedDate.ToShortDateString();
				openBooking.VoucherAmount = item.VoucherAmount;
				openBooking.AccountName = openBooking.OpenVoucher.GetBookingText();

				AddBooking(openBooking);
			}
			// Totals are recalculated once, after all bookings have been added.
			this.RecalculateTotals();
		}

		private void SetStampAccount()
		{
			if (IsStampAccountOnSoll)
			{
		 		StampAccountNumber = voucher.AccountSoll.AccountNum.ToString();
			}
			else
			{
				StampAccountNumber = voucher.HabenAccount.AccountNum.ToString();
			}
		}
	}
}
