using System;
using System.Collections.Generic;
using DataAccess;
using Alviro.Common.Enums;
using DataAccess.Buchhaltung.Buchen;
using DataAccess.Buchhaltung.Buchen.Bookings;
using Alviro.Buchhaltung.Vouchers.Classes;
using StructureMap;
using DataAccess.Buchhaltung.Buchen.Helpers;

namespace Alviro.Buchhaltung.Vouchers.VoucherStoringStrategy
{
	/// <summary>
	/// Records an outgoing payment that settles supplier invoices in full; a shortfall is posted
	/// per VAT rate to loss account 4900, and an overpayment as a single booking.
	/// </summary>
	class BookFullWirZahlenVoucherStoringStrategy : BaseOpenVoucherStoringStrategy, IVoucherStoringStrategy
	{
		protected override void MakeBookings(int voucherID, _account stampAccount, bool isStampAccountOnSoll, IEnumerable<IBooking> bookingsList)
		{
			var openVoucherFacade = new OpenVoucherManagement();
			var bookingList = new List<_booking>();
			var vatValuesLoader = new VatCodeValuesLoader();
			using (IVatCode2AccountMap vatcode2AccountMap = new VatCode2AccountMap())
			{
				foreach (IOpenBooking booking in bookingsList)
				{
					// Either a discount (paid less) or an overpayment (paid more);
					// ConstructSkontoBookings handles both.
					if (booking.VoucherAmount != booking.BookAmount)
					{
						bookingList.AddRange(ConstructSkontoBookings(voucherID, stampAccount, isStampAccountOnSoll, vatValuesLoader, booking, vatcode2AccountMap));
						// On overpayment, BookAmount is capped at VoucherAmount after the
						// overpayment bookings are built, so the open amount is lowered only by
						// the invoice amount and does not go negative.
						if (booking.BookAmount > booking.VoucherAmount)
						{
							//что обычно может и не произойти, но я подстраховался. 
							//условие тру может произойти в кейсе, когда пользователь делает платёж по другому ваучеру, чья сумма и так уже близка к нулю
							//ну этот юзверь и не заплатил полностью по фактуре ввиду того, то уже заплатил знач по одному и есть риск перекинуть в аванс				
							booking.BookAmount = booking.VoucherAmount;
						}
						else
						{
							//если вот в этом случае,грубо говоря, по одному ваучеру открытая сумма > чем той, что хотим оплатить
							//то очень странно декрементим, ведь просто все суммы остаются и в мейн ваучере на оплату на stampAccount и также в от&& и totalAmount
							//это видно на кейсах тестах. т.о. чтобы не получилось "минус суммы", нужно просто декремантировать на сумму букАмоунта (которая в данном условии=openedAmount)
							//декрементируем значение суммы счета на сумму величины скидки в связи с тем, что лосбухунги уже "прибухгалтерлись" и надо обнулить сумму
							openVoucherFacade.UpdateOpenAmountInVoucher(booking.VoucherID, booking.VoucherAmount - booking.BookAmount);
						}
					}
					//декрементируем значение счета на сумму букинг эмаунта. Если счет оплачен до конца, то в итоге vouchers.OpenAmount должен быть равен 0.
					openVoucherFacade.UpdateOpenAmountInVoucher(booking.VoucherID, booking.BookAmount);
					// The booking is made with the capped BookAmount, since the excess is already
					// booked as an overpayment.
					bookingList.AddRange(booking.Book(voucherID, stampAccount.AccountID, vatcode2AccountMap));
					booker.BookRange(bookingList);
					openVoucherFacade.CloseVoucher(booking.VoucherID);
					// Here the clear comes after CloseVoucher but still before the next invoice,
					// so bookings are not repeated.
					bookingList.Clear();
				}
			}
		}

		/// <summary>
		/// Splits a shortfall across the invoice's lines by VAT rate, or hands a negative gap to
		/// ConstructOverpaymentBookings.
		/// </summary>
		private List<_booking> ConstructSkontoBookings(int voucherID, _account stampAccount, bool isStampAccountOnSoll, VatCodeValuesLoader vvloader, IOpenBooking booking, IVatCode2AccountMap vat2account)
		{
			//айди открытого счёта
			var openVoucherID = booking.OpenVoucherID;
			var lossBookingList = new List<_booking>();
			//сумма потери при оплате (или погашении скидкой)
			var amountOfLoss = booking.VoucherAmount - booking.BookAmount;
			//лоссовский счёт - 4900
			var lossAccount = KontoplanSrv.GetAccountByNum("4900");

			//условие <0, то оверпэймент
			if (amountOfLoss < 0)
			{
				//если сумма <0, то ввиду того что сумма сама в букинге является отрицательной, |сумма ВАТ| получим, если поставим её модуль
				lossBookingList.AddRange(ConstructOverpaymentBookings(voucherID, openVoucherID, stampAccount.AccountID, isStampAccountOnSoll, vvloader, vat2account, amountOfLoss));
			}
			else
			{
				// The share of the invoice lost, as in the card strategy; a zero VoucherAmount
				// would throw here.
				var percentThatAmountOfLossConstitutesFromVoucherAmount = amountOfLoss / booking.VoucherAmount;
				//главная букинг - на сумму целой |лосс|
				lossBookingList.Add(ConstructMainLossBooking(voucherID, openVoucherID, stampAccount, isStampAccountOnSoll, booking, amountOfLoss));
                
                System.Func<_voucher, _account, bool> wherefunc = (voucher, account) => { return voucher.VoucherID == booking.OpenVoucherID; };

				// Booking wrappers are resolved through StructureMap by a name built from the
				// company VAT type plus "WirZahlen". The last selector gives -1 for voucher type 4
				// and 1 otherwise.
				var openBookingsForVoucher =
					OpenVoucherStorage.GetOpenBookingsFromOpenVouchers(wherefunc, voucher => voucher.AccountHabenID,
					b => StructureMap.ObjectFactory.With<IBooking>(b).GetInstance<IOpenBooking>(@global.CurrentCompany.CompanyMWSTType.ToString() + "WirZahlen"),
					voucherTypeID => voucherTypeID != null ? VoucherTypeElementManager.GetVoucherTypeStructure(voucherTypeID.Value).IsStampAccountOnSoll : false,
					voucherTypeID => voucherTypeID != null && voucherTypeID.Value == 4 ? -1 : 1, null);



				foreach (var bookingInOpenVoucher in openBookingsForVoucher)
				{
					//инфа о ставке нах.
					var vaCodeValue = vvloader.GetVatCodeValue(bookingInOpenVoucher.VatCodeValueID);
					//процент от обычного букинга "от суммы находящейся в открытом счёте" со скидкой
					var skontOdnogoBuchnucha = Math.Round((percentThatAmountOfLossConstitutesFromVoucherAmount * bookingInOpenVoucher.VoucherAmount), 4, MidpointRounding.AwayFromZero);
					//создали "полубуин"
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
					//сделали "полноценный буен"
					lossBookingList.Add(ConstructLossBookingWithoutVat(voucherID, booking.OpenVoucherID, booking.AccountID, b, skontOdnogoBuchnucha));
					//если у него был БАТкод != -1, то добавляем к его МАЙН-ы НДС-лоссы
					if (vaCodeValue.VatCodeID != -1)
					{
						// Discount VAT uses GetOpenBookingVATAccount, while the overpayment branch
						// uses GetDueAccount.
						var mwstLossfAccount = vat2account.GetOpenBookingVATAccount(vaCodeValue.VatCodeID);
						lossBookingList.Add(ConstructLossVatBooking(voucherID, isStampAccountOnSoll, booking.AccountID, b, mwstLossfAccount.AccountID));
					}
				}
			}
			return lossBookingList;
		}

		/// <summary>
		/// Books the absolute overpayment on the stamp account, opposite the stamp side, with
		/// account 4900 as counter-account; it uses the VAT rate of 4900's code, or none when no
		/// value is found.
		/// </summary>
		private List<_booking> ConstructOverpaymentBookings(int voucherID, int openVoucherID, int stampAccountID, bool isStampAccountOnSoll, VatCodeValuesLoader vvloader, IVatCode2AccountMap vat2account, decimal commonAmountOfLoss)
		{
			var bookings = new List<_booking>();

			var amountOfLoss = Math.Abs(commonAmountOfLoss);
			var lossAccount = KontoplanSrv.GetAccountByNum("4900");
			// The fallback with VatCodeID -1 stops the VAT booking below from being made when 4900
			// has no VAT value.
			var vaCodeValue = vvloader.GetVatCodeValueConnectedToVatCode(lossAccount.MWSTCodeID) ?? new _vatCodeValue { VatPercent = 0, VatCodeID = -1, VatCodeValueID = -1 };

			var b = BookingBuilder.Builder().CreateBookingByTaxType()
				.ConnectToVoucher(voucherID)
                .MarkAsStamp(false)
				.PutAmount(amountOfLoss)
				.PutVoucherAmount(amountOfLoss)
				.SetIsBookingOnSoll(!isStampAccountOnSoll)
				.ConnectVatCodeID(lossAccount.MWSTCodeID)
				.ConnectVatCodeValueID(vaCodeValue.VatCodeValueID)
				.WithMWSTPercent(vaCodeValue.VatPercent)
                .ConnectToAccount(stampAccountID)
				.ToBooking();
			b.BookAmount = amountOfLoss;
			//главная букинг на сумму overpayment
			bookings.Add(ConstructLossBookingWithoutVat(voucherID, openVoucherID, lossAccount.AccountID, b, amountOfLoss));
			if (vaCodeValue.VatCodeID != -1)
			{
				var mwstLossAccount = vat2account.GetDueAccount(vaCodeValue.VatCodeID);
				// The stamp account ID is passed as the counter-account argument and the VAT
				// account as the booked account, which mirrors the discount case.
				bookings.Add(ConstructLossVatBooking(voucherID, !isStampAccountOnSoll, mwstLossAccount.AccountID, b, stampAccountID));
			}
			return bookings;
		}

		private _booking ConstructLossVatBooking(int voucherID, bool isStampAccountOnSoll, int gegenkontoID, IBooking lossbookingdummy, int accountID)
		{
			var mwstLoss = new _booking
			{
				GegenkontoID = gegenkontoID,
				ShownInVoucer = false,
				VoucherID = voucherID,
				VoucherAmount = lossbookingdummy.MWSTAmount,
				BookAmount = lossbookingdummy.MWSTAmount,
				AccountID = accountID,
				PositionInVoucher = (int)lossbookingdummy.BelongList,
				IsSoll = isStampAccountOnSoll
			};
			// For private companies the VAT codes stay unset, so the booking carries the VAT
			// amount without a rate.
			if (@global.CurrentCompany.CompanyMWSTType != COMPANY_MWSTTYPE.Private)
			{
				mwstLoss.VatCodeID = lossbookingdummy.VatCodeID;
				mwstLoss.VatCodeValueID = lossbookingdummy.VatCodeValueID;
			}
			mwstLoss.IsStampAccount = false;
			return mwstLoss;
		}

		/// <summary>
		/// Net part of a loss: the gross amount minus the VAT that the dummy booking computed.
		/// </summary>
		private _booking ConstructLossBookingWithoutVat(int voucherID, int openVoucherID, int gegenkontoID, IBooking lossbookingdummy, decimal amountOfLoss)
		{
			return new _booking
			{
				GegenkontoID = gegenkontoID,
				ShownInVoucer = false,
				VoucherID = voucherID,
				VoucherAmount = amountOfLoss,
				BookAmount = amountOfLoss - lossbookingdummy.MWSTAmount,
				AccountID = lossbookingdummy.AccountID,
				PositionInVoucher = (int)lossbookingdummy.BelongList,
				IsSoll = lossbookingdummy.IsSoll,
				VatCodeID = lossbookingdummy.VatCodeID,
				VatCodeValueID = lossbookingdummy.VatCodeValueID,
				IsStampAccount = lossbookingdummy.IsStampAccount,
				OpenVoucherID = openVoucherID

			};
		}

		/// <summary>
		/// The whole shortfall is booked on the invoice's account, opposite the stamp side, with
		/// the stamp account as counter-account.
		/// </summary>
		private _booking ConstructMainLossBooking(int voucherID, int openVoucherID, _account stampAccount, bool isStampAccountOnSoll, IOpenBooking booking, decimal amountOfLoss)
		{
			return new _booking
			{
				GegenkontoID = stampAccount.AccountID,
				ShownInVoucer = false,
				VoucherID = voucherID,
				VoucherAmount = amountOfLoss,
				BookAmount = amountOfLoss,
				AccountID = booking.AccountID,
				PositionInVoucher = 1,
				IsSoll = !isStampAccountOnSoll,
				VatCodeID = null,
				VatCodeValueID = null,
				IsStampAccount = false,
                OpenVoucherID = openVoucherID
			};
		}


		protected override _Voucher ConstructVoucherData(_Voucher _voucher, bool isTemplate, _account stampAccount, _account bookAccount, int? vatcodevalueid, decimal totalAmount, bool isStampAccountOnSoll)
		{
			// Soll and Haben are the reverse of the card strategy: the book account is Soll and
			// the stamp account is Haben.
			var buchungssatz = _voucher;
			//здесь перепутаны соллы-хабены, потому что в самом ваучере в Alviro они сделаны шиворот на выворот
			buchungssatz.AccountSollID = bookAccount.AccountID;
			buchungssatz.AccountHabenID = stampAccount.AccountID;
			buchungssatz.AccountSoll = bookAccount;
			buchungssatz.SollAccount = bookAccount;
			buchungssatz.HabenAccount = stampAccount;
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
		/// Unlike the card strategy, the stamp booking is shown in the voucher and carries VAT
		/// codes -1 instead of null.
		/// </summary>
		protected override _booking ConstructStampBooking(_account stampAccount, _account bookAccount, int voucherID, int openVoucherID, int vatCodeID, int vatCodeValueID, decimal totalAmount, bool isStampAccountOnSoll)
		{
			return new _booking
			{
				GegenkontoID = bookAccount.AccountID,
				ShownInVoucer = true,
				VoucherID = voucherID,
				VoucherAmount = totalAmount,
				BookAmount = totalAmount,
				AccountID = stampAccount.AccountID,
				PositionInVoucher = 1,
				IsSoll = isStampAccountOnSoll,
				VatCodeID = -1,
				VatCodeValueID = -1,
				OpenVoucherID = openVoucherID,
				IsStampAccount = true
			};
		}
	}
}
