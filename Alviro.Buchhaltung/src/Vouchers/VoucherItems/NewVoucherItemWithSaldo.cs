/*
 * Builds a voucher item whose bookings are held as OhneSteuerBookingWithSaldo objects. AddBooking
 * converts any other booking type using a new AccountSaldo. The overridden AddRangeBookings routes
 * each booking through that AddBooking and recalculates the totals once at the end.
 */
using System.Collections.Generic;
using Alviro.Common.Interfaces;
using DataAccess;
using DataAccess.Buchhaltung.Buchen;
using DataAccess.Buchhaltung.Buchen.Bookings;
using DataAccess.Buchhaltung.Buchen.Helpers;

namespace Alviro.Buchhaltung.Vouchers.VoucherItems
{
    internal class NewVoucherItemWithSaldo : BaseChangableVoucherItem
    {

        public NewVoucherItemWithSaldo(IVoucherTypeSchema _voucherTypeSchema)
        {
            voucher = new _Voucher { VoucherTypeID = _voucherTypeSchema.ID };
            voucherTypeSchema = _voucherTypeSchema;
            SetupIsStampAccountSide();
            // The totals calculator is set up before loading because the overridden
            // AddRangeBookings ends with RecalculateTotals.
            SetupTotalCalculator();

            var bookings = BookingsLoader.LoadBookings(voucherTypeSchema, "Ohne Steuer");
            this.AddRangeBookings(bookings);
        }
        /// <summary>
        /// Adds the range bookings without Auto Balance
        /// </summary>
        /// <param name="bookings"></param>
        public override void AddRangeBookings(IEnumerable<IBooking> bookings)
        {
            foreach (var booking in bookings)
            {
                AddBooking(booking);
               
            }
            // Totals are computed once, after all bookings are in, rather than per booking.
            RecalculateTotals();
        }

        public override void AddBooking(IBooking booking)
        {
            if (booking.GetType().Equals(typeof(OhneSteuerBookingWithSaldo)))
            {
                base.AddBooking(booking);
                return;
            }
            
            // A fresh AccountSaldo is created for each converted booking.
            var ohneSteuerBooking = booking.ConvertToOhneSteuerBookingWithSaldo(new AccountSaldo());
            base.AddBooking(ohneSteuerBooking);

        }

        

    }
}
