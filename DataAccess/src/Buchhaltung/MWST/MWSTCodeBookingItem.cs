using System;

namespace DataAccess.Buchhaltung.MWST
{
    /// <summary>
    /// A line of the VAT control list: a booking behind the figure (Ziffer) of the VAT form, as
    /// turnover (Umsatz) or as tax (Steuer).
    /// </summary>
    public class MWSTCodeBookingItem
    {
        public int Ziffer { get; set; }

        public String Art { get; set; }

        public int VoucherID { get; set; }

        public int VoucherNum { get; set; }

        public DateTime CreatedDate { get; set; }

        public String Text { get; set; }

        public int AccountNum { get; set; }

        public String AccountName { get; set; }

        public int Code { get; set; }

        public String CodeName { get; set; }

        public float VatPercent { get; set; }

        public decimal Amount { get; set; }
    }
}
