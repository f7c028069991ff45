/*
 * Stores an ordinary voucher through a RealBooker. The stamp account is resolved by number and the
 * book account from the first booking. The header is saved to obtain its ID, the stamp line is
 * booked, and then each booking expands itself into lines posted under that ID. Every booking is
 * posted as given, with no filtering by line and no Soll flipping.
 */
using System.Collections.Generic;
using DataAccess.Buchhaltung.Buchen;
using DataAccess;
using DataAccess.Buchhaltung.Buchen.Bookers;
using DataAccess.Buchhaltung.Buchen.Helpers;
using System.Linq;

namespace Alviro.Buchhaltung.Vouchers.VoucherStoringStrategy
{
    class BookVoucherStrategy : AbstractStoringStrategy, IVoucherStoringStrategy
    {
        public BookVoucherStrategy()
        {
            booker = new RealBooker(new AccountSaldo());
        }

        public override int Store(_Voucher voucher, string stampAccountNumber, decimal totalAmount,
            bool isStampAccountOnSoll, System.Collections.Generic.IEnumerable<IBooking> bookingsList)
        {
            bool isTemplate = false;
            _account stampAccount = KontoplanSrv.GetAccountByNum(stampAccountNumber);
            // First() throws InvalidOperationException on an empty list, and the first booking's
            // account and VAT IDs feed the header and stamp line.
            IBooking firstBooking = bookingsList.First();
            _account booking_account = KontoplanSrv.GetAccountByID(firstBooking.AccountID);
            // Always true here and passed as the base overload's last argument.
            bool isStorning = true;
            _Voucher _voucher = ConstructVoucherData(voucher, isTemplate, stampAccount,
                booking_account, firstBooking.VatCodeValueID, totalAmount, isStampAccountOnSoll, isStorning);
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

        protected void MakeBookings(int voucherID, _account stampAccount, bool isStampAccountOnSoll, System.Collections.Generic.IEnumerable<IBooking> bookingsList)
        {
            using (IVatCode2AccountMap map = new VatCode2AccountMap())
            {
                // The map is shared by all bookings and disposed after the loop ends.
                foreach (IBooking booking in bookingsList)
                {
                    booker.BookRange(booking.Book(voucherID, stampAccount.AccountID, map));
                }
            }
        }
    }
}
