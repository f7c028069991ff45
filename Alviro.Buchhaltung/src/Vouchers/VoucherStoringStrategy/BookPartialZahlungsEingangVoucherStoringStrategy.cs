/*
 * Stores an incoming payment voucher that settles open vouchers, by overriding the hooks of the
 * base open-voucher strategy. For each booking, MakeBookings reduces the open voucher it names,
 * closes that voucher when paid, and posts its lines under the new voucher. The VAT-code map is
 * shared across the loop and disposed at the end. The header puts the stamp account on Soll and
 * the book account on Haben. The stamp line gets -1 VAT IDs.
 */
using System.Collections.Generic;
using DataAccess.Buchhaltung.Buchen.Helpers;
using DataAccess.Buchhaltung.Buchen.Bookings;
using DataAccess;
using DataAccess.Buchhaltung.Buchen;
using Alviro.Common.Enums;

namespace Alviro.Buchhaltung.Vouchers.VoucherStoringStrategy
{
    class BookPartialZahlungsEingangVoucherStoringStrategy :
        BaseOpenVoucherStoringStrategy, IVoucherStoringStrategy
    {
        public BookPartialZahlungsEingangVoucherStoringStrategy()
        {

        }

        protected override void MakeBookings(int voucherID, _account stampAccount, bool isStampAccountOnSoll, IEnumerable<IBooking> bookingsList)
        {
            var openVoucherManagement = new OpenVoucherManagement();
            // The using block disposes the map only after every booking has been posted, so all
            // iterations share one instance.
            using (IVatCode2AccountMap map = new VatCode2AccountMap())
            {
                // The foreach casts each item to IOpenBooking; an item that does not implement it
                // throws InvalidCastException.
                foreach (IOpenBooking booking in bookingsList)
                {
                    openVoucherManagement.UpdateOpenAmountInVoucher(booking.VoucherID, booking.BookAmount);
                    // Ordered after UpdateOpenAmountInVoucher so the paid check sees the new open
                    // amount.
                    openVoucherManagement.CloseIfPaid(booking.VoucherID);
                    // Lines are booked against the new voucherID passed in, not booking.VoucherID.
                    booker.BookRange(booking.Book(voucherID, stampAccount.AccountID, map));
                }
            }
        }

        protected override _Voucher ConstructVoucherData(_Voucher _voucher, bool isTemplate, _account stampAccount,
            _account bookAccount, int? vatcodevalueid, decimal totalAmount, bool isStampAccountOnSoll)
        {
            // Stamp account on Soll, book account on Haben, independent of isStampAccountOnSoll.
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
            // Zero stays zero; any other open amount drops by totalAmount, e.g. 1000 minus 400
            // leaves 600.
            _voucher.OpenAmount = _voucher.OpenAmount == 0.0M ? 0.0M : _voucher.OpenAmount - totalAmount;
            _voucher.VatCodeID = bookAccount.MWSTCodeID;
            _voucher.VatCodeValueID = vatcodevalueid;
            return _voucher;
        }

        protected override _booking ConstructStampBooking(_account stampAccount, _account bookAccount, int voucherID, 
            int openVoucherID, int vatCodeID, int vatCodeValueID, decimal totalAmount, bool isStampAccountOnSoll)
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
