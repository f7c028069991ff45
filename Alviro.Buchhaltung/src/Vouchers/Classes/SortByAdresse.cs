/*
 * Orders open bookings by the company name on each booking's customer address, reversing direction
 * on each call. Each line goes into one of three buckets: lines whose address has a company name,
 * lines whose address has none, and lines with no customer ID or no address found. Only the first
 * bucket is sorted. The other two follow it, in that order and in their input order. The direction
 * is read from nextSortOrder and flipped there, so each call reverses the order of the previous
 * one.
 */
using System.Collections.Generic;
using System.Linq;
using Alviro.Buchhaltung.Interfaceses;
using Alviro.Common.Utils;
using DataAccess.Buchhaltung.Buchen.Bookings;
using Alviro.Common.ExtensionMethods;
using System.Diagnostics.Contracts;
using DataAccess;

namespace Alviro.Buchhaltung.Vouchers.Classes
{
    public class SortByAdresse : BaseSorter, ISortOpenBookings
    {
        public List<IOpenBooking> Sort(List<IOpenBooking> listToSort)
        {

            // A null input is logged and yields a new empty list instead of throwing. An empty
            // list runs through the loop and also returns empty.
            if(listToSort == null)
            {
                Logger.LogMessage("An empty list was passed to the sorter <SortByAdresse>");
                return new List<IOpenBooking>();
            }
            
            List<IOpenBooking> companys = new List<IOpenBooking>();
            // This is a list of pairs rather than a dictionary, so two bookings with the same
            // company name are both kept.
            var dict = new List<KeyValuePair<string, IOpenBooking>>();
            List<IOpenBooking> other = new List<IOpenBooking>();

            foreach(var line in listToSort)
            {
                
                if(line.CustomerID != null)
                    {
                        // One address lookup is made for each line that has a customer ID.
                        var adress = adressDetailsSrv.GetAdressByID(line.CustomerID.Value);

                        if(adress != null)
                        {
                            if (!string.IsNullOrEmpty(adress.CompanyName))
                            {
                                dict.Add(new KeyValuePair<string, IOpenBooking>(adress.CompanyName, line));
                            }
                            else
                            {
                                // Despite its name, this bucket holds bookings whose address has
                                // no company name.
                                companys.Add(line);
                            }
                        }
                        else
                        {
                            other.Add(line);
                        }
                    }
                    else
                    {
                        other.Add(line);
                    }


            }
            // Example: when nextSortOrder is ASC, this call returns names A to Z and sets DESC, so
            // the next call returns Z to A. Any value other than ASC takes the descending branch.
            switch (nextSortOrder)
            {
                case Controls.VoucherGrid.SortOrder.ASC:
                    nextSortOrder = Controls.VoucherGrid.SortOrder.DESC;
                    // OrderBy is stable, so bookings with equal company names keep their input
                    // order.
                    var secondResult = dict.OrderBy(item => item.Key).Select(item => item.Value).ToList();

                    secondResult.AddRange(companys);
                   
                    secondResult.AddRange(other);
                    
                    return secondResult;
                default:
                    {
                        nextSortOrder = Controls.VoucherGrid.SortOrder.ASC;
                        var firstResult = dict.OrderByDescending(item => item.Key).Select(item => item.Value).ToList();
                       
                        firstResult.AddRange(companys);
                        firstResult.AddRange(other);

                        return firstResult;
                    }
            }
        }

        /// <summary>
        /// Every instance returns the same constant hash code.
        /// </summary>
        public override int GetHashCode()
        {
            return 104;
        }

    }
}
