/*
 * Stores an invoice voucher whose full amount stays open, posting it through an AufRechnungBooker.
 * Store saves the voucher header with the stamp account on the side that isStampAccountOnSoll
 * selects, then books the stamp line. It then looks up the voucher type: for any type other than
 * "Export", each booking is wrapped in an IBooking implementation resolved by StructureMap under
 * the company's MWST type name. For "Export", first-line and second-line bookings are rebuilt as
 * net-amount lines with fixed VAT codes. Dispose drops the booker, after which the instance cannot
 * book any more.
 */
using System;
using System.Collections.Generic;
using DataAccess.Buchhaltung.Buchen.Helpers;
using DataAccess.Buchhaltung.Buchen.Bookers;
using DataAccess.Buchhaltung.Codes;
using System.Linq;
using DataAccess;
using DataAccess.Buchhaltung.Buchen;
using Alviro.Buchhaltung.Vouchers.Classes;
using Alviro.Common.Enums;
using StructureMap;
using DataAccess.MwstManagement;
using Alviro.Buchhaltung.Vouchers.Entities;


namespace Alviro.Buchhaltung.Vouchers.VoucherStoringStrategy
{
    class BookToAufRechnungVoucherStrategy : IVoucherStoringStrategy, IDisposable
    {
        #region Fields

        /// <summary>
        /// Keys passed to MwstCodesSrv.GetMWSTCodeID to find the VAT code ID for the export first
        /// and second lines.
        /// </summary>
        private const int FirstLineVatCode = 5;
        private const int SecondLineVatCode = 6;

        #region Protected
        /// <summary>
        /// Created in the constructor and set to null by Dispose.
        /// </summary>
        protected IBooker booker;
        protected _Voucher _voucher;
        #endregion

        #region Private
        private bool IsDisposed;
        #endregion

        #endregion


        #region Constructor
        public BookToAufRechnungVoucherStrategy()
        {
            booker = new AufRechnungBooker(new AccountSaldo());
        }
        #endregion


        #region IVoucherStoringStrategy Members 

        /// <summary>
        /// bookingsList is enumerated several times through First() and Where, so a lazy sequence
        /// is evaluated again each time.
        /// </summary>
        public int Store(_Voucher voucher, string stampAccountNumber, decimal totalAmount,
            bool isStampAccountOnSoll, IEnumerable<IBooking> bookingsList)
        {
            _voucher = voucher;
            bool isTemplate = false;
            _account stampAccount = KontoplanSrv.GetAccountByNum(stampAccountNumber);
            _account booking_account = KontoplanSrv.GetAccountByID(bookingsList.First().AccountID);
            _Voucher voucherData = ConstructVoucherData(voucher, isTemplate, stampAccount,
                booking_account, bookingsList.First().VatCodeValueID, totalAmount, isStampAccountOnSoll);
            // Saving first yields the voucherID that every later booking references.
            int voucherID = VoucherStoringManager.SaveVoucherData(voucherData);
            _booking stampBooking = ConstructStampBooking(stampAccount, booking_account,
                voucherID, bookingsList.First().VatCodeID, bookingsList.First().VatCodeValueID, totalAmount, isStampAccountOnSoll);
            BookStampAccount(stampBooking);
            // VoucherTypeID.Value throws InvalidOperationException when the voucher has no type.
            var voucherType = VoucherTypeElementManager.GetVoucherTypeStructure(voucher.VoucherTypeID.Value);
            // Case-sensitive comparison with "Export"; a null Ref throws NullReferenceException.
            if (!voucherType.Ref.Equals("Export"))
                MakeBookings(voucherID, stampAccount.AccountID, isStampAccountOnSoll, bookingsList);
            else
            {
                //First line books
                MakeFirstLineBookings(voucherID, stampAccount.AccountID,
                    bookingsList.Where(item => item.BelongList == AccountLineNumberInVoucher.FirstLine).ToList());

                //Second line books
                MakeSecondLIneBookings(voucherID, stampAccount.AccountID,
                    bookingsList.Where(item => item.BelongList == AccountLineNumberInVoucher.SecondLine).ToList());
            }
            return voucherID;
        }

        public void BookStampAccount(_booking stampBooking)
        {
            booker.Book(stampBooking);
        }

        protected virtual void MakeBookings(int voucherID, int stampAccountID, bool isStampAccountOnSoll, IEnumerable<IBooking> bookingsList)
        {
            using (IVatCode2AccountMap map = new VatCode2AccountMap())
            {
                foreach (IBooking booking in bookingsList)
                {
                    // ObjectFactory.With(booking) passes the original booking as a constructor
                    // argument to the instance registered under the CompanyMWSTType name; that
                    // wrapper does the actual posting.
                    var firstBooking = StructureMap.ObjectFactory.With(booking).GetInstance<IBooking>(@global.CurrentCompany.CompanyMWSTType.ToString());
                    booker.BookRange(firstBooking.Book(voucherID, stampAccountID, map));
                }
            }
        }

        /// <summary>
        /// Each line is posted one by one with booker.Book instead of the booking's own Book
        /// expansion.
        /// </summary>
        private void MakeFirstLineBookings(int voucherID, int stampAccountID, IList<IBooking> bookingsList)
        {
            // The lookup runs once, before the loop, and the same code ID is used for every
            // first-line booking.
            var mwstcode_export = MwstCodesSrv.GetMWSTCodeID(FirstLineVatCode);
            foreach (var booking in bookingsList)
            {
                _booking firstBooking = new _booking();
                firstBooking.GegenkontoID = stampAccountID;
                firstBooking.ShownInVoucer = true;
                firstBooking.VoucherID = voucherID;
                firstBooking.VoucherAmount = booking.BookAmount;
                // The amount is net of VAT, e.g. FactAmount 119 and MWSTAmount 19 give 100, while
                // VoucherAmount keeps the gross BookAmount.
                firstBooking.BookAmount = booking.FactAmount - booking.MWSTAmount;
                firstBooking.AccountID = booking.AccountID;
                // Position is the integer value of the BelongList enum.
                firstBooking.PositionInVoucher = (int)booking.BelongList;
                firstBooking.IsSoll = booking.IsSoll;
                firstBooking.VatCodeID = mwstcode_export;
                firstBooking.VatCodeValueID = null;
                firstBooking.IsStampAccount = booking.IsStampAccount;
                booker.Book(firstBooking);
            }
        }

        /// <summary>
        /// Same construction as the first-line method, but with the second-line VAT code.
        /// </summary>
        private void MakeSecondLIneBookings(int voucherID, int stampAccountID, List<IBooking> bookingsList)
        {
            var mwstcode_export = MwstCodesSrv.GetMWSTCodeID(SecondLineVatCode);
            foreach (var booking in bookingsList)
            {
                _booking secondBooking = new _booking();
                secondBooking.GegenkontoID = stampAccountID;
                secondBooking.ShownInVoucer = true;
                secondBooking.VoucherID = voucherID;
                secondBooking.VoucherAmount = booking.BookAmount;
                // Net amount, FactAmount minus MWSTAmount, as for the first line.
                secondBooking.BookAmount = booking.FactAmount - booking.MWSTAmount;
                secondBooking.AccountID = booking.AccountID;
                secondBooking.PositionInVoucher = (int)booking.BelongList;
                secondBooking.IsSoll = booking.IsSoll;
                secondBooking.VatCodeID = mwstcode_export;
                secondBooking.VatCodeValueID = null;
                secondBooking.IsStampAccount = booking.IsStampAccount;
                booker.Book(secondBooking);
            }
        }

        #endregion


        #region Support Methods 

        /// <summary>
        /// The voucher passed in is modified and then returned.
        /// </summary>
        protected _Voucher ConstructVoucherData(_Voucher _voucher, bool isTemplate, _account stampAccount,
            _account bookAccount, int? vatcodevalueid, decimal totalAmount, bool isStampAccountOnSoll)
        {
            bool isStampOnSoll = true;
            var _Voucher = _voucher;
            // The two branches together cover both bool values: false puts the book account on
            // Soll, true puts the stamp account on Soll.
            if (isStampAccountOnSoll == !isStampOnSoll)
            {
                _Voucher.AccountSollID = bookAccount.AccountID;
                _Voucher.AccountHabenID = stampAccount.AccountID;
                _Voucher.AccountSoll = bookAccount;
                _Voucher.SollAccount = bookAccount;
                _Voucher.HabenAccount = stampAccount;
            }
            else if (isStampAccountOnSoll == isStampOnSoll)
            {
                _Voucher.AccountSollID = stampAccount.AccountID;
                _Voucher.AccountHabenID = bookAccount.AccountID;
                _Voucher.AccountSoll = stampAccount;
                _Voucher.SollAccount = stampAccount;
                _Voucher.HabenAccount = bookAccount;
            }
            _Voucher.IsFreeBooking = false;
            _Voucher.IsInitial = false;
            _Voucher.IsTemplate = isTemplate;
            _Voucher.TotalAmount = totalAmount;
            // Stored open, with the whole totalAmount outstanding.
            _Voucher.IsClosed = false;
            _Voucher.OpenAmount = totalAmount;
            _Voucher.VatCodeID = bookAccount.MWSTCodeID;
            _Voucher.VatCodeValueID = vatcodevalueid;
            return _Voucher;
        }

        protected _booking ConstructStampBooking(_account stampAccount, _account bookAccount, int voucherID,
            int vatCodeID, int vatCodeValueID, decimal totalAmount, bool isStampAccountOnSoll)
        {
            // Carries the VAT IDs of the first booking and sets no OpenVoucherID.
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
                VatCodeID = vatCodeID,
                VatCodeValueID = vatCodeValueID,
                IsStampAccount = true
            };
        }

        #endregion


        #region IDisposable Members 

        public void Dispose()
        {
            // The flag makes a second Dispose call a no-op; after the first call, Store or
            // BookStampAccount throw NullReferenceException because booker is null.
            if (!IsDisposed)
            {
                booker = null;
                IsDisposed = true;
            }
            GC.SuppressFinalize(this);
        }

        #endregion
    }
}
