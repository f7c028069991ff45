/*
 * Writes off the remaining open amounts of the selected open vouchers as a loss on incoming
 * payments and closes them. It follows the same steps as FullLossVereinnahmtWirZahlen but with
 * different accounts and sides. Store saves a closed voucher with the stamp account as Soll.
 * MakeBookings then posts, for each open booking, loss lines on the stamp account proportional to
 * the open voucher's remaining share, with optional VAT reversal lines. Finally Store posts the
 * stamp line on the open booking's account. MakeBookings receives the unflipped flag here, so loss
 * and VAT lines sit on the side given by isStampAccountOnSoll.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DataAccess;
using DataAccess.Buchhaltung.Buchen;
using DataAccess.Buchhaltung.Buchen.Bookings;
using DataAccess.Buchhaltung.Buchen.Helpers;
using Alviro.Buchhaltung.Vouchers.ExtentionMethods;
using Alviro.Common.ExtensionMethods;


namespace Alviro.Buchhaltung.Vouchers.VoucherStoringStrategy
{
    class FullLossVereinnahmtZahlungsEingang : BaseOpenVoucherStoringStrategy, IVoucherStoringStrategy
    {
        public FullLossVereinnahmtZahlungsEingang()
            : base()
        { }


        public override int Store(_Voucher voucher, string stampAccountNumber, decimal totalAmount, bool isStampAccountOnSoll, IEnumerable<IBooking> bookingsList)
        {
            Boolean isTemplate = false;

            var stampAccount = KontoplanSrv.GetAccountByNum(stampAccountNumber);
            var bookAccount = bookingsList.First();


            var openAccount = KontoplanSrv.GetAccountByID(bookingsList.First().AccountID);
            // The account found by ID from the first booking is looked up again by its account
            // number. The result is used as the voucher's Haben account and for the stamp line.
            // First() throws InvalidOperationException on an empty list.
            var bookAccountNum = KontoplanSrv.GetAccountByNum(openAccount.AccountNum.ToString());
            
            var newVoucher = ConstructVoucherData(voucher, isTemplate,
                                                  stampAccount,
                                                  bookAccountNum,
                                                  bookAccount.VatCodeValueID,
                                                  totalAmount,
                                                  !isStampAccountOnSoll);
            var voucherId = CommonVouchersManagement.SaveVoucherData(newVoucher);
            var openVoucherID = bookAccount.As<IOpenBooking>().OpenVoucherID;
            // Loss lines are posted before the stamp line, and the stamp account is passed as
            // lossAccount.
            MakeBookings(voucherId, stampAccount, isStampAccountOnSoll, bookingsList);
            // Both account and counter account of the stamp line are the re-resolved open account,
            // on the side opposite isStampAccountOnSoll.
            var stampBooking = ConstructStampBooking(bookAccountNum, bookAccountNum, voucherId, openVoucherID, bookAccount.VatCodeID, bookAccount.VatCodeValueID, totalAmount, isStampAccountOnSoll);

            BookStampAccount(stampBooking);
            return voucherId;
        }

        protected override void MakeBookings(int voucherID, _account lossAccount, bool isStampAccountOnSoll, IEnumerable<IBooking> bookingsList)
        {
            var openVoucherMgr = new OpenVoucherManagement();
            var valuesLoader = new VatCodeValuesLoader();

            // Each item must be an IOpenBooking; otherwise the foreach cast throws
            // InvalidCastException.
            foreach (IOpenBooking _openBooking_ in bookingsList)
            {
                var openVoucher = VouchersStorage.GetVoucherByID(_openBooking_.OpenVoucherID);
                var bookings = new List<IBooking>();
                bookings.AddRange(BookingsLoader.LoadBookings(openVoucher).ExceptStamp());
                // Open share of the original voucher, e.g. 250 open of 1000 gives 0.25. A
                // TotalAmount of zero throws DivideByZeroException.
                var ratio = openVoucher.OpenAmount / openVoucher.TotalAmount;
                var newBookings = new List<_booking>();

                foreach (var bookingNet in bookings)
                {
                    // For example, a 540 booking with 40 VAT at ratio 0.25 gives 135 and 10. A
                    // gross voucher's loss line then gets 125, and a net one gets 135.
                    var valueInVoucherCurrency = Math.Round(ratio * bookingNet.BookAmount, 4);
                    var mwstInVoucherCurrency = Math.Round(bookingNet.MWSTAmount * ratio, 4);

                    newBookings.Add(MakeMainLossBooking(voucherID: voucherID,
                        accountID: lossAccount.AccountID,
                        isStampAccountOnSoll: isStampAccountOnSoll,
                        openvoucherID: _openBooking_.OpenVoucherID,
                        gegenkontoID: _openBooking_.AccountID,
                        amount: openVoucher.IsBrutto
                            ? valueInVoucherCurrency - mwstInVoucherCurrency
                            : valueInVoucherCurrency, vatcodeID: null,
                        vatcodevalueID: null));

                    if (lossAccount.MWSTCodeID.HasValue)
                    {
                        IVatCode2AccountMap mapper = new VatCode2AccountMap();
                        var acc = mapper.GetOpenBookingVATAccount(lossAccount.MWSTCodeID.Value);
                        // The flag is negated here and again in MakeVatBackBooking, so the VAT
                        // line lands on the mapped VAT account on the same side as the loss line.
                        if (acc != null)
                            newBookings.Add(MakeVatBackBooking(voucherID: voucherID,
                                gegenkontoID: _openBooking_.AccountID,
                                isStampAccountOnSoll: !isStampAccountOnSoll,
                                vatcodeID: null, vatcodevalueID: null,
                                vatAmount: mwstInVoucherCurrency, openVoucherID: _openBooking_.OpenVoucherID,
                                vatCodeAccount: acc));
                    }

                }
                // An open voucher without non-stamp bookings gets a single loss line for its whole
                // open amount, so newBookings[0] always exists below.
                if (bookings.Count == 0)
                {
                    newBookings.Add(MakeMainLossBooking(voucherID: voucherID,
                        accountID: lossAccount.AccountID,
                        isStampAccountOnSoll: isStampAccountOnSoll,
                        openvoucherID: _openBooking_.OpenVoucherID,
                        gegenkontoID: _openBooking_.AccountID,
                        amount: openVoucher.OpenAmount,
                        vatcodeID: null,
                        vatcodevalueID: null)); 
                }
                // All lines carry IsSoll equal to isStampAccountOnSoll, so this sums every line
                // built for this open booking.
                var sum = (from item in newBookings where item.IsSoll == isStampAccountOnSoll select item.BookAmount).Sum();
                // The first line absorbs any difference from the open booking's amount, e.g. 135
                // requested against 134.9999 summed adds 0.0001.
                newBookings[0].BookAmount += _openBooking_.BookAmount - sum;

                booker.BookRange(newBookings);

                // Runs after the lines are booked and reduces the voucher named by the open
                // booking's VoucherID by its BookAmount.
                openVoucherMgr.UpdateOpenAmountInVoucher(_openBooking_.VoucherID, _openBooking_.BookAmount);
            }
            // Closing runs once all open bookings are posted, for each ID from GetVouchersID.
            foreach (var id in bookingsList.GetVouchersID())
            {
                openVoucherMgr.CloseVoucher(id);
            }
        }

        /// <summary>
        /// The loss line takes the flag it receives as its side directly.
        /// </summary>
        private _booking MakeMainLossBooking(int voucherID, int accountID, bool isStampAccountOnSoll, int openvoucherID, int gegenkontoID, decimal amount, int? vatcodeID, int? vatcodevalueID)
        {
            var result = new _booking
            {
                GegenkontoID = gegenkontoID,
                ShownInVoucer = true,
                VoucherID = voucherID,
                VoucherAmount = amount,
                BookAmount = amount,
                AccountID = accountID,
                PositionInVoucher = 1,
                IsSoll = isStampAccountOnSoll,
                VatCodeID = vatcodeID,
                VatCodeValueID = vatcodevalueID,
                IsStampAccount = false,
                OpenVoucherID = openvoucherID
            };
            return result;
        }

        /// <summary>
        /// Sets the side opposite the flag it receives. Its caller passes the negated flag, so the
        /// line ends on the loss line's side.
        /// </summary>
        private _booking MakeVatBackBooking(int voucherID, int gegenkontoID, bool isStampAccountOnSoll, int? vatcodeID, int? vatcodevalueID, decimal vatAmount, int openVoucherID, _account vatCodeAccount)
        {
            var result = new _booking
            {
                GegenkontoID = gegenkontoID,
                ShownInVoucer = false,
                VoucherID = voucherID,
                VoucherAmount = vatAmount,
                BookAmount = vatAmount,
                AccountID = vatCodeAccount.AccountID,
                PositionInVoucher = 1,
                IsSoll = !isStampAccountOnSoll,
                IsStampAccount = false,
                VatCodeID = vatcodeID,
                VatCodeValueID = vatcodevalueID,
                OpenVoucherID = openVoucherID
            };
            return result;
        }

        /// <summary>
        /// The stamp account becomes Soll and supplies the VAT code, and the book account becomes
        /// Haben. The voucher is stored closed with no open amount. isTemplate, totalAmount and the
        /// flag are unused.
        /// </summary>
        protected override _Voucher ConstructVoucherData(_Voucher _voucher, bool isTemplate, _account stampAccount, _account bookAccount, int? vatcodevalueid, decimal totalAmount, bool isStampAccountOnSoll)
        {
            var newVoucher = _voucher;
            newVoucher.AccountSollID = stampAccount.AccountID;
            newVoucher.AccountHabenID = bookAccount.AccountID;
            newVoucher.AccountSoll = stampAccount;
            newVoucher.SollAccount = stampAccount;
            newVoucher.HabenAccount = bookAccount;
            newVoucher.IsFreeBooking = false;
            newVoucher.IsInitial = false;
            newVoucher.IsTemplate = false;
            newVoucher.TotalAmount = _voucher.TotalAmount;
            newVoucher.IsClosed = true;
            newVoucher.OpenAmount = 0.0m;
            newVoucher.VatCodeID = stampAccount.MWSTCodeID;
            newVoucher.VatCodeValueID = vatcodevalueid;


            return newVoucher;
        }

        /// <summary>
        /// The stamp line sits on the side opposite the flag it receives, and the VAT arguments are
        /// unused. Store passes the same account for both account roles.
        /// </summary>
        protected override DataAccess._booking ConstructStampBooking(DataAccess._account stampAccount, DataAccess._account bookAccount, int voucherID, int openVoucherID, int vatCodeID, int vatCodeValueID, decimal totalAmount, bool isStampAccountOnSoll)
        {
            var result = new _booking
            {
                GegenkontoID = bookAccount.AccountID,
                ShownInVoucer = true,
                VoucherID = voucherID,
                VoucherAmount = totalAmount,
                BookAmount = totalAmount,
                AccountID = stampAccount.AccountID,
                PositionInVoucher = 1,
                IsSoll = !isStampAccountOnSoll,
                OpenVoucherID = openVoucherID,
                IsStampAccount = true
            };
            return result;
        }
    }
}
