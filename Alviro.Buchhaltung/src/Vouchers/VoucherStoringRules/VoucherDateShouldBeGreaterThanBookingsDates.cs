/*
 * Storing rule that fails as soon as one open booking with a non-zero BookAmount is dated later
 * than the voucher date. A booking on the same day passes, and an empty list passes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DataAccess.Buchhaltung.Buchen.Bookings;
using DataAccess;

namespace Alviro.Buchhaltung.Vouchers.VoucherStoringRules
{
    class VoucherDateShouldBeGreaterThanBookingsDates
    {
        private DateTime voucherDate;

        private List<IOpenBooking> bookings;

        public string ErrorMessage { get { return "Sie können keine Zahlungen machen, bei welchen das Zahlungsdatum vor dem Rechnungsdatum liegt."; } }

        public VoucherDateShouldBeGreaterThanBookingsDates( DateTime voucherDate, List<IOpenBooking> bookings )
        {
            this.voucherDate = voucherDate;
            this.bookings = bookings;
        }

        public bool Pass( )
        {
            foreach( var openBooking in bookings.Where( item => item.BookAmount != 0 ) )
            {
                // Datum is read as day, month and year separated by dots, each parsed as an
                // integer. Any other format throws instead of failing the rule.
                var dateList = openBooking.Datum.Split('.');
                var date = new DateTime( int.Parse( dateList[2] ), int.Parse( dateList[1] ), int.Parse( dateList[0] ), 0, 0, 0);
            
                if( date > voucherDate ) { return false; }
            }

            return true;
        }
    }
}
