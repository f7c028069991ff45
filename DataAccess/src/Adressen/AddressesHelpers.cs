using System.Linq;
using Alviro.Common.Constants;

namespace DataAccess.Adressen
{
    /// <summary>
    /// The address a voucher is made out to.
    /// </summary>
    public class AddressesHelpers
    {
        /// <summary>
        /// VouchersConstants.EmptyAddressID when the voucher has none.
        /// </summary>
        public int GetCustomerAdressID(int voucherID)
        {
            using (AlviroDataContext dc = FinanzData.Context())
            {
                return dc._vouchers.Where(v => v.VoucherID == voucherID).Select(v => v.AddressID).FirstOrDefault() ?? VouchersConstants.EmptyAddressID;
            }
        }
    }
}
