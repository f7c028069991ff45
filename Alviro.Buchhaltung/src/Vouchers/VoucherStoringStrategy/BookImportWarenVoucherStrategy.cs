/*
 * Stores an import-goods voucher and posts its bookings. Store saves the voucher header first,
 * because every booking needs the stored voucher ID, then books one stamp booking for the total
 * amount, then hands the list to MakeBookings. MakeBookings books the Line2 entries through each
 * entry's own Book method. It then rebooks at most one Line1 entry per listed input-tax account,
 * with a fixed VAT code. Every posting goes through the single booker created in the constructor.
 */
namespace Alviro.Buchhaltung.Vouchers.VoucherStoringStrategy
{
    using System.Collections.Generic;
    using System.Linq;
    using Alviro.Buchhaltung.Vouchers.PacketsSelectionStrategy;
    using Alviro.Buchhaltung.Vouchers.PostingScenario;
    using Alviro.Common.Enums;
    using DataAccess;

    using DataAccess._tables;

    using DataAccess.Buchhaltung.Buchen;
    using DataAccess.Buchhaltung.Buchen.Bookers;
    using DataAccess.Buchhaltung.Buchen.Helpers;

    internal class BookImportWarenVoucherStrategy : AbstractStoringStrategy, IVoucherStoringStrategy
    {
        /// <summary>
        /// These account numbers are resolved with KontoplanSrv.GetAccountByNum in MakeBookings. If
        /// an account is missing from the chart of accounts, its Line1 booking is silently skipped.
        /// </summary>
        private const string Vorsteuer11701 = "11701";

        private const string VorsteuerInvestitionenAccountNumber = "11706";

        private const string VorsteuerImportWarenAccountNumber = "11705";

        /// <summary>
        /// These are VAT code numbers, not database IDs. MwstCodesSrv.GetMWSTCodeID turns each one
        /// into the ID stored on the booking.
        /// </summary>
        private const int VorsteuerInvestitionenVatCode = 61;

        private const int VorsteuerImportWarenVatCode = 60;

        /// <summary>
        ///     The book import waren voucher strategy.
        /// </summary>
        public BookImportWarenVoucherStrategy()
        {
            // The one booker shared by the stamp booking, the Line2 range bookings and the Line1
            // rebookings.
            this.booker = new RealBooker(new AccountSaldo());
        }

        #region IVoucherStoringStrategy

        /// <summary>
        /// The store.
        /// </summary>
        /// <param name="voucher">
        /// The voucher.
        /// </param>
        /// <param name="stampAccountNumber">
        /// The stamp account number.
        /// </param>
        /// <param name="totalAmount">
        /// The total amount.
        /// </param>
        /// <param name="isStampAccountOnSoll">
        /// The is stamp account on soll.
        /// </param>
        /// <param name="bookingsList">
        /// The bookings list.
        /// </param>
        /// <returns>
        /// The <see cref="int"/>.
        /// </returns>
        public override int Store(
            _Voucher voucher, 
            string stampAccountNumber, 
            decimal totalAmount, 
            bool isStampAccountOnSoll, 
            IEnumerable<IBooking> bookingsList)
        {
            bool isTemplate = false;
            _account stampAccount = KontoplanSrv.GetAccountByNum(stampAccountNumber);
            // First throws on an empty list, so at least one booking is required. The list is
            // enumerated several times here and in MakeBookings, so a lazy sequence would be
            // evaluated again on each pass.
            IBooking firstBooking = bookingsList.First();
            _account booksAccount = KontoplanSrv.GetAccountByID(firstBooking.AccountID);
            bool isSkontoImport = true;
            _Voucher voucherContainer = this.ConstructVoucherData(
                voucher, 
                isTemplate, 
                stampAccount, 
                booksAccount, 
                bookingsList.First().VatCodeValueID, 
                totalAmount, 
                isStampAccountOnSoll, 
                isSkontoImport);

            // The voucher must be saved before any booking is built, because the returned ID links
            // every booking to it.
            int voucerStoredID = VoucherStoringManager.SaveVoucherData(voucherContainer);
            // The stamp booking takes the first booking's VAT code and VAT code value IDs and the
            // full totalAmount.
            _booking stampBooking = this.ConstructStampBooking(
                stampAccount, 
                booksAccount, 
                voucerStoredID, 
                firstBooking.VatCodeID, 
                firstBooking.VatCodeValueID, 
                totalAmount, 
                isStampAccountOnSoll);

            // The stamp side is posted before the counter bookings. A failure in MakeBookings
            // therefore leaves the voucher and its stamp booking already stored.
            this.BookStampAccount(stampBooking);

            this.MakeBookings(voucerStoredID, stampAccount, isStampAccountOnSoll, bookingsList);

            return voucerStoredID;
        }

        /// <summary>
        ///     The book stamp account.
        /// </summary>
        /// <param name="stampBooking">
        ///     The stamp booking.
        /// </param>
        public void BookStampAccount(_booking stampBooking)
        {
            this.booker.Book(stampBooking);
        }

        #endregion

        #region Methods

        /// <summary>
        /// The make bookings.
        /// </summary>
        /// <param name="voucherID">
        /// The voucher id.
        /// </param>
        /// <param name="stampAccount">
        /// The stamp account.
        /// </param>
        /// <param name="isStampAccountOnSoll">
        /// The is stamp account on soll.
        /// </param>
        /// <param name="bookingsList">
        /// The bookings list.
        /// </param>
        protected void MakeBookings(
            int voucherID, 
            _account stampAccount, 
            bool isStampAccountOnSoll, 
            IEnumerable<IBooking> bookingsList)
        {
            using (var vatCode2Account = new VatCode2AccountMap())
            {
                // Each Line2 booking produces its own rows against the stamp account. The
                // VAT-to-account map is only needed here and is disposed before the Line1 work
                // starts.
                foreach (IBooking booking in bookingsList.Where(item => item.BelongList == AccountLineNumberInVoucher.Line2)
                    )
                {
                    this.booker.BookRange(booking.Book(voucherID, stampAccount.AccountID, vatCode2Account));
                }
            }

            _account vorsteuerInvestitionenAccount = KontoplanSrv.GetAccountByNum(VorsteuerInvestitionenAccountNumber);
            if (vorsteuerInvestitionenAccount != null)
            {
                // SingleOrDefault throws if two Line1 entries use this account. It returns null if
                // there is none, and the called method then returns without booking.
                this.MakeVorsteuerInvestitionenBooking(
                    voucherID, 
                    bookingsList.SingleOrDefault(
                        item =>
                        item.AccountID == vorsteuerInvestitionenAccount.AccountID &&
                        item.BelongList == AccountLineNumberInVoucher.Line1));
            }

            _account vorsteuerImportWarenAccount = KontoplanSrv.GetAccountByNum(VorsteuerImportWarenAccountNumber);
            if (vorsteuerImportWarenAccount != null)
            {
                this.MakeVorsteuerImportWarenBooking(
                    voucherID, 
                    bookingsList.SingleOrDefault(
                        item =>
                        item.AccountID == vorsteuerImportWarenAccount.AccountID &&
                        item.BelongList == AccountLineNumberInVoucher.Line1));
            }

            _account vorsteuer11701Acount = KontoplanSrv.GetAccountByNum(Vorsteuer11701);
            if (vorsteuer11701Acount != null)
            {
                // Bookings on account 11701 reuse the import-goods method, so they get VAT code
                // 60, the same as account 11705.
                this.MakeVorsteuerImportWarenBooking(
                    voucherID, 
                    bookingsList.SingleOrDefault(
                        item =>
                        item.AccountID == vorsteuer11701Acount.AccountID &&
                        item.BelongList == AccountLineNumberInVoucher.Line1));
            }
        }

        /// <summary>
        /// The make vorsteuer investitionen booking.
        /// </summary>
        /// <param name="voucherID">
        /// The voucher id.
        /// </param>
        /// <param name="booking">
        /// The booking.
        /// </param>
        private void MakeVorsteuerInvestitionenBooking(int voucherID, IBooking booking)
        {
            if (booking == null)
            {
                return;
            }

            // The VAT code ID is looked up on every call. The value ID then comes from that ID, so
            // both refer to the same code.
            int vatCodeID = MwstCodesSrv.GetMWSTCodeID(VorsteuerInvestitionenVatCode);

            var _booking = new _booking();
            // Account and counter account are both the entry's own account, so this posting does
            // not move the amount to another account.
            _booking.GegenkontoID = booking.AccountID;
            _booking.ShownInVoucer = true;
            _booking.VoucherID = voucherID;
            // VoucherAmount keeps the entry's gross BookAmount, while BookAmount becomes net. For
            // example, FactAmount 107.70 with MWSTAmount 7.70 is booked as 100.00.
            _booking.VoucherAmount = booking.BookAmount;
            _booking.BookAmount = booking.FactAmount - booking.MWSTAmount;
            _booking.AccountID = booking.AccountID;
            // The position in the voucher is the numeric value of the entry's BelongList line.
            _booking.PositionInVoucher = (int)booking.BelongList;
            _booking.IsSoll = booking.IsSoll;
            _booking.VatCodeID = vatCodeID;
            _booking.VatCodeValueID = MwstCodesSrv.GetMWSTCodeValueID(vatCodeID);
            _booking.IsStampAccount = booking.IsStampAccount;

            this.booker.Book(_booking);
        }

        /// <summary>
        /// The make vorsteuer import waren booking.
        /// </summary>
        /// <param name="voucherID">
        /// The voucher id.
        /// </param>
        /// <param name="booking">
        /// The booking.
        /// </param>
        private void MakeVorsteuerImportWarenBooking(int voucherID, IBooking booking)
        {
            if (booking == null)
            {
                return;
            }

            // Apart from this VAT code, the steps match MakeVorsteuerInvestitionenBooking.
            int vatCodeID = MwstCodesSrv.GetMWSTCodeID(VorsteuerImportWarenVatCode);

            var _booking = new _booking();
            _booking.GegenkontoID = booking.AccountID;
            _booking.ShownInVoucer = true;
            _booking.VoucherID = voucherID;
            _booking.VoucherAmount = booking.BookAmount;
            // The net amount is FactAmount minus MWSTAmount, while the gross BookAmount stays in
            // VoucherAmount.
            _booking.BookAmount = booking.FactAmount - booking.MWSTAmount;
            _booking.AccountID = booking.AccountID;
            _booking.PositionInVoucher = (int)booking.BelongList;
            _booking.IsSoll = booking.IsSoll;
            _booking.VatCodeID = vatCodeID;
            _booking.VatCodeValueID = MwstCodesSrv.GetMWSTCodeValueID(vatCodeID);
            _booking.IsStampAccount = booking.IsStampAccount;

            this.booker.Book(_booking);
        }

        #endregion
    }
}
