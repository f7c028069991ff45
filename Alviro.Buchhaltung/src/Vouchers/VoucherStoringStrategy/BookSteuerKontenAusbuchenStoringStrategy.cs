/*
 * Stores a voucher that books out tax accounts through a RealBooker. Store resolves the stamp
 * account by number and the book account from the first booking's account. It saves the voucher
 * header and books the stamp line, then posts the booking lines. In MakeBookings, first-line
 * bookings are posted as given and second-line bookings have their Soll side flipped before
 * posting.
 */
using System.Collections.Generic;
using DataAccess.Buchhaltung.Buchen;
using DataAccess;
using DataAccess.Buchhaltung.Buchen.Bookers;
using DataAccess.Buchhaltung.Buchen.Helpers;
using Alviro.Common.Enums;
using System.Linq;

namespace Alviro.Buchhaltung.Vouchers.VoucherStoringStrategy
{
    class BookSteuerKontenAusbuchenStoringStrategy : AbstractStoringStrategy, IVoucherStoringStrategy
    {
        public BookSteuerKontenAusbuchenStoringStrategy()
        {
            booker = new RealBooker(new AccountSaldo());
        }

        public override int Store(_Voucher voucher, string stampAccountNumber, decimal totalAmount,
            bool isStampAccountOnSoll, System.Collections.Generic.IEnumerable<IBooking> bookingsList)
        {
            bool isTemplate = false;
            _account stampAccount = KontoplanSrv.GetAccountByNum(stampAccountNumber);
            // First() throws InvalidOperationException on an empty list, so at least one booking
            // is required; its account and VAT IDs shape the header and the stamp line.
            IBooking firstBooking = bookingsList.First();
            _account booking_account = KontoplanSrv.GetAccountByID(firstBooking.AccountID);
            _Voucher _voucher = ConstructVoucherData(voucher, isTemplate, stampAccount,
                booking_account, firstBooking.VatCodeValueID, totalAmount, isStampAccountOnSoll, true);
            // The voucher must be saved first, because its returned ID is stamped on every booking
            // that follows.
            int voucherID = VoucherStoringManager.SaveVoucherData(_voucher);
            _booking stampBooking = ConstructStampBooking(stampAccount, booking_account,
                voucherID, firstBooking.VatCodeID, firstBooking.VatCodeValueID, totalAmount, isStampAccountOnSoll);
            BookStampAccount(stampBooking);
            MakeBookings(voucherID, stampAccount, isStampAccountOnSoll, bookingsList);

            return voucherID;
        }

        public void BookStampAccount(_booking stampBooking)
        {
            booker.Book(stampBooking);
        }

        /// <summary>
        /// Bookings whose BelongList is neither FirstLine nor SecondLine are skipped.
        /// </summary>
        protected void MakeBookings(int voucherID, _account stampAccount, bool isStampAccountOnSoll, System.Collections.Generic.IEnumerable<IBooking> bookingsList)
        {
            using (IVatCode2AccountMap map = new VatCode2AccountMap())
            {
                //First line books
                foreach (IBooking booking in bookingsList.Where(item => item.BelongList == AccountLineNumberInVoucher.FirstLine))
                {
                    booker.BookRange(booking.Book(voucherID, stampAccount.AccountID, map));
                }

                //Second line books
                foreach (IBooking booking in bookingsList.Where(item => item.BelongList == AccountLineNumberInVoucher.SecondLine))
                {
                    // This flips IsSoll on the caller's booking object itself, so storing the same
                    // list a second time would flip it back.
                    booking.IsSoll = !booking.IsSoll;
                    booker.BookRange(booking.Book(voucherID, stampAccount.AccountID, map));
                }
            }
        }
    }
}
