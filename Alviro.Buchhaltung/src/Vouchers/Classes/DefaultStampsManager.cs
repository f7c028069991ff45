using System.Linq;
using Alviro.Common.DbConnection;
using DataAccess;

namespace Alviro.Buchhaltung.Vouchers.Classes
{
    /// <summary>
    /// The pinned (default) stamp of each voucher type, kept in the company's _defaultStamps table.
    /// </summary>
    static class DefaultStampsManager
    {
        static AlviroDataContext Finanz()
        {
            return new AlviroDataContext(ConnectionPool.GetConnection(ConnectionNames.Finanz));
        }

        /// <summary>
        /// The pinned stamp account number of the type, or null when none is pinned.
        /// </summary>
        public static string GetDefaultStamp(int voucherTypeID)
        {
            using (var dc = Finanz())
            {
                return dc.GetTable<_defaultStamp>().Where(s => s.VoucherTypeID == voucherTypeID)
                    .Select(s => s.StampAccount).FirstOrDefault();
            }
        }

        public static void Set(int voucherTypeID, string stampAccountNumber)
        {
            Unset(voucherTypeID);
            using (var dc = Finanz())
            {
                dc.GetTable<_defaultStamp>().InsertOnSubmit(new _defaultStamp { VoucherTypeID = voucherTypeID, StampAccount = stampAccountNumber });
                dc.SubmitChanges();
            }
        }

        public static void Unset(int voucherTypeID)
        {
            using (var dc = Finanz())
            {
                var table = dc.GetTable<_defaultStamp>();
                table.DeleteAllOnSubmit(table.Where(s => s.VoucherTypeID == voucherTypeID).ToList());
                dc.SubmitChanges();
            }
        }
    }
}
