/*
 * Exposes a voucher's replaceable open-bookings list, a settable skonto flag with read-only skonto
 * amount and percentage, and a lookup returning the bookings for one integer customer ID.
 */
using System.Collections.Generic;
using DataAccess.Buchhaltung.Buchen;
using DataAccess.Buchhaltung.Buchen.Bookings;

namespace Alviro.Buchhaltung.Interfaces
{
    public interface IOpenVoucherItem
    {
        List<IOpenBooking> openBookings
        {
            get;
            set;
        }
        bool IsSkonto
        {
            get;
            set;
        }
        decimal SkontoAmount
        {
            get;
        }
        decimal SkontoPercentage
        {
            get;
        }
        IList<IOpenBooking> GetBookingsListForCustomer(int customerID);
    }
}
