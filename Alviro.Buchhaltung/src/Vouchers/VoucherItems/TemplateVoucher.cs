/*
 * Builds the starting booking lines for a new voucher made from a stored template voucher.
 * GetBookingsList loads the template's own bookings and remaps each one to the current year's
 * account and VAT code value. It then loads the default bookings of the voucher type structure,
 * choosing the booking kind from the runtime type name of the first template booking. The
 * template's stamp-account booking is dropped, and each remaining template booking replaces the
 * default with the same account and line and goes to the front. GetStampAccountNumber reads the
 * template's Haben or Soll account depending on the type structure.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Alviro.Buchhaltung.Vouchers.Classes;
using DataAccess;
using DataAccess.Buchhaltung.Buchen;

namespace Alviro.Buchhaltung.Vouchers.VoucherItems
{
    internal class TemplateVoucher
    {
        #region Private fields

        /// <summary>
        /// Template voucher
        /// </summary>
        private _Voucher template;

        /// <summary>
        /// Type structure
        /// </summary>
        private VoucherTypeStructure templateTypeStructure;

        #endregion

        #region Public methods

        /// <summary>
        /// Initializes new instance of TemplateVoucher class
        /// </summary>
        /// <param name="_voucher">Voucher</param>
        /// <param name="voucherTypeStructure">Voucher type structure</param>
        public TemplateVoucher( _Voucher _voucher, VoucherTypeStructure voucherTypeStructure )
        {
            template = _voucher; 
            templateTypeStructure = voucherTypeStructure;
        }

        /// <summary>
        /// Gets bookings list
        /// </summary>
        /// <returns>Bookings list</returns>
        public List<IBooking> GetBookingsList( )
        {
            List<IBooking> bookings = new List<IBooking>( );

            // Materialized to a list so it can be counted, edited in place and shrunk below.
            List<IBooking> ibookingsList = BookingsLoader.LoadBookings( template ).ToList();

            if ( ibookingsList.Count > 0 )
            {
                var loader = new VatCodeValuesLoader( );
                _account newAccount;

                foreach ( var booking in ibookingsList )
                {
                    // The stored account ID is looked up for the current year, and both the ID and
                    // the name on the booking are overwritten with that account's values.
                    newAccount = KontoplanSrv.GetAccountByIdInCurrentYear( booking.AccountID );
                    booking.AccountID = newAccount.AccountID;
                    booking.AccountName = newAccount.AccountName;

                    // A VatCodeID of -1 means no VAT code, and the value ID then stays -1 too.
                    booking.VatCodeValueID = booking.VatCodeID != -1 ? loader
                        .GetVatCodeValueConnectedToVatCode( booking.VatCodeID ).VatCodeValueID : -1;
                }

                Type type = ibookingsList[0].GetType( );

                // The kind is the type name up to "Booking", so the name must contain it. For
                // example, "OhneSteuerBooking" gives "OhneSteuer", which the next step rewrites
                // with a space.
                var tempType = type.Name.Substring( 0, type.Name.IndexOf( "Booking" ) );

                if (tempType == "OhneSteuer")
                    tempType = "Ohne Steuer";

                bookings.AddRange( BookingsLoader.LoadBookings( templateTypeStructure, tempType ) );
            }
            else
            {
                bookings.AddRange( BookingsLoader.LoadBookings( templateTypeStructure ) );
            }

            // Only the first template booking on the stamp account is removed, so it never ends up
            // among the returned lines.
            var stampAccountID = KontoplanSrv.GetAccountByNum( GetStampAccountNumber( ) ).AccountID;
            var stampAccountItem = ibookingsList.FirstOrDefault( item => item.AccountID == stampAccountID );

            if (stampAccountItem != null)
                ibookingsList.Remove(stampAccountItem);

            foreach ( var booking in ibookingsList )
            {
                // SingleOrDefault throws if two default bookings share the same account and line.
                var bookItem = bookings.SingleOrDefault( item => item.AccountID == booking.AccountID && item.BelongList == booking.BelongList );
                
                if( bookItem != null )
                {
                    bookings.Remove( bookItem );
                }
            }

            // The template bookings come first and the remaining defaults follow in their loaded
            // order.
            bookings.InsertRange( 0, ibookingsList );
            return bookings;
        }

        /// <summary>
        /// Gets stamp account number
        /// </summary>
        /// <returns>Stamp account number</returns>
        public string GetStampAccountNumber( )
        {
            // The Haben account is the default and is replaced by the Soll account when the stamp
            // account is on Soll. Both go through a current-year lookup before the number is read.
            var accountID = KontoplanSrv.GetAccountByIdInCurrentYear( template.AccountHabenID ).AccountID;

            if ( templateTypeStructure.IsStampAccountOnSoll )
            {
                accountID = KontoplanSrv.GetAccountByIdInCurrentYear( template.AccountSollID ).AccountID;
            }

            return KontoplanSrv.GetAccountByID( accountID ).AccountNum.ToString( );
        }

        #endregion
    }
}
