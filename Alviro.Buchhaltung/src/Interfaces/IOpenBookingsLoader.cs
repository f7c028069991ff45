/*
 * Internal contract that loads a list of IOpenBooking, given a PropertyChangedEventHandler
 * supplied by the caller.
 */
using System.Collections.Generic;
using System.ComponentModel;
using DataAccess.Buchhaltung.Buchen.Bookings;

namespace Alviro.Buchhaltung.Interfaces
{
    internal interface IOpenBookingsLoader
    {
        List<IOpenBooking> LoadBookings(PropertyChangedEventHandler onBookingChanged);
    }
}
