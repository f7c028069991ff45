using System;

namespace DataAccess
{
    public partial class _Voucher
    {
        /// <summary>
        /// A new voucher is dated today (the entry forms bind their date picker to it); a
        /// voucher read from the table gets its stored date.
        /// </summary>
        public _Voucher()
        {
            CreatedDate = DateTime.Today;
        }
    }
}
