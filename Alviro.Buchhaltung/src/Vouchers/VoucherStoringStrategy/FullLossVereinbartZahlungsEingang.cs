/*
 * Stores a closed write-off voucher for incoming payments that settles open vouchers. Store takes
 * the first booking's account for the current year and saves the voucher with the stamp account on
 * Soll. It then passes the unchanged flag into MakeBookings, where the stamp account serves as the
 * loss account. Each open voucher's non-stamp bookings are prorated by its open share into loss
 * bookings and optional VAT-back bookings, all on the flag's side. A stamp booking on the opposite
 * side follows. Open amounts are updated and the listed vouchers closed once every item is booked.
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
    internal class FullLossVereinbartZahlungsEingang : BaseOpenVoucherStoringStrategy, IVoucherStoringStrategy
    {
        public FullLossVereinbartZahlungsEingang()
        { }

        public override int Store(_Voucher voucher, string stampAccountNumber, decimal totalAmount, bool isStampAccountOnSoll, IEnumerable<IBooking> bookingsList)
        {
            var isTemplate = false;
            var stampAccount = KontoplanSrv.GetAccountByNum(stampAccountNumber);
            // The first booking alone supplies the account, the VAT values and the open voucher
            // ID. An empty list makes First() throw.
            var incomingBooking = bookingsList.First();
            var bookAccount = KontoplanSrv.GetAccountByIdInCurrentYear(incomingBooking.AccountID);
            // lossAccount is the same account as bookAccount, so the stamp booking below uses it
            // for both AccountID and GegenkontoID.
            var lossAccount = bookAccount;
            var voucherData = ConstructVoucherData(
                voucher, isTemplate, stampAccount, lossAccount, incomingBooking.VatCodeValueID, totalAmount, !isStampAccountOnSoll);

            // The voucher is saved before the bookings because each booking carries this voucher
            // ID.
            var voucherID = CommonVouchersManagement.SaveVoucherData(voucherData);
            var openVoucherID = incomingBooking.As<IOpenBooking>().OpenVoucherID;
            // The flag goes in unchanged here, and the stamp account is passed in the role of
            // MakeBookings' lossAccount.
            MakeBookings(voucherID, stampAccount, isStampAccountOnSoll, bookingsList);
            // The stamp booking's IsSoll is the negated flag, opposite the loss bookings.
            var stampBooking = ConstructStampBooking(bookAccount, lossAccount, voucherID, openVoucherID,
                incomingBooking.VatCodeID, incomingBooking.VatCodeValueID, totalAmount, isStampAccountOnSoll);
            booker.Book(stampBooking);
            return voucherID;
        }

        protected override void MakeBookings(int voucherID, _account lossAccount, bool isStampAccountOnSoll, IEnumerable<IBooking> bookingsList)
        {
            var omanager = new OpenVoucherManagement();
            var loader = new VatCodeValuesLoader();
            foreach (var item in bookingsList.Cast<IOpenBooking>())
            {
                var openVoucher = VouchersStorage.GetVoucherByID(item.OpenVoucherID);
                var bookings = new List<IBooking>();

                // For an initial gross voucher, only bookings whose two VAT IDs both differ from
                // -1 are kept.
                if (openVoucher.IsInitial && openVoucher.IsBrutto)
                {
                    foreach (var openBooking in BookingsLoader.LoadBookings(openVoucher).ExceptStamp().Where(
                        openBooking => openBooking.VatCodeID != -1 && openBooking.VatCodeValueID != -1))
                    {
                        bookings.Add(openBooking);
                    }
                }
                else
                {
                    bookings.AddRange(BookingsLoader.LoadBookings(openVoucher).ExceptStamp());
                }

                // This is the still-open share of the voucher; for example, OpenAmount 50 of
                // TotalAmount 200 gives 0.25. A TotalAmount of zero throws DivideByZeroException.
                var rate = openVoucher.OpenAmount / openVoucher.TotalAmount;

                var resultingBookings = new List<_booking>();
                foreach (var itemLocal in bookings)
                {
                    // The values are rounded to 4 places. With rate 0.25, BookAmount 119 and
                    // MWSTAmount 19 give 29.75 and 4.75, so a gross voucher books 25.00 as loss
                    // and a net one books 29.75.
                    var vatamount = System.Math.Round(rate * itemLocal.BookAmount, 4);
                    var amount = System.Math.Round(itemLocal.MWSTAmount * rate, 4);
                    resultingBookings.Add(MakeMainLossBooking(voucherID, lossAccount.AccountID, isStampAccountOnSoll,
                        item.OpenVoucherID, item.AccountID, openVoucher.IsBrutto ? vatamount - amount : vatamount,
                        itemLocal.VatCodeID, itemLocal.VatCodeValueID));

                    // Whether a VAT-back booking is made depends on the stamp account's VAT code,
                    // because that account arrives here as lossAccount.
                    if (lossAccount.MWSTCodeID != null)
                    {
                        IVatCode2AccountMap map = new VatCode2AccountMap();
                        _account vataccount = map.GetOpenBookingVATAccount(lossAccount.MWSTCodeID.Value);
                        // The flag is negated here and negated again inside MakeVatBackBooking, so
                        // VAT-back bookings land on the same side as the loss bookings.
                        if (vataccount != null)
                            resultingBookings.Add(MakeVatBackBooking(voucherID, item.AccountID, !isStampAccountOnSoll, itemLocal.VatCodeID, itemLocal.VatCodeValueID, amount, item.OpenVoucherID, vataccount));
                    }
                }
                // When there is nothing to prorate, a single loss booking for the whole open
                // amount ensures that resultingBookings[0] exists.
                if (bookings.Count == 0)
                    resultingBookings.Add(MakeMainLossBooking(voucherID, lossAccount.AccountID, isStampAccountOnSoll,
                        item.OpenVoucherID, item.AccountID, openVoucher.OpenAmount,
                        null, null));
                // All bookings built above have IsSoll equal to the flag, so allSum covers them
                // all. The first booking absorbs the rounding difference to the item's BookAmount,
                // so 30 against 29.9999 adds 0.0001.
                var allSum = resultingBookings.Where(booking => booking.IsSoll == isStampAccountOnSoll).Sum(booking => booking.BookAmount);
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
        /// Builds a loss booking that is shown in the voucher. It takes the flag as received, so it
        /// lands on the same side as the incoming flag.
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
                IsSoll = isStampAccountOnSoll,
                VatCodeID = vatcodeID,
                VatCodeValueID = vatcodevalueID,
                IsStampAccount = false,
                OpenVoucherID = openvoucherID
            };
        }

        /// <summary>
        /// Builds a VAT-back booking hidden from the voucher, whose IsSoll is the negation of the
        /// flag it receives.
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
        /// Produces a closed voucher with stampAccount on Soll and bookAccount on Haben, and takes
        /// VatCodeID from stampAccount. The isTemplate and totalAmount arguments are not used, so
        /// IsTemplate is false and TotalAmount keeps the incoming value.
        /// </summary>
        protected override _Voucher ConstructVoucherData(_Voucher _voucher, bool isTemplate, _account stampAccount, _account bookAccount, int? vatcodevalueid, decimal totalAmount, bool isStampAccountOnSoll)
        {
            _Voucher voucher = _voucher;

            voucher.AccountSollID = stampAccount.AccountID;
            voucher.AccountHabenID = bookAccount.AccountID;
            voucher.AccountSoll = stampAccount;
            voucher.SollAccount = stampAccount;
            voucher.HabenAccount = bookAccount;
            voucher.IsFreeBooking = false;
            voucher.IsInitial = false;
            voucher.IsTemplate = false;
            voucher.TotalAmount = _voucher.TotalAmount;
            voucher.IsClosed = true;
            // Closed write-off vouchers have no open amount left.
            voucher.OpenAmount = 0m;
            voucher.VatCodeID = stampAccount.MWSTCodeID;
            voucher.VatCodeValueID = vatcodevalueid;

            return voucher;
        }

        /// <summary>
        /// The VAT code arguments are not copied onto the booking. Its IsSoll is the negation of
        /// the flag it receives, so in Store it sits opposite the loss bookings.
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
