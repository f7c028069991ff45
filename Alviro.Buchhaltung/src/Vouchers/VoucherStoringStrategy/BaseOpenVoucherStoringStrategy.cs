/*
 * Stores a payment voucher that settles open vouchers. Store resolves the stamp account from its
 * number and the book account from the first booking, then fills and saves the voucher. It then
 * books one stamp-account booking linked to the first booking's open voucher. Last it calls
 * MakeBookings for the individual lines; subclasses override it, and the base version books
 * nothing. The bookings list must be non-empty, and its first item must be an IOpenBooking.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Alviro.Common.ExtensionMethods;
using DataAccess;
using DataAccess.Buchhaltung.Buchen;
using DataAccess.Buchhaltung.Buchen.Bookings;
using DataAccess.Buchhaltung.Buchen.Bookers;
using DataAccess.Buchhaltung.Buchen.Helpers;

namespace Alviro.Buchhaltung.Vouchers.VoucherStoringStrategy
{
    internal class BaseOpenVoucherStoringStrategy : IDisposable
    {
        /// <summary>
        /// Booker
        /// </summary>
        protected IBooker booker;

        #region Constructors

        /// <summary>
        /// Initializes a new instance of the BaseOpenVoucherStoringStrategy class
        /// </summary>
        public BaseOpenVoucherStoringStrategy( )
        {
            // Created once per instance and used for the stamp booking and for any MakeBookings
            // override.
            booker = new RealBooker( new AccountSaldo( ) );
        }

        #endregion

        #region Public methods

        public virtual int Store( _Voucher voucher, string stampAccountNumber, decimal totalAmount
            , bool isStampAccountOnSoll, IEnumerable<IBooking> bookingsList )
        {
            var isTemplate = false;

            var stampAccount = KontoplanSrv.GetAccountByNum( stampAccountNumber );
            var bookAccount = KontoplanSrv.GetAccountByID( bookingsList.First( ).AccountID );

            // The first booking alone supplies the book account and the VAT code value for the
            // whole voucher.
            var newVoucher = ConstructVoucherData( voucher, isTemplate, stampAccount, bookAccount, bookingsList.First( ).VatCodeValueID,
                 totalAmount,  isStampAccountOnSoll );

            // The voucher is saved before any booking because the stamp booking needs the returned
            // voucher ID.
            var voucherID = CommonVouchersManagement.SaveVoucherData( newVoucher );

            // Only the first booking's open voucher is linked to the stamp booking.
            var openVoucherID = bookingsList.First( ).As<IOpenBooking>( ).OpenVoucherID;

            var booking = ConstructStampBooking( stampAccount, bookAccount, voucherID, openVoucherID, bookingsList.First( ).VatCodeID
                , bookingsList.First( ).VatCodeValueID, totalAmount, isStampAccountOnSoll );

            BookStampAccount( booking );

            // Runs after the stamp booking, so subclasses book their lines after the stamp account
            // has been booked.
            MakeBookings( voucherID, stampAccount, isStampAccountOnSoll, bookingsList );

            return voucherID;
        }

        public void BookStampAccount( _booking stampBooking )
        {
            booker.Book( stampBooking );
        }

        protected virtual void MakeBookings( int voucherID, _account stampAccount, bool isStampAccountOnSoll, IEnumerable<IBooking> bookingsList )
        {
            return;
        }

        protected virtual _Voucher ConstructVoucherData( _Voucher _voucher, bool isTemplate, _account stampAccount, _account bookAccount, int? vatcodevalueid, decimal totalAmount, bool isStampAccountOnSoll )
        {
            var voucher = _voucher;
            voucher.AddressID = _voucher.AddressID;
            // Here the stamp account always goes to Soll and the book account to Haben.
            // isStampAccountOnSoll only reaches the stamp booking's IsSoll.
            voucher.AccountSollID = stampAccount.AccountID;
            voucher.AccountHabenID = bookAccount.AccountID;
            voucher.AccountSoll = stampAccount;
            voucher.SollAccount = stampAccount;
            voucher.HabenAccount = bookAccount;
            voucher.IsFreeBooking = false;
            voucher.IsInitial = false;
            voucher.IsTemplate = false;
            voucher.TotalAmount = _voucher.TotalAmount;
            // A voucher stored this way is closed with no open amount left.
            voucher.IsClosed = true;
            voucher.VatCodeID = bookAccount.MWSTCodeID;
            voucher.VatCodeValueID = vatcodevalueid;
            voucher.OpenAmount = 0.0m;

            return voucher;
        }

        protected virtual _booking ConstructStampBooking( _account stampAccount, _account bookAccount, int voucherID, int openVoucherID,
           int vatCodeID, int vatCodeValueID, decimal totalAmount, bool isStampAccountOnSoll )
        {
            var booking = new _booking();
            booking.GegenkontoID = bookAccount.AccountID;
            booking.ShownInVoucer = false;
            booking.VoucherID = voucherID;
            booking.VoucherAmount = totalAmount;
            booking.BookAmount = totalAmount;
            booking.AccountID = stampAccount.AccountID;
            booking.PositionInVoucher = 1;
            booking.IsSoll = isStampAccountOnSoll;
            // The stamp booking stores -1 for both VAT fields, is hidden in the voucher and keeps
            // the open voucher link.
            booking.VatCodeID = ( int? )-1;
            booking.VatCodeValueID = ( int? )-1;
            booking.OpenVoucherID = ( int? )openVoucherID;
            booking.IsStampAccount = true;
            return booking;
        }

        #endregion
        #region IDisposable Members

        private bool IsDisposed = false;

        public void Dispose( )
        {
            // The flag makes repeated calls harmless. The booker is cleared, so Store throws if
            // called after Dispose.
            if( IsDisposed == false )
            {
                booker = null;
                IsDisposed = true;
            }
            GC.SuppressFinalize( this );
        }

        #endregion
    }
}
