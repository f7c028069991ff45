/*
 * Builds a voucher item whose overridden AddRangeBookings marks TransactionWay lines as IsSoll
 * true and converts any booking that is not exactly an OhneSteuerBooking. It adds each booking
 * through AddBooking and recalculates totals once. AddBooking itself is not overridden, so
 * bookings added one at a time skip both steps. TryPrepareBookingsList removes amounts whose
 * absolute value is below 0.0009.
 */
using System.Linq;
using Alviro.Common.Enums;
using Alviro.Common.Interfaces;
using DataAccess;
using DataAccess.Buchhaltung.Buchen;
using DataAccess.Buchhaltung.Buchen.Bookings;

namespace Alviro.Buchhaltung.Vouchers.VoucherItems
{
    internal class NewZinsertragVoucherItem : BaseChangableVoucherItem
    {
        
        public NewZinsertragVoucherItem(IVoucherTypeSchema _voucherTypeSchema)
        {
            voucher = new _Voucher { VoucherTypeID = _voucherTypeSchema.ID };
            voucherTypeSchema = _voucherTypeSchema;

            SetupIsStampAccountSide();
            SetupTotalCalculator();

            AddRangeBookings(BookingsLoader.LoadBookings(voucherTypeSchema,"Ohne Steuer"));
        }
        /// <summary>
        /// Zählt die Bookings mit Wertänderung
        /// </summary>
        /// <returns>false, wenn kein Booking einen Wert !=0 hat</returns>
        public override bool TryPrepareBookingsList()
        {
            // Removal is symmetric around zero: 0.0005 and -0.0005 go, while 0.001 stays. If the
            // only nonzero amount is 0.0005, the method returns true and leaves an empty list.
            if (
                _BookingsList.Count(item => item.BookAmount != 0) == 0
                )
            {
                return false;
            }

            // Entfernt alle Bookings mit Betrag <0,0009
            _BookingsList.RemoveAll(item => System.Math.Abs(item.BookAmount) < 0.0009M   );
            return true;
        }

        public override void AddRangeBookings(System.Collections.Generic.IEnumerable<DataAccess.Buchhaltung.Buchen.IBooking> bookings)
        {
            foreach (IBooking booking in bookings)
            {
                // The side flag is set before conversion, on the booking as loaded.
                if (booking.BelongList == AccountLineNumberInVoucher.TransactionWay)
                {
                    booking.IsSoll = true;
                }

                if (booking.GetType().Equals(typeof (OhneSteuerBooking)))
                {
                    this.AddBooking(booking);
                }
                else
                {
                    IBooking addbooking = booking.ConvertToOhneSteuerBooking();

                    this.AddBooking(addbooking);
                }
            }
            // RecalculateTotals runs once, after the loop.
            RecalculateTotals();
        }

    }
}
