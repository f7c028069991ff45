/*
 * Stores a payment voucher that settles one or more open vouchers, through three hooks that the
 * base open-voucher strategy calls. MakeBookings lowers the open amount of each referenced open
 * voucher and closes it when paid. It then posts that booking's lines under the new payment
 * voucher. ConstructVoucherData puts the stamp account on the Soll side and the book account on
 * the Haben side, with the voucher closed and nothing left open.
 */
using System.Collections.Generic;
using DataAccess.Buchhaltung.Buchen.Helpers;
using DataAccess.Buchhaltung.Buchen.Bookings;
using DataAccess;
using DataAccess.Buchhaltung.Buchen;
using Alviro.Common.Enums;

namespace Alviro.Buchhaltung.Vouchers.VoucherStoringStrategy
{
    class BookPartialKreditkartenKundenVoucherStoringStrategy :
        BaseOpenVoucherStoringStrategy, IVoucherStoringStrategy
    {
        public BookPartialKreditkartenKundenVoucherStoringStrategy()
        {

        }

        /// <summary>
        /// Each element is cast to IOpenBooking by the foreach, so a plain IBooking in the list
        /// throws InvalidCastException.
        /// </summary>
        protected override void MakeBookings(int voucherID, _account stampAccount, bool isStampAccountOnSoll, IEnumerable<IBooking> bookingsList)
        {
            var openVoucherManagement = new OpenVoucherManagement();
            IVatCode2AccountMap map = new VatCode2AccountMap();
            foreach (IOpenBooking booking in bookingsList)
            {
                openVoucherManagement.UpdateOpenAmountInVoucher(booking.VoucherID, booking.BookAmount);
                // Runs after the update, so the paid check sees the amount just reduced.
                openVoucherManagement.CloseIfPaid(booking.VoucherID);
                // Lines are posted under the new payment voucherID, not the open voucher's
                // booking.VoucherID that was just updated.
                booker.BookRange(booking.Book(voucherID, stampAccount.AccountID, map));
            }
        }

        /// <summary>
        /// The Soll/Haben orientation is fixed here and does not follow isStampAccountOnSoll.
        /// </summary>
        protected override _Voucher ConstructVoucherData(_Voucher _voucher, bool isTemplate, _account stampAccount, 
            _account bookAccount, int? vatcodevalueid, decimal totalAmount, bool isStampAccountOnSoll)
        {
            _voucher.AccountSollID = stampAccount.AccountID;
            _voucher.AccountHabenID = bookAccount.AccountID;
            _voucher.AccountSoll = stampAccount;
            _voucher.SollAccount = stampAccount;
            _voucher.HabenAccount = bookAccount;
            _voucher.IsFreeBooking = false;
            _voucher.IsInitial = false;
            _voucher.IsTemplate = false;
            _voucher.TotalAmount = _voucher.TotalAmount;
            _voucher.IsClosed = true;
            // The voucher is stored with zero open amount, whatever amount it arrived with.
            _voucher.OpenAmount = 0.0M;
            _voucher.VatCodeID = bookAccount.MWSTCodeID;
            _voucher.VatCodeValueID = vatcodevalueid;
            return _voucher;
        }

        protected override _booking ConstructStampBooking(_account stampAccount, _account bookAccount, int voucherID, 
            int openVoucherID, int vatCodeID, int vatCodeValueID, decimal totalAmount, bool isStampAccountOnSoll)
        {
            // Stamp line at position 1; VAT is cleared through the _vatCode and _vatCodeValue
            // references instead of ID values.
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
                _vatCode = null,
                _vatCodeValue = null,
                OpenVoucherID = openVoucherID,
                IsStampAccount = true
            };
        }
    }
}
