/*
 * Builds a voucher item whose bookings are held as OhneSteuerBooking objects. The constructor
 * loads the schema's bookings with the "Ohne Steuer" argument, and AddBooking converts any booking
 * of another type before handing it to the base class. Bookings on the TransactionWay line get
 * IsSoll set to false first. Before storing, TryPrepareBookingsList drops zero-amount bookings.
 */
using System;
using System.Linq;
using Alviro.Common;
using Alviro.Common.Enums;
using Alviro.Common.Interfaces;
using DataAccess;
using DataAccess.Adressen;
using DataAccess.Buchhaltung.Buchen;
using DataAccess.Buchhaltung.Buchen.Bookings;
using StructureMap;

namespace Alviro.Buchhaltung.Vouchers.VoucherItems
{
    internal class NewImportDiensteVoucherItem : BaseChangableVoucherItem
    {
        
        public NewImportDiensteVoucherItem(IVoucherTypeSchema _voucherTypeSchema)
        {
            voucher = new _Voucher { VoucherTypeID = _voucherTypeSchema.ID };
            voucherTypeSchema = _voucherTypeSchema;

            SetupIsStampAccountSide();
            SetupTotalCalculator();
            AddRangeBookings(BookingsLoader.LoadBookings(voucherTypeSchema,"Ohne Steuer"));
        }

        public override void AddBooking(IBooking booking)
        {
            // The side flag is set on the incoming booking, before any conversion below.
            if (booking.BelongList == AccountLineNumberInVoucher.TransactionWay)
            {
                booking.IsSoll = false;
            }

            // This compares exact runtime types, so a subclass of OhneSteuerBooking is not matched
            // here and is also converted.
            if (booking.GetType().Equals(typeof(OhneSteuerBooking)))
            {
                base.AddBooking(booking);
                return;
            }

            var ohneSteuerBooking = booking.ConvertToOhneSteuerBooking();
            base.AddBooking(ohneSteuerBooking);


        }

        /// <summary>
        /// Zählt die Bookings mit Wertänderung
        /// </summary>
        /// <returns>false, wenn kein Booking einen Wert !=0 hat</returns>
        public override bool TryPrepareBookingsList()
        {
            // Example: amounts 0, 12.50 and 0 give a count of 1, so both zeros are removed and
            // true is returned. If every amount is 0, the list is left untouched and false comes
            // back.
            if (
                _BookingsList.Count(item => item.BookAmount != 0) == 0
                )
            {
                return false;
            }

            // Entfernt alle Bookings mit Betrag 0
            _BookingsList.RemoveAll(item => item.BookAmount == 0.00M);
            return true;
        }

    }
}
