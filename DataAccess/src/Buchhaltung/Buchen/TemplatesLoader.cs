/*
 * Reads the stored templates, either voucher forms or free bookings, sorted by text and completed
 * through VouchersStorage, each with its address as a one-line text. Also gives the texts recently
 * used on a voucher type.
 */
using System.Collections.Generic;
using System.Linq;

namespace DataAccess.Buchhaltung.Buchen
{
    /// <summary>
    /// The stored templates: of the voucher forms, or of free bookings, with their accounts and address.
    /// </summary>
    public static class TemplatesLoader
    {
        public static List<_Voucher> GetVoucherTemplates()
        {
            return Load(false);
        }

        public static List<_Voucher> GetFreiBuchungTemplates()
        {
            return Load(true);
        }

        private static List<_Voucher> Load(bool isFreeBooking)
        {
            using (AlviroDataContext dc = FinanzData.Context())
            {
                // The first ToList runs the query, so From and Complete work on rows already
                // loaded rather than inside the query.
                List<_Voucher> templates = dc._vouchers.Where(v => v.IsTemplate && v.IsFreeBooking == isFreeBooking).OrderBy(v => v.Text).ToList()
                                             .Select(v => VouchersStorage.Complete(_Voucher.From(v))).ToList();
                foreach (_Voucher template in templates)
                {
                    _address address = template.AddressID != null ? adressDetailsSrv.GetAdressByID(template.AddressID.Value) : null;
                    // A template without an address, or whose address is not found, gets an empty
                    // text.
                    template.CustomerAddressStr = address != null ? address.GetSimpleFormatedAddressString() : string.Empty;
                }
                return templates;
            }
        }
    }

    /// <summary>
    /// The texts last used on a voucher type, offered while typing.
    /// </summary>
    public static class VoucherTextesHelper
    {
        public static string[] GetRecentTextesForVoucherType(int typeID)
        {
            using (AlviroDataContext dc = FinanzData.Context())
            {
                // Keeps the 50 newest vouchers with a text that are not reversals and drops
                // repeated texts among them. Because only 50 are read, fewer than 10 texts come
                // back when those 50 share texts.
                return dc._vouchers.Where(v => v.VoucherTypeID == typeID && !v.IsStorno && v.Text != null)
                         .OrderByDescending(v => v.VoucherID).Select(v => v.Text).Take(50).ToList()
                         .Distinct().Take(10).ToArray();
            }
        }
    }
}
