/*
 * Settles open vouchers in full from a payment. For each open booking paid with less than its
 * voucher amount, the shortfall is first posted as a loss spread across the open voucher's lines;
 * then the payment is posted and that open voucher is closed. MakeBookings drives the loop, and
 * ConstructSkontoBookings with its three helpers builds the loss postings. ConstructVoucherData
 * and ConstructStampBooking shape the closed payment voucher and its stamp-account booking.
 */
using System;
using System.Collections.Generic;
using DataAccess;
using Alviro.Common.Enums;
using DataAccess.Buchhaltung.Buchen;
using Alviro.Buchhaltung.Vouchers.Classes;
using DataAccess.Buchhaltung.Buchen.Bookings;
using DataAccess.Buchhaltung.Buchen.Helpers;

namespace Alviro.Buchhaltung.Vouchers.VoucherStoringStrategy
{
	class BookFullKreditkartenKundenVoucherStoringStrategy : BaseOpenVoucherStoringStrategy, IVoucherStoringStrategy
	{
		/// <summary>
		/// Each element of bookingsList must be an IOpenBooking, because the foreach casts it. With
		/// VoucherAmount 100 and BookAmount 97, the open voucher gets UpdateOpenAmountInVoucher
		/// calls with 3 and then 97, 100 in total, before it is closed.
		/// </summary>
		protected override void MakeBookings(int voucherID, _account stampAccount, bool isStampAccountOnSoll, IEnumerable<IBooking> bookingsList)
		{
			var openVoucherManager = new OpenVoucherManagement();
			var vatValuesLoader = new VatCodeValuesLoader();
			// The map is disposed only after the loop, so one map serves the loss and payment
			// bookings of all open bookings.
			using (IVatCode2AccountMap vatcode2AccountMap = new VatCode2AccountMap())
			{
				var bookingList = new List<_booking>();
				foreach (IOpenBooking booking in bookingsList)
				{
					if (booking.VoucherAmount != booking.BookAmount)
					{
						bookingList.AddRange(ConstructSkontoBookings(voucherID, stampAccount, isStampAccountOnSoll, vatValuesLoader, vatcode2AccountMap, booking));
						//декрементируем значение суммы счета на сумму величины скидки в связи с тем, что
						//лосбухунги уже "прибухгалтерлись" и надо обнулить сумму
						openVoucherManager.UpdateOpenAmountInVoucher(booking.VoucherID, booking.VoucherAmount - booking.BookAmount);
					}
					//декрементируем значение счета на сумму букинг эмаунта. Если счет оплачен до конца, то в итоге
					//vouchers.OpenAmount должен быть равен 0.
					openVoucherManager.UpdateOpenAmountInVoucher(booking.VoucherID, booking.BookAmount);
					bookingList.AddRange(booking.Book(voucherID, stampAccount.AccountID, vatcode2AccountMap));
					// One open booking's loss and payment postings are booked together. Clearing
					// the list right after keeps the next open booking from booking them again.
					booker.BookRange(bookingList);
					bookingList.Clear();
					openVoucherManager.CloseVoucher(booking.VoucherID);
				}
			}
		}

		/// <summary>
		/// Returns one booking for the whole loss. It is followed, for each line of the open
		/// voucher, by a net loss booking and, when the line has a VAT code, a VAT booking.
		/// </summary>
		private List<_booking> ConstructSkontoBookings(int voucherID, _account stampAccount, bool isStampAccountOnSoll, VatCodeValuesLoader vvloader, IVatCode2AccountMap vatcode2account, IOpenBooking booking)
		{
			var amountOfLoss = booking.VoucherAmount - booking.BookAmount;
			// The loss as a fraction of the voucher amount: a loss of 10 on a voucher of 200 gives
			// 0.05.
			var percentThatAmountOfLossConstitutesFromVoucherAmount = amountOfLoss / booking.VoucherAmount;
			var lossBookingList = new List<_booking>();
			//главная букинг - на сумму целой |лосс|
			
			lossBookingList.Add(ConstructMainLossBooking(voucherID, booking.OpenVoucherID, booking.AccountID, stampAccount.AccountID, isStampAccountOnSoll, amountOfLoss));
            var lossAccount = KontoplanSrv.GetAccountByNum("3908");
			// Reloads the lines of the open voucher being settled, so the loss can be split across
			// them.
			var openBookingsForVoucher = OpenVoucherStorage.GetOpenBookingsForKreditKartenVouchers((voucher, account) => { return voucher.VoucherID == booking.OpenVoucherID; }, voucher => voucher.AccountSollID, b => new KreditkartenKundenBookingDecorator(b), (integer) => { return true; }, null);
			foreach (var bookingInOpenVoucher in openBookingsForVoucher)
			{
				//инфа о ставке нах.
				var vaCodeValue = vvloader.GetVatCodeValue(bookingInOpenVoucher.VatCodeValueID);
				// Each line's share of the loss, rounded to four decimals. At 0.05, a line of 120
				// gets 6.0000 and a line of 80 gets 4.0000.
				var skontOdnogoBuchnucha = Math.Round((percentThatAmountOfLossConstitutesFromVoucherAmount * bookingInOpenVoucher.VoucherAmount), 4, MidpointRounding.AwayFromZero);
				// This provisional booking on the 3908 account supplies the VAT amount and
				// position for the share; it is not booked itself.
				var b = BookingBuilder.Builder().CreateBookingByTaxType()
					.ConnectToVoucher(voucherID)
					.MarkAsStamp(false)
					.PutAmount(skontOdnogoBuchnucha)
					.PutVoucherAmount(skontOdnogoBuchnucha)
					.SetIsBookingOnSoll(isStampAccountOnSoll)
					.ConnectVatCodeID(vaCodeValue.VatCodeID)
					.ConnectVatCodeValueID(vaCodeValue.VatCodeValueID)
					.WithMWSTPercent(vaCodeValue.VatPercent)
					.ConnectToAccount(lossAccount.AccountID)
					.ToBooking();
				b.BookAmount = skontOdnogoBuchnucha;
				//main букинг
				lossBookingList.Add(CreateLossBookingWithoutVat(voucherID, booking, skontOdnogoBuchnucha, b));
				//если у букинга есть НДСки, то создаём и к ним букинги
				if(vaCodeValue.VatCodeID != -1)
				{
					// Reached only for lines whose VAT code is not -1. The VAT share goes to the
					// account that GetDueAccount returns for that code.
					var lossVatStampAccount = vatcode2account.GetDueAccount(vaCodeValue.VatCodeID);
					lossBookingList.Add(CreateVatBookingForLoss(voucherID, isStampAccountOnSoll, booking, b, lossVatStampAccount));
				}
			}
			return lossBookingList;
		}

		/// <summary>
		/// Books the provisional booking's VAT amount on the given VAT account. The open booking's
		/// account is the counter account, and the booking sits on the stamp account's side.
		/// </summary>
		private _booking CreateVatBookingForLoss(int voucherID, bool isStampAccountOnSoll, IOpenBooking booking, IBooking lossbookingdummy, _account lossVatStampAccount)
		{
			var MWSTLoss = new _booking
			{
				ShownInVoucer = false,
				VoucherID = voucherID,
				IsStampAccount = false,
				BookAmount = lossbookingdummy.MWSTAmount,
				VoucherAmount = lossbookingdummy.MWSTAmount,
				IsSoll = isStampAccountOnSoll,
				VatCodeID = lossbookingdummy.VatCodeID,
				VatCodeValueID = lossbookingdummy.VatCodeValueID,
				AccountID = lossVatStampAccount.AccountID,
				GegenkontoID = booking.AccountID,
				PositionInVoucher = (int)lossbookingdummy.BelongList
			};
			return MWSTLoss;
		}

		/// <summary>
		/// If the builder gives a share of 6 a VAT amount of 0.46, this booking keeps VoucherAmount
		/// 6 and books the net 5.54.
		/// </summary>
		private _booking CreateLossBookingWithoutVat(int voucherID, IOpenBooking booking, decimal amountOfLoss, IBooking lossbookingdummy)
		{
			return new _booking
			{
				GegenkontoID = booking.AccountID,
				ShownInVoucer = false,
				VoucherID = voucherID,
				VoucherAmount = amountOfLoss,
				BookAmount = amountOfLoss - lossbookingdummy.MWSTAmount,
				AccountID = lossbookingdummy.AccountID,
				PositionInVoucher = (int)lossbookingdummy.BelongList,
				IsSoll = lossbookingdummy.IsSoll,
				VatCodeID = lossbookingdummy.VatCodeID,
				VatCodeValueID = lossbookingdummy.VatCodeValueID,
				IsStampAccount = false,
				OpenVoucherID = booking.OpenVoucherID
			};
		}

		/// <summary>
		/// The parameter stampAccountID receives the open booking's account and gegenkontoID
		/// receives the stamp account. So the whole loss lands on the open booking's account,
		/// opposite the stamp account's side and without VAT.
		/// </summary>
		private _booking ConstructMainLossBooking(int voucherID, int openVoucherID, int stampAccountID, int gegenkontoID, bool isStampAccountOnSoll, decimal amountOfLoss)
		{
			return new _booking
			{
				GegenkontoID = gegenkontoID,
				VoucherID = voucherID,
				VoucherAmount = amountOfLoss,
				BookAmount = amountOfLoss,
				AccountID = stampAccountID,
				PositionInVoucher = 1,
				IsSoll = !isStampAccountOnSoll,
				VatCodeID = null,
				VatCodeValueID = null,
				IsStampAccount = false,
				ShownInVoucer = false,
				OpenVoucherID = openVoucherID
			};
		}

		/// <summary>
		/// Changes and returns the passed voucher itself. The stamp account goes on the Soll side
		/// and the book account on the Haben side, and the voucher is closed with an open amount of
		/// zero.
		/// </summary>
		protected override _Voucher ConstructVoucherData(_Voucher _voucher, bool isTemplate, _account stampAccount, _account bookAccount, int? vatcodevalueid, decimal totalAmount, bool isStampAccountOnSoll)
		{
			var buchungssatz = _voucher;
			buchungssatz.AccountSollID = stampAccount.AccountID;
			buchungssatz.AccountHabenID = bookAccount.AccountID;
			buchungssatz.AccountSoll = stampAccount;
			buchungssatz.SollAccount = stampAccount;
			buchungssatz.HabenAccount = bookAccount;
			buchungssatz.IsFreeBooking = false;
			buchungssatz.IsInitial = false;
			buchungssatz.IsTemplate = false;
			buchungssatz.TotalAmount = _voucher.TotalAmount;
			buchungssatz.IsClosed = true;
			buchungssatz.VatCodeID = bookAccount.MWSTCodeID;
			buchungssatz.VatCodeValueID = vatcodevalueid;
			buchungssatz.OpenAmount = (decimal)0.0;
			return buchungssatz;
		}

		/// <summary>
		/// Books totalAmount on the stamp account against the book account, on the stamp account's
		/// side, with no VAT codes and ShownInVoucer false.
		/// </summary>
		protected override _booking ConstructStampBooking(_account stampAccount, _account bookAccount, int voucherID, int openVoucherID, int vatCodeID, int vatCodeValueID, decimal totalAmount, bool isStampAccountOnSoll)
		{
			return new _booking
			{
				GegenkontoID = bookAccount.AccountID,
				ShownInVoucer = false,
				VoucherID = voucherID,
				VoucherAmount = totalAmount,
				BookAmount = totalAmount,
				AccountID = stampAccount.AccountID,
				PositionInVoucher = 1,
				IsSoll = isStampAccountOnSoll,
				_vatCode = null,
				_vatCodeValue = null,
				OpenVoucherID = openVoucherID,
				IsStampAccount = true
			};
		}
	}
}
