/*
 * Stores a voucher that pays open vouchers in full through a credit card company account. It keeps
 * the base Store sequence and overrides its three steps. The voucher puts the book account on Soll
 * and the stamp account on Haben and is marked closed with no open amount. The stamp booking
 * carries null VAT objects and the open voucher ID. MakeBookings books each open booking's lines
 * and closes its source voucher. Every item in the bookings list must be an IOpenBooking, since
 * the foreach casts each one.
 */
using System.Collections.Generic;
using Alviro.Common.Enums;
using DataAccess;
using DataAccess.Buchhaltung.Buchen;
using DataAccess.Buchhaltung.Buchen.Bookings;
using DataAccess.Buchhaltung.Buchen.Helpers;
using Alviro.Common.ExtensionMethods;

namespace Alviro.Buchhaltung.Vouchers.VoucherStoringStrategy
{
    internal class BookFullKreditkartenFirmaVoucherStoringStrategy : BaseOpenVoucherStoringStrategy, IVoucherStoringStrategy
    {
        #region Constructors

        /// <summary>
        /// Initializes a new instance of the BookFullKreditkartenFirmaVoucherStoringStrategy class
        /// </summary>
        public BookFullKreditkartenFirmaVoucherStoringStrategy( )
            : base( ) { }
        #endregion

        #region Protected methods

        protected override void MakeBookings( int voucherID, DataAccess._account stampAccount, bool isStampAccountOnSoll, IEnumerable<DataAccess.Buchhaltung.Buchen.IBooking> bookingsList )
        {
            var openVouchersManager = new OpenVoucherManagement();
            new VatCodeValuesLoader();

            
            // One map is shared by all Book calls and disposed after the loop.
            using( var map = new VatCode2AccountMap() )
            {
                var bookingsQueue = new List<_booking>();

                foreach( IOpenBooking openBooking in bookingsList )
                {
                   // For each open booking, the open amount of its source voucher is updated with
                   // the booked amount first, then its lines are booked, then that voucher is
                   // closed.
                   openVouchersManager.UpdateOpenAmountInVoucher( openBooking.VoucherID, openBooking.BookAmount );

                    // Book on the open booking produces the lines for this voucher ID, posted
                    // against the stamp account.
                    bookingsQueue.AddRange( openBooking.Book( voucherID, stampAccount.AccountID, map ) );

                    booker.BookRange( bookingsQueue );

                    openVouchersManager.CloseVoucher( openBooking.VoucherID );

                    // Cleared on each pass so each open booking's lines are booked exactly once.
                    bookingsQueue.Clear( );
                }
            }
        }

        protected override _Voucher ConstructVoucherData( _Voucher _voucher, bool isTemplate, _account stampAccount, _account bookAccount, int? vatcodevalueid,
            decimal totalAmount, bool isStampAccountOnSoll )
        {
            var voucher = _voucher;
            // Unlike the base version, the book account goes to Soll and the stamp account to
            // Haben, whatever isStampAccountOnSoll says.
            voucher.AccountSollID = bookAccount.AccountID;
            voucher.AccountHabenID = stampAccount.AccountID;
            voucher.AccountSoll = bookAccount;
            voucher.SollAccount = bookAccount;
            voucher.HabenAccount = stampAccount;
            voucher.IsFreeBooking = false;
            voucher.IsInitial = false;
            voucher.IsTemplate = false;
            voucher.TotalAmount = _voucher.TotalAmount;
            voucher.IsClosed = true;
            voucher.VatCodeID = bookAccount.MWSTCodeID;
            voucher.VatCodeValueID = vatcodevalueid;
            voucher.OpenAmount = 0.0m;

            return voucher;
        }

        protected override _booking ConstructStampBooking( _account stampAccount, _account bookAccount, int voucherID, int openVoucherID,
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
            // The VAT objects are cleared here, where the base version sets both VAT IDs to -1.
            booking._vatCode = null;
            booking._vatCodeValue = null;
            booking.OpenVoucherID = openVoucherID;
            booking.IsStampAccount = true;

            return booking;
        }

        #endregion
    }
}
