using System;

namespace DataAccess
{
    /// <summary>
    /// The head of a printed journal: the voucher range and the dates it covers.
    /// </summary>
    public class JournalCommon
    {
        public int VoucherNumFrom { get; set; }

        public int VoucherNumTo { get; set; }

        public DateTime DateFrom { get; set; }

        public DateTime DateTo { get; set; }
    }
}
