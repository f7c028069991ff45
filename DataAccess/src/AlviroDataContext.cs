using System;
using System.Data;
using System.Data.Linq;

namespace DataAccess
{
    /// <summary>
    /// LINQ to SQL over a company database, usually the open "finanz" connection. The context does
    /// not own the connection: disposing it leaves the pooled connection open.
    /// </summary>
    public class AlviroDataContext : DataContext
    {
        public AlviroDataContext(IDbConnection connection)
            : base(connection)
        {
        }

        public Table<_company> _companies { get { return GetTable<_company>(); } }

        public Table<_year> _years { get { return GetTable<_year>(); } }

        public Table<_accountGroup> _accountGroups { get { return GetTable<_accountGroup>(); } }

        public Table<_account> _accounts { get { return GetTable<_account>(); } }

        public Table<_vatCode> _vatCodes { get { return GetTable<_vatCode>(); } }

        public Table<_vatCodeValue> _vatCodeValues { get { return GetTable<_vatCodeValue>(); } }

        public Table<_voucher> _vouchers { get { return GetTable<_voucher>(); } }

        public Table<_booking> _bookings { get { return GetTable<_booking>(); } }

        public Table<_contactType> _contactTypes { get { return GetTable<_contactType>(); } }

        public Table<_address> _addresses { get { return GetTable<_address>(); } }

        public Table<_contactHistory> _contactHistories { get { return GetTable<_contactHistory>(); } }
    }
}
