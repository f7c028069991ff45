/*
 * Writes off the remaining open amounts of the selected open vouchers as a loss and closes them.
 * Store first saves a closed voucher with open amount zero. MakeBookings then splits each open
 * voucher's remaining amount over its original non-stamp bookings in proportion and posts them,
 * adding VAT reversal lines when the stamp account has a VAT code. Finally Store posts the stamp
 * line on the open account. Store negates isStampAccountOnSoll before passing it on, and each
 * booking helper negates it again, so every side depends on both flips.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Alviro.Buchhaltung.Vouchers.ExtentionMethods;
using Alviro.Common.ExtensionMethods;
using DataAccess;
using DataAccess.Buchhaltung.Buchen;
using DataAccess.Buchhaltung.Buchen.Bookers;
using DataAccess.Buchhaltung.Buchen.Bookings;
using DataAccess.Buchhaltung.Buchen.Helpers;


namespace Alviro.Buchhaltung.Vouchers.VoucherStoringStrategy
{
    class FullLossVereinnahmtWirZahlen : BaseOpenVoucherStoringStrategy, IVoucherStoringStrategy
    {
        public FullLossVereinnahmtWirZahlen()
            : base()
        { }

        public override int Store(_Voucher voucher, string stampAccountNumber, decimal totalAmount, bool isStampAccountOnSoll, IEnumerable<IBooking> bookingsList)
        {
            Boolean isTemplate = false;

            var stampAccount = KontoplanSrv.GetAccountByNum(stampAccountNumber);

            var bookAccount = bookingsList.First();
            var openAccount = KontoplanSrv.GetAccountByIdInCurrentYear(bookAccount.AccountID);
            // The same account serves as both Soll and Haben account of the voucher and as both
            // account and counter account of the stamp line.
            var bookAccountNum = openAccount;
            var newVoucher = ConstructVoucherData(voucher, isTemplate,
                                                  openAccount,
                                                  bookAccountNum,
                                                  bookAccount.VatCodeValueID,
                                                  totalAmount,
                                                  !isStampAccountOnSoll);
            var voucherId = CommonVouchersManagement.SaveVoucherData(newVoucher);
            // The open voucher ID exists only on IOpenBooking, so the first booking is viewed
            // through As<IOpenBooking> to supply it for the stamp line.
            var openVoucherID = bookAccount.As<IOpenBooking>().OpenVoucherID;
            
            // The flag is negated here and again in MakeMainLossBooking and MakeVatBackBooking, so
            // loss lines end with IsSoll equal to the caller's isStampAccountOnSoll. The stamp
            // line below gets its negation. Loss lines are posted before the stamp line.
            MakeBookings(voucherId, stampAccount, !isStampAccountOnSoll, bookingsList);
            var stampBooking = ConstructStampBooking(openAccount, bookAccountNum, voucherId, openVoucherID, bookAccount.VatCodeID, bookAccount.VatCodeValueID, totalAmount, isStampAccountOnSoll);
            booker.Book(stampBooking);
            return voucherId;
        }

        protected override void MakeBookings(int voucherID, _account stampAccount, bool isStampAccountOnSoll, IEnumerable<IBooking> bookingsList)
        {
            var openVoucherMgr = new OpenVoucherManagement();
            var valuesLoader = new VatCodeValuesLoader();
            
            // Every item must be an IOpenBooking; the foreach cast throws InvalidCastException
            // otherwise.
            foreach (IOpenBooking _openBooking_ in bookingsList)
            {
                var openVoucher = VouchersStorage.GetVoucherByID(_openBooking_.OpenVoucherID);
                var bookings = new List<IBooking>();
                bookings.AddRange(BookingsLoader.LoadBookings(openVoucher).ExceptStamp());
                // Share of the original voucher still open, e.g. 600 open of 1000 total gives 0.6.
                // A TotalAmount of zero makes the decimal division throw DivideByZeroException.
                var ratio = openVoucher.OpenAmount / openVoucher.TotalAmount;
                var newBookings = new List<_booking>();

                foreach (var bookingNet in bookings)
                {
                    // Scaled to the open share and rounded to four places. For example, a 1077
                    // booking with 77 VAT at ratio 0.6 gives 646.2 and 46.2. A gross voucher's
                    // loss line then gets the net 600; otherwise it gets the full 646.2.
                    var valueInVoucherCurrency = Math.Round(ratio * bookingNet.BookAmount, 4);
                    var mwstInVoucherCurrency = Math.Round(bookingNet.MWSTAmount * ratio, 4);

                    newBookings.Add(MakeMainLossBooking(voucherID: voucherID,
                        accountID: stampAccount.AccountID,
                        isStampAccountOnSoll: isStampAccountOnSoll,
                        openvoucherID: _openBooking_.OpenVoucherID,
                        gegenkontoID: _openBooking_.AccountID,
                        amount: openVoucher.IsBrutto
                            ? valueInVoucherCurrency - mwstInVoucherCurrency
                            : valueInVoucherCurrency, vatcodeID: null,
                        vatcodevalueID: null));

                    if (stampAccount.MWSTCodeID.HasValue)
                    {
                        // A VAT reversal line is added only when the stamp account's VAT code maps
                        // to an open-booking VAT account.
                        IVatCode2AccountMap mapper = new VatCode2AccountMap();
                        var acc = mapper.GetOpenBookingVATAccount(stampAccount.MWSTCodeID.Value);
                        if (acc != null)
                        {
                            // Posted on the mapped VAT account, on the same side as the main loss
                            // line, since both receive the negated flag.
                            newBookings.Add(MakeVatBackBooking(voucherID: voucherID,
                                gegenkontoID: _openBooking_.AccountID,
                                isStampAccountOnSoll: isStampAccountOnSoll,
                                vatcodeID: null, vatcodevalueID: null,
                                vatAmount:mwstInVoucherCurrency, openVoucherID: _openBooking_.OpenVoucherID,
                                        vatCodeAccount: acc));
                        }
                    }

                }

                // An open voucher without non-stamp bookings still gets one loss line for its
                // whole open amount. This also guarantees that newBookings[0] exists below.
                if (bookings.Count == 0)
                {
                    newBookings.Add(MakeMainLossBooking(voucherID: voucherID,
                        accountID: stampAccount.AccountID,
                        isStampAccountOnSoll: isStampAccountOnSoll,
                        openvoucherID: _openBooking_.OpenVoucherID,
                        gegenkontoID: _openBooking_.AccountID,
                        amount: openVoucher.OpenAmount,
                        vatcodeID: null,
                        vatcodevalueID: null)); 

                }
                // Every line built above has IsSoll equal to the negated flag, so this sums all of
                // them.
                var sum = (from item in newBookings where item.IsSoll == !isStampAccountOnSoll select item.BookAmount).Sum();
                // Any gap between the open booking's amount and the sum, such as rounding left by
                // the four-place scaling, goes onto the first line. For example, 646.2 requested
                // against 646.1999 summed adds 0.0001.
                newBookings[0].BookAmount += _openBooking_.BookAmount - sum;

                booker.BookRange(newBookings);

                // The reduction targets the open booking's VoucherID, while the loss lines
                // reference its OpenVoucherID.
                openVoucherMgr.UpdateOpenAmountInVoucher(_openBooking_.VoucherID, _openBooking_.BookAmount);
            }
            // Closing happens only after every open booking is posted, once for each ID returned
            // by GetVouchersID.
            foreach (var id in bookingsList.GetVouchersID())
            {
                openVoucherMgr.CloseVoucher(id);
            }
        }

        /// <summary>
        /// Builds a visible loss line on accountID against gegenkontoID, on the side opposite the
        /// flag it receives.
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
                IsSoll = !isStampAccountOnSoll,
                IsStampAccount = false,
                OpenVoucherID = openvoucherID,
                VatCodeID = vatcodeID,
                VatCodeValueID = vatcodevalueID
            };
            return result;
        }

        /// <summary>
        /// Like MakeMainLossBooking but on the VAT account, with ShownInVoucer false, and with its
        /// side likewise opposite the flag it receives.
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
        /// The book account becomes Soll and supplies the voucher's VAT code, and the stamp
        /// argument becomes Haben. The voucher is stored closed with nothing open. isTemplate,
        /// totalAmount and the flag are ignored.
        /// </summary>
        protected override _Voucher ConstructVoucherData(_Voucher _voucher, bool isTemplate, _account stampAccount, _account bookAccount, int? vatcodevalueid, decimal totalAmount, bool isStampAccountOnSoll)
        {
            var newVoucher = _voucher;
            newVoucher.AccountSollID = bookAccount.AccountID;
            newVoucher.AccountHabenID = stampAccount.AccountID;
            newVoucher.AccountSoll = bookAccount;
            newVoucher.SollAccount = bookAccount;
            newVoucher.HabenAccount = stampAccount;
            newVoucher.IsFreeBooking = false;
            newVoucher.IsInitial = false;
            newVoucher.IsTemplate = false;
            newVoucher.TotalAmount = _voucher.TotalAmount;
            newVoucher.IsClosed = true;
            newVoucher.VatCodeID = bookAccount.MWSTCodeID;
            newVoucher.VatCodeValueID = vatcodevalueid;
            newVoucher.OpenAmount = 0.0m;


            return newVoucher;
        }

        /// <summary>
        /// The stamp line goes on the side opposite the flag it receives, and Store passes the
        /// unflipped flag. The VAT code arguments are not used.
        /// </summary>
        protected override _booking ConstructStampBooking(_account stampAccount, _account bookAccount, int voucherID, int openVoucherID, int vatCodeID, int vatCodeValueID, decimal totalAmount, bool isStampAccountOnSoll)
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
