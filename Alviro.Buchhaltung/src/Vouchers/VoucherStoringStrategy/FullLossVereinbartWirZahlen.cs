/*
 * Stores a closed write-off voucher that settles one or more open vouchers. Store saves the
 * voucher first. MakeBookings then loads each referenced open voucher and prorates that voucher's
 * own non-stamp bookings by its still-open share. It books the resulting loss bookings plus
 * optional VAT-back bookings, after which Store books a stamp booking for the total. The
 * Soll/Haben flag is negated before MakeBookings, so the loss bookings end up on the side of the
 * original flag and the stamp booking on the opposite side. After booking, each item's open amount
 * is updated and the vouchers listed by GetVouchersID are closed.
 */
using Alviro.Buchhaltung.Vouchers.ExtentionMethods;
using Alviro.Common.ExtensionMethods;
using DataAccess;
using DataAccess.Buchhaltung.Buchen;
using DataAccess.Buchhaltung.Buchen.Bookings;
using DataAccess.Buchhaltung.Buchen.Helpers;
using System.Collections.Generic;
using System.Linq;

namespace Alviro.Buchhaltung.Vouchers.VoucherStoringStrategy
{
    internal class FullLossVereinbartWirZahlen : BaseOpenVoucherStoringStrategy, IVoucherStoringStrategy
    {
        public FullLossVereinbartWirZahlen()
        { }

        public override int Store(_Voucher voucher, string stampAccountNumber, decimal totalAmount, bool isStampAccountOnSoll, IEnumerable<IBooking> bookingsList)
        {
            var isTemplate = false;
            var stampAccount = KontoplanSrv.GetAccountByNum(stampAccountNumber);
            // The first booking alone supplies the account, the VAT values and the open voucher ID
            // for the voucher and the stamp booking. An empty list makes First() throw.
            var incomingBooking = bookingsList.First();
            var bookAccount = KontoplanSrv.GetAccountByID(incomingBooking.AccountID);
            // The account is fetched again by its number, and that one result serves as both
            // account and lossAccount, so both the Soll and Haben sides of the voucher point at
            // it.
            var account = KontoplanSrv.GetAccountByNum(bookAccount.AccountNum.ToString());
            var lossAccount = account;
            var voucherData = ConstructVoucherData(
                voucher, isTemplate, account, lossAccount, incomingBooking.VatCodeValueID, totalAmount, !isStampAccountOnSoll);

            var voucherID = CommonVouchersManagement.SaveVoucherData(voucherData);
            // As<IOpenBooking> yields the first booking's open voucher ID, which is put on the
            // stamp booking.
            var openVoucherID = incomingBooking.As<IOpenBooking>().OpenVoucherID;
            // The negated flag is passed here and MakeMainLossBooking negates it again, so the
            // loss bookings take IsSoll equal to the original isStampAccountOnSoll.
            MakeBookings(voucherID, stampAccount, !isStampAccountOnSoll, bookingsList);
            // account and lossAccount are the same, so the stamp booking has that account as both
            // AccountID and GegenkontoID. Its IsSoll is the negated original flag, opposite the
            // loss bookings.
            var stampBooking = ConstructStampBooking(account, lossAccount, voucherID, openVoucherID,
                incomingBooking.VatCodeID, incomingBooking.VatCodeValueID, totalAmount, isStampAccountOnSoll);
            booker.Book(stampBooking);
            return voucherID;
        }

        protected override void MakeBookings(int voucherID, _account stampAccount, bool isStampAccountOnSoll, IEnumerable<IBooking> bookingsList)
        {
            var omanager = new OpenVoucherManagement();
            var loader = new VatCodeValuesLoader();
            foreach (var item in bookingsList.Cast<IOpenBooking>())
            {
                var openVoucher = VouchersStorage.GetVoucherByID(item.OpenVoucherID);
                var bookings = new List<IBooking>();

                // For an initial gross voucher, only bookings whose two VAT IDs both differ from
                // -1 are kept. Each kept booking is cast to BruttoBooking, which throws for any
                // other type.
                if (openVoucher.IsInitial && openVoucher.IsBrutto)
                {
                    foreach (BruttoBooking openBooking in BookingsLoader.LoadBookings(openVoucher).ExceptStamp().Where(
                        openBooking => openBooking.VatCodeID != -1 && openBooking.VatCodeValueID != -1))
                    {  
                        bookings.Add(openBooking);
                    }
                }
                else
                {
                    bookings.AddRange(BookingsLoader.LoadBookings(openVoucher).ExceptStamp());
                }

                // This is the still-open share of the voucher. For example, OpenAmount 50 of
                // TotalAmount 200 gives 0.25. A TotalAmount of zero makes the decimal division
                // throw DivideByZeroException.
                var rate = openVoucher.OpenAmount / openVoucher.TotalAmount;

                var resultingBookings = new List<_booking>();
                foreach (var itemLocal in bookings)
                {
                    // vatamount holds the prorated book amount and amount holds the prorated MWST
                    // amount, both rounded to 4 places. With rate 0.25, BookAmount 119 and
                    // MWSTAmount 19, they are 29.75 and 4.75, so a gross voucher books 25.00 as
                    // loss.
                    var vatamount = System.Math.Round(rate * itemLocal.BookAmount, 4);
                    var amount = System.Math.Round(itemLocal.MWSTAmount * rate, 4);
                    resultingBookings.Add(MakeMainLossBooking(voucherID, stampAccount.AccountID, isStampAccountOnSoll,
                        item.OpenVoucherID, item.AccountID, openVoucher.IsBrutto ? vatamount - amount : vatamount,
                        itemLocal.VatCodeID, itemLocal.VatCodeValueID));

                    // A VAT-back booking for the prorated MWST amount is added only when the stamp
                    // account has a VAT code and the map returns an account for it.
                    if (stampAccount.MWSTCodeID != null)
                    {
                        IVatCode2AccountMap map = new VatCode2AccountMap();
                        _account vataccount = map.GetOpenBookingVATAccount(stampAccount.MWSTCodeID.Value);
                        if (vataccount != null)
                            resultingBookings.Add(MakeVatBackBooking(voucherID, item.AccountID, isStampAccountOnSoll,
                                itemLocal.VatCodeID, itemLocal.VatCodeValueID, amount, item.OpenVoucherID, vataccount));
                    }
                }
                // When there is nothing to prorate, one loss booking for the whole open amount is
                // used, without VAT codes. This also guarantees that resultingBookings[0] exists
                // below.
                if (bookings.Count == 0)
                    resultingBookings.Add(MakeMainLossBooking(voucherID, stampAccount.AccountID, isStampAccountOnSoll,
                        item.OpenVoucherID, item.AccountID, openVoucher.OpenAmount,
                        null, null));
                // Every booking built above has IsSoll equal to the negated flag, so allSum covers
                // all of them. The first booking absorbs the difference to the item's BookAmount;
                // for example, 30 against 29.9999 adds 0.0001, so rounding cannot change the
                // booked total.
                var allSum = resultingBookings.Where(booking => booking.IsSoll == !isStampAccountOnSoll).Sum(booking => booking.BookAmount);
                resultingBookings[0].BookAmount = resultingBookings[0].BookAmount + (item.BookAmount - allSum);
                booker.BookRange(resultingBookings);
                // The update is keyed by the item's VoucherID, while the loads above use
                // OpenVoucherID.
                omanager.UpdateOpenAmountInVoucher(item.VoucherID, item.BookAmount);
            }
            // Closing runs only after every item has been booked and updated.
            foreach (var id in bookingsList.GetVouchersID())
            {
                omanager.CloseVoucher(id);
            }
        }

        /// <summary>
        /// Builds a loss booking that is shown in the voucher, on accountID, with the open
        /// booking's account as counter account. Its IsSoll is the negation of the flag it
        /// receives.
        /// </summary>
        private _booking MakeMainLossBooking(int voucherID, int accountID, bool isStampAccountOnSoll, int openvoucherID, int gegenkontoID, decimal amount, int? vatcodeID, int? vatcodevalueID)
        {
            return new _booking()
            {
                GegenkontoID = gegenkontoID,
                ShownInVoucer = true,
                VoucherID = voucherID,
                VoucherAmount = amount,
                BookAmount = amount,
                AccountID = accountID,
                PositionInVoucher = 1,
                IsSoll = !isStampAccountOnSoll,
                VatCodeID = vatcodeID,
                VatCodeValueID = vatcodevalueID,
                IsStampAccount = false,
                OpenVoucherID = openvoucherID
            };
        }

        /// <summary>
        /// Builds a booking of the same shape as the loss booking, but on the VAT account and
        /// hidden from the voucher. Its side is the same for the same flag.
        /// </summary>
        private _booking MakeVatBackBooking(int voucherID, int gegenkontoID, bool isStampAccountOnSoll, int? vatcodeID, int? vatcodevalueID, decimal vatAmount, int openVoucherID, _account vatCodeAccount)
        {
            return new _booking()
            {
                GegenkontoID = gegenkontoID,
                ShownInVoucer = false,
                VoucherID = voucherID,
                VoucherAmount = vatAmount,
                BookAmount = vatAmount,
                AccountID = vatCodeAccount.AccountID,
                PositionInVoucher = 1,
                IsSoll = !isStampAccountOnSoll,
                VatCodeID = vatcodeID,
                VatCodeValueID = vatcodevalueID,
                IsStampAccount = false,
                OpenVoucherID = openVoucherID
            };
        }

        /// <summary>
        /// Produces a closed voucher with bookAccount on Soll and stampAccount on Haben, whatever
        /// the flag is. The isTemplate and totalAmount arguments are not used, so IsTemplate is
        /// false and TotalAmount keeps the incoming voucher's value.
        /// </summary>
        protected override _Voucher ConstructVoucherData(_Voucher _voucher, bool isTemplate, _account stampAccount, _account bookAccount, int? vatcodevalueid, decimal totalAmount, bool isStampAccountOnSoll)
        {
            _Voucher voucher = _voucher;

            voucher.AccountSollID = bookAccount.AccountID;
            voucher.AccountHabenID = stampAccount.AccountID;
            voucher.AccountSoll = bookAccount;
            voucher.SollAccount = bookAccount;
            voucher.HabenAccount = stampAccount;
            voucher.IsFreeBooking = false;
            voucher.IsInitial = false;
            voucher.IsTemplate = false;
            voucher.TotalAmount = _voucher.TotalAmount;
            voucher.IsClosed = true;
            voucher.VatCodeID = bookAccount.MWSTCodeID;
            voucher.VatCodeValueID = vatcodevalueid;
            // Closed write-off vouchers have no open amount left.
            voucher.OpenAmount = 0m;

            return voucher;
        }

        /// <summary>
        /// The VAT code arguments are not copied, so this stamp booking carries only the open
        /// voucher ID as a reference. Its IsSoll is the negation of the flag it receives.
        /// </summary>
        protected override _booking ConstructStampBooking(_account stampAccount, _account bookAccount, int voucherID, int openVoucherID, int vatCodeID, int vatCodeValueID, decimal totalAmount, bool isStampAccountOnSoll)
        {
            return new _booking()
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
        }
    }
}
