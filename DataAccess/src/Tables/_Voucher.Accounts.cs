using System;
using System.Data.Linq.Mapping;
using System.Linq;
using System.Reflection;

namespace DataAccess
{
    /// <summary>
    /// A voucher of the table _vouchers as the booking code works with it: the columns of _voucher
    /// (it derives from it, so the code's casts hold) and, loaded beside them, its Soll and Haben
    /// accounts and its VAT code. LINQ reads and writes the _voucher row; From and ToRow copy the
    /// columns between the two.
    /// </summary>
    public partial class _Voucher : _voucher
    {
        private static readonly PropertyInfo[] columns =
            typeof(_voucher).GetProperties().Where(p => p.IsDefined(typeof(ColumnAttribute), false)).ToArray();

        /// <summary>
        /// The voucher of a row read from _vouchers.
        /// </summary>
        public static _Voucher From(_voucher row)
        {
            return row == null ? null : Copy(row, new _Voucher());
        }

        /// <summary>
        /// A new row with the voucher's columns, to insert.
        /// </summary>
        public _voucher ToRow()
        {
            return Copy(this, new _voucher());
        }

        private static T Copy<T>(_voucher from, T to) where T : _voucher
        {
            foreach (PropertyInfo column in columns)
                column.SetValue(to, column.GetValue(from, null), null);
            return to;
        }

        public _account SollAccount { get; set; }

        /// <summary>
        /// The same account as SollAccount; the code sets and reads both names.
        /// </summary>
        public _account AccountSoll
        {
            get { return SollAccount; }
            set { SollAccount = value; }
        }

        public _account HabenAccount { get; set; }

        public _viewVatCode MWSTCode { get; set; }

        /// <summary>
        /// The address the voucher is made out to, e.g. "Muster AG, Bern"; the template list loads it.
        /// </summary>
        public string CustomerAddressStr { get; set; }

        /// <summary>
        /// The voucher as an open item is listed: number, date and text, e.g. "12 03.05.2024 Rechnung
        /// Muster".
        /// </summary>
        public String GetBookingText()
        {
            return String.Format("{0} {1:dd.MM.yyyy} {2}", VoucherNum, CreatedDate, Text);
        }
    }
}
