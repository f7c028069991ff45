/*
 * Stores an export voucher. The voucher is filled by AbstractStoringStrategy.ConstructVoucherData
 * as closed and non-template, with isStampAccountOnSoll choosing the sides, and then saved. Next
 * one stamp-account booking for the total is booked, and each line is booked against the stamp
 * account. Lines are split by BelongList: first-line bookings get the VAT code ID looked up from
 * FirstLineVatCode and second-line ones from SecondLineVatCode. Lines in neither list are not
 * booked. The bookings list must be non-empty because its first item supplies the book account and
 * VAT data.
 */
using System.Collections.Generic;
using System.Linq;
using Alviro.Buchhaltung.Vouchers.VoucherItems;
using Alviro.Common.Enums;
using DataAccess;
using DataAccess.Buchhaltung.Buchen;
using DataAccess.Buchhaltung.Buchen.Bookers;
using DataAccess.Buchhaltung.Buchen.Bookings;
using DataAccess.Buchhaltung.Buchen.Helpers;

namespace Alviro.Buchhaltung.Vouchers.VoucherStoringStrategy
{
    internal class BookExportVoucherStrategy : AbstractStoringStrategy, IVoucherStoringStrategy
    {
        /// <summary>
        /// These are codes passed to MwstCodesSrv.GetMWSTCodeID, which returns the VAT code IDs
        /// used on the line bookings.
        /// </summary>
        private const int FirstLineVatCode = 5;

        private const int SecondLineVatCode = 6;

        /// <summary>
        /// The booker comes from AbstractStoringStrategy and is shared by the stamp booking and
        /// every line booking.
        /// </summary>
        public BookExportVoucherStrategy( )
        {
            booker = new RealBooker( new AccountSaldo( ) );
        }

        #region IVoucherStoringStrategy Members

        public override int Store( _Voucher voucher, string stampAccountNumber, decimal totalAmount, bool isStampAccountOnSoll, IEnumerable<IBooking> bookingsList )
        {
            var stampAccount = KontoplanSrv.GetAccountByNum( stampAccountNumber );
            var firstBooking = bookingsList.First( );
            var bookAccount = KontoplanSrv.GetAccountByID( firstBooking.AccountID );

            var newVoucher = ConstructVoucherData( voucher, false, stampAccount, bookAccount, firstBooking.VatCodeValueID, totalAmount,
                isStampAccountOnSoll, true );

            var voucherID = VoucherStoringManager.SaveVoucherData( newVoucher );

            // The stamp booking takes the first booking's VAT code and value, and the base method
            // turns a -1 in either into null.
            var booking = ConstructStampBooking( stampAccount, bookAccount, voucherID, firstBooking.VatCodeID, firstBooking.VatCodeValueID, totalAmount, isStampAccountOnSoll );

            BookStampAccount( booking );

            // Line bookings are booked only after the voucher is saved and the stamp account is
            // booked.
            MakeBookings( voucherID, stampAccount, isStampAccountOnSoll, bookingsList );

            return voucherID;
        }

        public void BookStampAccount( _booking stampBooking )
        {
            booker.Book( stampBooking );
        }

        protected void MakeBookings( int voucherID, _account stampAccount, bool isStampAccountOnSoll, IEnumerable<IBooking> bookingsList )
        {
            // Each list is filtered separately, so the first-line bookings are all booked before
            // any second-line booking.
            MakeFirstLineBookings( voucherID, stampAccount, bookingsList.Where( item => item.BelongList == AccountLineNumberInVoucher.First ).ToList() );
            
            MakeSecondLIneBookings( voucherID, stampAccount, bookingsList.Where( item => item.BelongList == AccountLineNumberInVoucher.Second ).ToList( ) );
        }

        private void MakeFirstLineBookings( int voucherID, _account stampAccount, IList<IBooking> bookingsList )
        {
            var firstLineVatCodeID = MwstCodesSrv.GetMWSTCodeID( FirstLineVatCode );

            foreach( var openBooking in bookingsList )
            {
                var booking = new _booking();

                booking.GegenkontoID = stampAccount.AccountID;
                booking.ShownInVoucer = true;
                booking.VoucherID = voucherID;
                // VoucherAmount keeps the open booking's BookAmount, while BookAmount is the net
                // value. For example, FactAmount 108 and MWSTAmount 8 book 100.
                booking.VoucherAmount = openBooking.BookAmount;
                booking.BookAmount = openBooking.FactAmount - openBooking.MWSTAmount;
                booking.AccountID = openBooking.AccountID;
                // The position is the numeric value of BelongList, so every line of one list gets
                // the same position.
                booking.PositionInVoucher = (int)openBooking.BelongList;
                booking.IsSoll = openBooking.IsSoll;
                booking.VatCodeID = firstLineVatCodeID;
                // Only the VAT code ID is set, and the code value stays null.
                booking.VatCodeValueID = ( int? )null;
                booking.IsStampAccount = openBooking.IsStampAccount;

                booker.Book( booking );
            }
        }

        private void MakeSecondLIneBookings( int voucherID, _account stampAccount, List<IBooking> bookingsList )
        {
            // Same as the first-line bookings, except that the VAT code ID comes from
            // SecondLineVatCode.
            var secondLineVatCodeID = MwstCodesSrv.GetMWSTCodeID( SecondLineVatCode );

            foreach( var openBooking in bookingsList )
            {
                var booking = new _booking( );

                booking.GegenkontoID = stampAccount.AccountID;
                booking.ShownInVoucer = true;
                booking.VoucherID = voucherID;
                booking.VoucherAmount = openBooking.BookAmount;
                booking.BookAmount = openBooking.FactAmount - openBooking.MWSTAmount;
                booking.AccountID = openBooking.AccountID;
                booking.PositionInVoucher = (int)openBooking.BelongList;
                booking.IsSoll = openBooking.IsSoll;
                booking.VatCodeID = secondLineVatCodeID;
                booking.VatCodeValueID = ( int? )null;
                booking.IsStampAccount = openBooking.IsStampAccount;

                booker.Book( booking );
            }
        }

        #endregion
    }
}
