using System;

namespace DataAccess
{
    /// <summary>
    /// One booking line of an account statement (Saldo: the account's running saldo after the
    /// line) or of the journal with VAT details (VatCode and VatPercent of the line).
    /// </summary>
    public class Auszug
    {
        public int AccountNum { get; set; }

        public String AccountName { get; set; }

        public int VoucherNum { get; set; }

        public DateTime CreatedDate { get; set; }

        public String Text { get; set; }

        public int Gegenkonto { get; set; }

        public decimal Soll { get; set; }

        public decimal Haben { get; set; }

        public decimal Saldo { get; set; }

        public int? VatCode { get; set; }

        public float? VatPercent { get; set; }
    }
}
