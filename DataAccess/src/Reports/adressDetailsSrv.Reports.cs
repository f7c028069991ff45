using System.Collections.Generic;
using System.Linq;

namespace DataAccess
{
    public static partial class adressDetailsSrv
    {
        /// <summary>
        /// The contacts with an address, oldest first (the address details report).
        /// </summary>
        public static List<_contactHistory> GetContactHistory(int addressID)
        {
            using (AlviroDataContext dc = FinanzData.Context())
            {
                return dc._contactHistories.Where(h => h.AddressID == addressID).OrderBy(h => h.ContactDate).ToList();
            }
        }
    }
}
