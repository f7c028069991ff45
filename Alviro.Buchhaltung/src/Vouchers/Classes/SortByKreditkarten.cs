/*
 * Orders open bookings by the value CutAllBeforeSymbol('/') gives for each AccountName and returns
 * a new list. The direction alternates between ascending and descending on successive calls
 * through nextSortOrder. A null input gives an empty list.
 */
using System.Collections.Generic;
using System.Linq;
using Alviro.Buchhaltung.Interfaceses;
using DataAccess.Buchhaltung.Buchen.Bookings;
using Alviro.Common.ExtensionMethods;

namespace Alviro.Buchhaltung.Vouchers.Classes
{
    public class SortByKreditkarten : BaseSorter, ISortOpenBookings
    {
        public List<IOpenBooking> Sort(List<IOpenBooking> listToSort)
        {
            if (listToSort == null)
            {
                return new List<IOpenBooking>();
            }

            // ASC sorts ascending and sets DESC for the next call. Any other value sorts
            // descending and sets ASC.
            switch (nextSortOrder)
            {
                case Controls.VoucherGrid.SortOrder.ASC:
                    nextSortOrder = Controls.VoucherGrid.SortOrder.DESC;
                    return listToSort.OrderBy(item => item.AccountName.CutAllBeforeSymbol('/')).ToList();
                default:
                    nextSortOrder = Controls.VoucherGrid.SortOrder.ASC;
                    return listToSort.OrderByDescending(item => item.AccountName.CutAllBeforeSymbol('/')).ToList();
            }
        }

        /// <summary>
        /// Every instance returns the same constant hash code.
        /// </summary>
        public override int GetHashCode()
        {
            return 103;
        }
    }
}
