using System;

namespace DataAccess
{
    /// <summary>
    /// A printed line of a voucher (the stamp account's lines are not printed).
    /// </summary>
    public class RptVoucherBooking
    {
        public String AccountName { get; set; }

        public float MWSTPercent { get; set; }

        public decimal MWSTAmount { get; set; }

        public decimal TotalAmount { get; set; }

        public DateTime CreatedDate { get; set; }

        public decimal VoucherAmount { get; set; }

        public String AccountSollName { get; set; }

        public String AccountHabenName { get; set; }
    }
}
