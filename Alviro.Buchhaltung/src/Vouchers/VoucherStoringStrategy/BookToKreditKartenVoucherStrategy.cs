/*
 * Stores a voucher for a stamp account together with its bookings, posting all of them through one
 * AufRechnungBooker. Store fills the voucher's Soll and Haben sides from the stamp account and the
 * account of the first booking. It then saves the voucher to obtain its ID and books a stamp
 * booking for the full total. Ordinary voucher types let each IBooking build its own bookings
 * against a shared VAT code map. The Export type instead splits the bookings by voucher line and
 * books each line with a fixed VAT code. The booker field is shared by all these steps and is
 * released by Dispose.
 */
using System.Collections.Generic;
using System.Linq;
using Alviro.Buchhaltung.Vouchers.Classes;
using Alviro.Common.Enums;
using DataAccess;
using DataAccess.Buchhaltung.Buchen.Bookers;
using DataAccess.Buchhaltung.Buchen.Bookings;
using DataAccess.Buchhaltung.Buchen.Helpers;
using DataAccess.Buchhaltung.Buchen;
using Alviro.Common.ExtensionMethods;

namespace Alviro.Buchhaltung.Vouchers.VoucherStoringStrategy
{
    internal class BookToKreditKartenVoucherStrategy : IVoucherStoringStrategy, System.IDisposable
    {
        #region ATTRIBUTES
        /// <summary>
        /// These numbers are passed to MwstCodesSrv.GetMWSTCodeID to find the VAT code that is set
        /// on every first-line or second-line booking of an Export voucher.
        /// </summary>
        private const int FirstLineVatCode = 5;
        private const int SecondLineVatCode = 6;
        /// <summary>
        /// Shared by Store, MakeBookings and the line-specific methods. Dispose sets it to null, so
        /// no booking method can run after Dispose.
        /// </summary>
        protected IBooker booker;
        /// <summary>
        /// Holds the voucher passed to the most recent Store call.
        /// </summary>
        protected _Voucher _voucher;
        #endregion

        #region CONSTRUCTORS
        /// <summary>
        /// Each instance books through an AufRechnungBooker built on a new AccountSaldo.
        /// </summary>
        public BookToKreditKartenVoucherStrategy()
        {
            booker = new AufRechnungBooker(new AccountSaldo());
        }
        #endregion

        #region IVoucherStoringStrategy IMPLEMENTATION
        /// <summary>
        /// saves voucher and booking and returns voucher ID
        /// </summary>
        /// <returns>return voucherid</returns>
        /// <param name="voucher">voucher form data</param>
        /// <param name="stampAccountNumber">stamp accountnumber</param>
        /// <param name="totalAmount">voucherAmount</param>
        /// <param name="isStampAccountOnSoll">shows that stamp account have to debit in voucher</param>
        /// <param name="bookingsList">list of bookings</param>
        public int Store(
            _Voucher voucher, 
            string stampAccountNumber, 
            decimal totalAmount, 
            bool isStampAccountOnSoll, 
            IEnumerable<IBooking> bookingsList)
        {
            // bookingsList must hold at least one booking, because First() throws
            // InvalidOperationException on an empty sequence. The first booking alone decides the
            // book account and the VAT values of both the voucher and the stamp booking.
            _voucher = voucher;
            var isTemplate = false;
            var stampAccount = KontoplanSrv.GetAccountByNum(stampAccountNumber);
            var bookAccount = KontoplanSrv.GetAccountByID(bookingsList.First().AccountID);
            var voucherData = ConstructVoucherData(
                voucher, 
                isTemplate, 
                stampAccount, 
                bookAccount, 
                bookingsList.First().VatCodeValueID, 
                totalAmount, 
                isStampAccountOnSoll);

            // The voucher is saved before any booking because every booking below carries the ID
            // returned here.
            var voucherID = VoucherStoringManager.SaveVoucherData(voucherData);

            var stampBooking = ConstructStampBooking(
                stampAccount, 
                bookAccount, 
                voucherID, 
                bookingsList.First().VatCodeID, 
                bookingsList.First().VatCodeValueID, 
                totalAmount, 
                isStampAccountOnSoll);
            // The stamp booking puts the whole totalAmount on the stamp account at position 1,
            // before any detail booking is made.
            BookStampAccount(stampBooking);
            var vouchertype =
                VoucherTypeElementManager.GetVoucherTypeStructure(((_voucher) voucher).VoucherTypeID.Value);
            // Only a voucher type whose Ref equals Export takes the split path, and the comparison
            // is case-sensitive.
            if (!vouchertype.Ref.Equals("Export"))
            {
                MakeBookings(voucherID, stampAccount, isStampAccountOnSoll, bookingsList);
            }
            else
            {
                // On this path, bookings whose BelongList is neither FirstLine nor SecondLine are
                // not booked.
                MakeFirstLineBookings(voucherID, stampAccount,
                    bookingsList.Where(item => item.BelongList == AccountLineNumberInVoucher.FirstLine).ToList());
                MakeSecondLIneBookings(voucherID, stampAccount,
                    bookingsList.Where(item => item.BelongList == AccountLineNumberInVoucher.SecondLine).ToList());
            }
            return voucherID;
        }

        public void BookStampAccount(_booking stampBooking)
        {
            booker.Book(stampBooking);
        }

        protected void MakeBookings(
            int voucherID, 
            _account stampAccount, 
            bool isStampAccountOnSoll, 
            IEnumerable<IBooking> bookingsList)
        {
            // One map serves all items and is disposed when the loop ends. Each item's bookings
            // are handed to BookRange while the map is still open.
            using (var map = new VatCode2AccountMap())
            {
                foreach (var item in bookingsList)
                {
                    booker.BookRange(item.Book(voucherID, stampAccount.AccountID, map));
                }
            }
        }

        private void MakeFirstLineBookings(int voucherID, _account stampAccount, IList<IBooking> bookingsList)
        {
            // The VAT code ID is looked up once and set on every booking of the line, while
            // VatCodeValueID is cleared.
            var vatcodeval = MwstCodesSrv.GetMWSTCodeID(BookToKreditKartenVoucherStrategy.FirstLineVatCode);
            
            foreach (var item in bookingsList)
            {
                // Each item becomes one booking with the stamp account as counter account.
                // BookAmount is FactAmount minus MWSTAmount, so FactAmount 119 with MWSTAmount 19
                // books 100, while VoucherAmount keeps the item's BookAmount.
                var booking = new _booking
                {
                    GegenkontoID = stampAccount.AccountID,
                    ShownInVoucer = true,
                    VoucherID = voucherID,
                    VoucherAmount = item.BookAmount,
                    BookAmount = item.FactAmount - item.MWSTAmount,
                    AccountID = item.AccountID,
                    PositionInVoucher = (int) item.BelongList,
                    IsSoll = item.IsSoll,
                    VatCodeID = vatcodeval,
                    VatCodeValueID = null,
                    IsStampAccount = item.IsStampAccount
                };
                booker.Book(booking);
            }
        }

        private void MakeSecondLIneBookings(int voucherID, _account stampAccount, List<IBooking> bookingsList)
        {
            // Builds bookings of the same shape as MakeFirstLineBookings; only the VAT code
            // differs, looked up from SecondLineVatCode.
            var vatcodeval2 = MwstCodesSrv.GetMWSTCodeID(BookToKreditKartenVoucherStrategy.SecondLineVatCode);
            
            foreach (var item in bookingsList)
            {
                var booking = new _booking
                {
                    GegenkontoID = stampAccount.AccountID,
                    ShownInVoucer = true,
                    VoucherID = voucherID,
                    VoucherAmount = item.BookAmount,
                    BookAmount = item.FactAmount - item.MWSTAmount,
                    AccountID = item.AccountID,
                    PositionInVoucher = (int) item.BelongList,
                    IsSoll = item.IsSoll,
                    VatCodeID = vatcodeval2,
                    VatCodeValueID = null,
                    IsStampAccount = item.IsStampAccount
                };
                booker.Book(booking);
            }
        }

        /// <summary>
        /// Fills the passed voucher in place and returns that same instance. A false flag puts the
        /// book account on Soll and the stamp account on Haben. The else-if branch matches exactly
        /// when the flag is true and swaps the two accounts.
        /// </summary>
        protected _Voucher ConstructVoucherData(
            _Voucher _voucher, 
            bool isTemplate, 
            _account stampAccount, 
            _account bookAccount, 
            int? vatcodevalueid, 
            decimal totalAmount, 
            bool isStampAccountOnSoll)
        {
            var isStampAccountonHaben = true;
            _Voucher voucher = _voucher;
            if (isStampAccountOnSoll == false)
            {
                voucher.AccountSollID = bookAccount.AccountID;
                voucher.AccountHabenID = stampAccount.AccountID;
                voucher.AccountSoll = bookAccount;
                voucher.SollAccount = bookAccount;
                voucher.HabenAccount = stampAccount;
            }
            else if (isStampAccountOnSoll == isStampAccountonHaben)
            {
                voucher.AccountSollID = stampAccount.AccountID;
                voucher.AccountHabenID = bookAccount.AccountID;
                voucher.AccountSoll = stampAccount;
                voucher.SollAccount = stampAccount;
                voucher.HabenAccount = bookAccount;
            }
            // The voucher is saved as open and non-initial, not a free booking, with OpenAmount
            // starting at the full totalAmount.
            voucher.IsFreeBooking = false;
            voucher.IsInitial = false;
            voucher.IsTemplate = isTemplate;
            voucher.TotalAmount = totalAmount;
            voucher.IsClosed = false;
            voucher.OpenAmount = totalAmount;
            // VatCodeID comes from the book account, while VatCodeValueID comes from the first
            // incoming booking.
            voucher.VatCodeID = bookAccount.MWSTCodeID;
            voucher.VatCodeValueID = vatcodevalueid;
            return voucher;
        }

        /// <summary>
        /// build the stamp booking
        /// </summary>
        protected _booking ConstructStampBooking(
            _account stampAccount, 
            _account bookAccount, 
            int voucherID, 
            int vatCodeID, 
            int vatCodeValueID, 
            decimal totalAmount, 
            bool isStampAccountOnSoll)
        {
            // The stamp booking sits on the stamp account with the book account as counter
            // account. It takes its Soll or Haben side from the flag and carries the full total in
            // both amounts.
            return new _booking()
            {
                GegenkontoID = bookAccount.AccountID,
                ShownInVoucer = true,
                VoucherID = voucherID,
                VoucherAmount = totalAmount,
                BookAmount = totalAmount,
                AccountID = stampAccount.AccountID,
                PositionInVoucher = 1,
                IsSoll = isStampAccountOnSoll,
                VatCodeID = vatCodeID,
                VatCodeValueID = vatCodeValueID,
                IsStampAccount = true
            };
        }
        #endregion
        #region IDisposable IMPLEMENTION
        /// <summary>
        /// Only the first call releases the booker; later calls just repeat SuppressFinalize.
        /// </summary>
        public void Dispose()
        {
            if (!IsDisposed)
            {
                booker = null;
                IsDisposed = true;
            }
            System.GC.SuppressFinalize(this);
        }

        private bool IsDisposed;
        #endregion
    }
}
