/*
 * Builds a voucher item on top of NewVoucherItem that loads the schema's bookings with the plain
 * loader. As each booking is added, IsSoll is set to true on every booking outside the
 * StampAccount line. TryPrepareBookingsList reports whether any amount is nonzero and then removes
 * tiny non-negative amounts.
 */
using System.Linq;
using Alviro.Buchhaltung.Vouchers.VoucherItems;
using Alviro.Common.Enums;
using DataAccess.Buchhaltung.Buchen;

namespace Alviro.Buchhaltung.Vouchers.VoucherItems
{
    using Common.Interfaces;
    using DataAccess;

    internal class NewUmsatzVerkaufVoucherItem : NewVoucherItem
    {


        /// <summary>
        /// The empty NewVoucherItem constructor runs implicitly first, so the setup here happens
        /// only once.
        /// </summary>
        public NewUmsatzVerkaufVoucherItem(IVoucherTypeSchema _voucherTypeSchema)
        {
            voucher = new _Voucher { VoucherTypeID = _voucherTypeSchema.ID };
            voucherTypeSchema = _voucherTypeSchema;

            SetupIsStampAccountSide();
            SetupTotalCalculator();

            AddRangeBookings(BookingsLoader.LoadBookings(voucherTypeSchema));
        }

        public override void AddBooking(IBooking booking)
        {
            if (booking.BelongList != AccountLineNumberInVoucher.StampAccount)
            {
                booking.IsSoll = true;
            }

            base.AddBooking(booking);
        }
        /// <summary>
        /// Zählt die Bookings mit Wertänderung
        /// </summary>
        /// <returns>false, wenn kein Booking einen Wert !=0 hat</returns>
        public override bool TryPrepareBookingsList()
        {
            // Removal covers amounts from 0 up to but not including 0.0009: 0.0005 goes, while
            // -0.0005 and 0.001 stay. A list whose only nonzero amount is 0.0005 returns true and
            // ends without it.
            if (
                _BookingsList.Count(item => item.BookAmount != 0) == 0
                )
            {
                return false;
            }

            // Entfernt alle Bookings mit Betrag zwischen 0 und 0,0009
            _BookingsList.RemoveAll(item => item.BookAmount < 0.0009M && item.BookAmount >= 0.0M);

            return true;
        }
    }
}
