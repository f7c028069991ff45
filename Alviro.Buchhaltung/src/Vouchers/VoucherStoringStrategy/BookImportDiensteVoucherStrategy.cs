namespace Alviro.Buchhaltung.Vouchers.VoucherStoringStrategy
{
    using System.Collections.Generic;
    using System.Linq;
    using Alviro.Buchhaltung.Vouchers.PostingScenario;
    using Alviro.Common.Enums;
    using DataAccess;

    using DataAccess._tables;

    using DataAccess.Buchhaltung.Buchen;
    using DataAccess.Buchhaltung.Buchen.Bookers;
    using DataAccess.Buchhaltung.Buchen.Helpers;

    /// <summary>
    /// Books an import of services: line 1 and line 2 bookings get output-tax code 50, the line 3
    /// booking gets input-tax code 60.
    /// </summary>
    internal class BookImportDiensteVoucherStrategy : AbstractStoringStrategy, IVoucherStoringStrategy
    {
        private const int UmsatzSteuerVatCode = 50;

        private const int VorsteuerVatCode = 60;

        /// <summary>
        ///     The book import dienste voucher strategy.
        /// </summary>
        public BookImportDiensteVoucherStrategy()
        {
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
            // The first booking decides the counter account and the VAT value of the voucher and
            // the stamp booking; First throws on an empty list.
            bool isTemplate = false;
            _account stampAccount = KontoplanSrv.GetAccountByNum(stampAccountNumber);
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

            // The voucher is saved first because every booking refers to its ID.
            int voucerStoredID = VoucherStoringManager.SaveVoucherData(voucherContainer);
            _booking stampBooking = this.ConstructStampBooking(
                stampAccount, 
                booksAccount, 
                voucerStoredID, 
                firstBooking.VatCodeID, 
                firstBooking.VatCodeValueID, 
                totalAmount, 
                isStampAccountOnSoll);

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
            foreach (IBooking booking in bookingsList.Where(item => item.BelongList == AccountLineNumberInVoucher.Line1)
                )
            {
                this.MakeUmsatzSteuerBooking(voucherID, booking);
            }

            // SingleOrDefault throws when line 2 or line 3 appears more than once; a missing line
            // gives null and is skipped.
            this.MakeUmsatzSteuerBooking(
                voucherID, bookingsList.SingleOrDefault(item => item.BelongList == AccountLineNumberInVoucher.Line2));
            this.MakeVorsteuerImportDiensteBooking(
                voucherID, bookingsList.SingleOrDefault(item => item.BelongList == AccountLineNumberInVoucher.Line3));
        }

        /// <summary>
        /// The make umsatz steuer booking.
        /// </summary>
        /// <param name="voucherID">
        /// The voucher id.
        /// </param>
        /// <param name="booking">
        /// The booking.
        /// </param>
        private void MakeUmsatzSteuerBooking(int voucherID, IBooking booking)
        {
            if (booking == null)
            {
                return;
            }

            // The VAT code is looked up by its number, so every booking here gets the output-tax
            // code, whatever code it had before.
            int vatCodeID = MwstCodesSrv.GetMWSTCodeID(UmsatzSteuerVatCode);

            var _booking = new _booking();
            _booking.GegenkontoID = booking.AccountID;
            _booking.ShownInVoucer = true;
            _booking.VoucherID = voucherID;
            _booking.VoucherAmount = booking.BookAmount;
            // BookAmount is net, the fact amount minus VAT, while VoucherAmount keeps the entered
            // book amount.
            _booking.BookAmount = booking.FactAmount - booking.MWSTAmount;
            _booking.AccountID = booking.AccountID;
            // The line number is used as the position in the voucher.
            _booking.PositionInVoucher = (int)booking.BelongList;
            _booking.IsSoll = booking.IsSoll;
            _booking.VatCodeID = vatCodeID;
            _booking.VatCodeValueID = MwstCodesSrv.GetMWSTCodeValueID(vatCodeID);
            _booking.IsStampAccount = booking.IsStampAccount;

            this.booker.Book(_booking);
        }

        /// <summary>
        /// The make vorsteuer import dienste booking.
        /// </summary>
        /// <param name="voucherID">
        /// The voucher id.
        /// </param>
        /// <param name="booking">
        /// The booking.
        /// </param>
        private void MakeVorsteuerImportDiensteBooking(int voucherID, IBooking booking)
        {
            if (booking == null)
            {
                return;
            }

            // Same entry as the output-tax booking but with input-tax code 60, the code of the
            // same number used for imported goods.
            int vatCodeID = MwstCodesSrv.GetMWSTCodeID(VorsteuerVatCode);

            var _booking = new _booking();
            _booking.GegenkontoID = booking.AccountID;
            _booking.ShownInVoucer = true;
            _booking.VoucherID = voucherID;
            _booking.VoucherAmount = booking.BookAmount;
            _booking.BookAmount = booking.FactAmount - booking.MWSTAmount;
            _booking.AccountID = booking.AccountID;
            _booking.PositionInVoucher = (int)booking.BelongList;
            _booking.IsSoll = booking.IsSoll;
            _booking.VatCodeID = vatCodeID;
            _booking.VatCodeValueID = MwstCodesSrv.GetMWSTCodeValueID(vatCodeID);
            _booking.IsStampAccount = booking.IsStampAccount;

            this.booker.Book(_booking);
        }
    }
}
