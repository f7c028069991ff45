/*
 * Builds a voucher item from the schema's bookings loaded with the "Ohne Steuer" argument. As each
 * booking is added, every booking not on the StampAccount line is forced to IsSoll false, and the
 * stamp line keeps its side as loaded. TryPrepareBookingsList reports whether any amount is
 * nonzero and then strips tiny non-negative amounts.
 */
using System.Linq;
using DataAccess.Buchhaltung.Buchen;

namespace Alviro.Buchhaltung.Vouchers.VoucherItems
{
    using Common.Enums;
    using Common.Interfaces;
    using DataAccess;

    internal class NewLohnVoucherItem : BaseChangableVoucherItem
    {
        
        public NewLohnVoucherItem(IVoucherTypeSchema _voucherTypeSchema)
        {
            voucher = new _Voucher { VoucherTypeID = _voucherTypeSchema.ID };
            voucherTypeSchema = _voucherTypeSchema;
            
            SetupIsStampAccountSide();
            SetupTotalCalculator();

         AddRangeBookings(BookingsLoader.LoadBookings(voucherTypeSchema,"Ohne Steuer"));
        }

        public override void AddBooking(IBooking booking)
        {
            if (booking.BelongList != AccountLineNumberInVoucher.StampAccount)
            {
                booking.IsSoll = false;
            }

            base.AddBooking(booking);
        }

        /// <summary>
        /// Zählt die Bookings mit Wertänderung
        /// </summary>
        /// <returns>false, wenn kein Booking einen Wert !=0 hat</returns>
        public override bool TryPrepareBookingsList()
        {
            // Removal covers only amounts from 0 up to but not including 0.009: 0.005 goes, while
            // -0.005 and 0.009 stay. A list whose only nonzero amount is 0.005 still returns true
            // but ends without that booking.
            if (
                _BookingsList.Count(item =>  item.BookAmount != 0) == 0
                )
            {
                return false;
            }

            // Entfernt alle Bookings mit Betrag zwischen 0 und 0,009
            _BookingsList.RemoveAll(item => item.BookAmount<0.009M && item.BookAmount>= 0.0M  );

            return true;
        }

    }
}
