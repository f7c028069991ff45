using System;
using System.Collections.Generic;
using System.Linq;
using DataAccess.Buchhaltung.Buchen.Bookings;

namespace Alviro.Buchhaltung.Vouchers.VoucherStoringRules
{
    /// <summary>
    /// Storing rule that reports true (an error) when a partial payment is made without the Skonto
    /// option.
    /// </summary>
    public class IsSkontoMixedWithTeilzahlung : IVoucherStoringRule
    {
        #region IVoucherStoringRule Members

        /// <summary>
        /// Gets the error message
        /// </summary>
        public string ErrorMessage { get { return "Sie können Teilzahlungen und Überzahlungen nicht in einem Beleg kombinieren."; } }

        /// <summary>
        /// Checks validness
        /// </summary>
        /// <returns>If validness of data is true return true, otherwise false</returns>
        public bool Check( )
        {
            var isTeilzahlung = false;

            // Only bookings with a nonzero book amount count.
            foreach( var booking in bookings.Where( item => item.BookAmount != 0 ) )
            {
                decimal VoucherAmount =0, BookAmount =0;

                // When both amounts share a sign, absolute values are compared, so a negative
                // payment against a negative voucher is measured by size; for example voucher -100
                // and book -150 count as 150 > 100.
                if ((booking.VoucherAmount > 0 && booking.BookAmount > 0) || (booking.VoucherAmount < 0 && booking.BookAmount < 0)) {
                    VoucherAmount = Math.Abs(booking.VoucherAmount);
                    BookAmount = Math.Abs(booking.BookAmount);
                } else  {
                    VoucherAmount = booking.VoucherAmount;
                    BookAmount =booking.BookAmount;
                }

                // A book amount larger than the voucher amount marks the voucher as a partial
                // payment; the loop stops at the first one.
                if (VoucherAmount < BookAmount) {
                    isTeilzahlung = true;
                    break;
                }
            }

            bool result = false;

            // Unlike the other rules, true here means the combination is present, not that the
            // data is valid.
            if (!isSkonto)
            {
                if (isTeilzahlung)
                {
                    result = true;
                }

            }
            return result;
        }

        #endregion

        #region Constructors

        /// <summary>
        /// Initializes new instance of IsSkontoMixedWithTeilzahlung class
        /// </summary>
        /// <param name="_isSkonto">Whether the check button is Skonto</param>
        /// <param name="_bookings">Open bookings which need to be booked</param>
        public IsSkontoMixedWithTeilzahlung( bool _isSkonto, List<IOpenBooking> _bookings )
        {
            isSkonto = _isSkonto;
            // A null list is treated as empty, so Check then returns false.
            bookings = _bookings == null ? new List<IOpenBooking>( ) : _bookings;
        }

        #endregion


        #region Privates

        /// <summary>
        /// Check button
        /// </summary>
        private bool isSkonto;

        /// <summary>
        /// Bookings
        /// </summary>
        private List<IOpenBooking> bookings;

        #endregion
    }
}
