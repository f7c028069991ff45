using System.Linq;

namespace DataAccess
{
    public static partial class adressDetailsSrv
    {
        /// <summary>
        /// The address with the ID, or null (the open items sorted by customer).
        /// </summary>
        public static _address GetAdressByID(int addressID)
        {
            using (AlviroDataContext dc = FinanzData.Context())
            {
                return dc._addresses.FirstOrDefault(a => a.AddressID == addressID);
            }
        }
    }
}
