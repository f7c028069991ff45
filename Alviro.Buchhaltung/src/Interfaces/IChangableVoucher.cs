/*
 * Extends IVoucherItem with changing operations: booking, saving as a template, removing one,
 * several or all bookings, changing the bookings' type, and TryPrepareBookingsList, which reports
 * its outcome as a bool.
 */
using System.Collections.Generic;
using Alviro.Buchhaltung.Vouchers;
using DataAccess.Buchhaltung.Buchen;

namespace Alviro.Buchhaltung.Interfaces
{
    public interface IChangableVoucher : IVoucherItem
    {
        void Book();
        void SaveAsTemplate();
        void RemoveBooking(IBooking booking);
        void RemoveRangeBooings(IEnumerable<IBooking> bookings);
        void ClearBookingsList();
        void ChangeBookingsType(string bookingTypeName);
        bool TryPrepareBookingsList();
    }
}
