/*
 * Builds a voucher item from the schema's bookings loaded with the "Ohne Steuer" argument. It
 * makes sure each booking passed to AddBooking reaches the base class as an OhneSteuerBooking,
 * converting any other type first.
 */
using Alviro.Common;
using Alviro.Common.Interfaces;
using DataAccess;
using DataAccess.Buchhaltung.Buchen;
using DataAccess.Buchhaltung.Buchen.Bookings;

namespace Alviro.Buchhaltung.Vouchers.VoucherItems
{
    internal class NewOhneSteuerVoucherItem : BaseChangableVoucherItem
    {

        public NewOhneSteuerVoucherItem(IVoucherTypeSchema _voucherTypeSchema)
        {
            voucher = new _Voucher { VoucherTypeID = _voucherTypeSchema.ID };
            voucherTypeSchema = _voucherTypeSchema;

            SetupIsStampAccountSide();
            SetupTotalCalculator();

            var bookings = BookingsLoader.LoadBookings(voucherTypeSchema,"Ohne Steuer");
            this.AddRangeBookings(bookings);
        }

        public override void AddBooking(IBooking booking)
        { 
            // Exact runtime types are compared, so derived booking classes are converted too.
            if (Equals(booking.GetType(), typeof(OhneSteuerBooking)))
            {
                base.AddBooking(booking);
                return;
            }

            OhneSteuerBooking ohneSteuerBooking = booking.ConvertToOhneSteuerBooking();
            base.AddBooking(ohneSteuerBooking);
            
            
        }



    }
}
