/*
 * SetupData takes the bookings; GetTotalAmount and GetTotalMWST take no arguments and return
 * decimal totals from data the implementation holds.
 */
using System.Collections.Generic;
using DataAccess.Buchhaltung.Buchen;

namespace Alviro.Buchhaltung.Vouchers.TotalsCalculator
{
    public interface ITotalsCalculator
    {
        void SetupData(IEnumerable<IBooking> bookings);
        decimal GetTotalAmount();
        decimal GetTotalMWST(); 
    }
}
