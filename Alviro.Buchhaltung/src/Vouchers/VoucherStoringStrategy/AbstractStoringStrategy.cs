using System;
using System.Collections.Generic;
using Alviro.Buchhaltung.Vouchers.VoucherItems;
using Alviro.Common.Enums;
using DataAccess;
using DataAccess.Buchhaltung.Buchen;

namespace Alviro.Buchhaltung.Vouchers.VoucherStoringStrategy
{
    /// <summary>
    /// Base for strategies that store a voucher, its stamp booking and the remaining bookings
    /// through a booker.
    /// </summary>
    internal abstract class AbstractStoringStrategy
    {
        /// <summary>
        /// Store data to database
        /// </summary>
        /// <param name="voucher">Source voucher DTO</param>
        /// <param name="stampAccountNumber">Stamp account number</param>
        /// <param name="totalAmount">Total amount</param>
        /// <param name="isStampAccountOnSoll">Whether the stamp account is on soll</param>
        /// <param name="bookingsList">Bookings list</param>
        /// <returns>Voucher ID</returns>
        public abstract Int32 Store( _Voucher voucher, string stampAccountNumber, decimal totalAmount, bool isStampAccountOnSoll, IEnumerable<IBooking> bookingsList );

        /// <summary>
        /// Constructs voucher data
        /// </summary>
        /// <param name="_voucher">Template voucher</param>
        /// <param name="isTemplate">Whether it's a template</param>
        /// <param name="stampAccount">Stamp account</param>
        /// <param name="bookAccount">Book account</param>
        /// <param name="vatcodevalueid">Vat code value ID</param>
        /// <param name="totalAmount">Total amount</param>
        /// <param name="isStampAccountOnSoll">Whether the stamp account is on soll</param>
        /// <param name="isClosed">Whether the voucher is closed</param>
        /// <returns>_Voucher DTO</returns>
        protected virtual _Voucher ConstructVoucherData( _Voucher _voucher, bool isTemplate, _account stampAccount, _account bookAccount, int? vatcodevalueid,
            decimal totalAmount, bool isStampAccountOnSoll, bool isClosed )
        {
            // The passed voucher is changed in place and returned, not copied.
            var voucher = _voucher;
            // The stamp account goes on the haben side unless flagged for soll; the booking
            // account takes the other side.
            if( !isStampAccountOnSoll )
            {
                voucher.AccountSollID = bookAccount.AccountID;
                voucher.AccountHabenID = stampAccount.AccountID;
                voucher.AccountSoll = bookAccount;
                voucher.SollAccount = bookAccount;
                voucher.HabenAccount = stampAccount;
            }
            else if( isStampAccountOnSoll == true )
            {
                try
                {
                    voucher.AccountSollID = stampAccount.AccountID;
                    voucher.AccountHabenID = bookAccount.AccountID;
                    voucher.AccountSoll = stampAccount;
                    voucher.SollAccount = stampAccount;
                    voucher.HabenAccount = bookAccount;

                }
                catch( Exception e ) { Alviro.Common.Utils.Logger.LogException( e ); }
            }

            voucher.IsFreeBooking = false;
            voucher.IsInitial = false;
            voucher.IsTemplate = isTemplate;
            voucher.TotalAmount = totalAmount;
            voucher.IsClosed = isClosed;
            // The voucher takes the VAT code of the booking account, not of the first booking.
            voucher.VatCodeID = bookAccount.MWSTCodeID;
            voucher.VatCodeValueID = vatcodevalueid;
            voucher.VoucherTypeID = voucher.VoucherTypeID;
            return voucher;
        }

        /// <summary>
        /// Builds the stamp account booking at position 1, shown in the voucher, booked against the
        /// booking account for the full total.
        /// </summary>
        protected _booking ConstructStampBooking( _account stampAccount, _account bookAccount, int voucherID, int vatCodeID,
         int vatCodeValueID, decimal totalAmount, bool isStampAccountOnSoll )
        {
            var booking = new _booking();
            booking.GegenkontoID = bookAccount.AccountID;
            booking.ShownInVoucer = true;
            booking.VoucherID = voucherID;
            booking.VoucherAmount = totalAmount;
            booking.BookAmount = totalAmount;
            booking.AccountID = stampAccount.AccountID;
            booking.PositionInVoucher = 1;
            booking.IsSoll = isStampAccountOnSoll;
            // -1 stands for no VAT code or value and is stored as null.
            booking.VatCodeID = vatCodeID != -1 ? vatCodeID : ( int? )null;
            booking.VatCodeValueID = vatCodeValueID != -1 ? vatCodeValueID : ( int? )null;
            booking.IsStampAccount = true;
            return booking;
        }

        /// <summary>
        /// Booker
        /// </summary>
        protected IBooker booker;
    }
}
