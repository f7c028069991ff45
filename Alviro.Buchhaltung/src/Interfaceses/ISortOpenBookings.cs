/*
 * Sorter contract for open bookings: it reports its SortOrder and returns a sorted list built from
 * the given one.
 */
using System.Collections.Generic;
using Alviro.Buchhaltung.Controls.VoucherGrid;
using DataAccess.Buchhaltung.Buchen.Bookings;

namespace Alviro.Buchhaltung.Interfaceses
{
    public interface ISortOpenBookings
    {
        SortOrder GetSortOrder();
        List<IOpenBooking> Sort(List<IOpenBooking> listToSort);
    }
}
