using System;

namespace DataAccess
{
    /// <summary>
    /// A VAT code with the rate in force (MwstCodesSrv.GetAktiveMWSTCode): AccountID is the VAT
    /// account of the code in the active year, settable for a booking to another VAT account.
    /// VatCodeID 0 when there is no such code.
    /// </summary>
    public class _viewVatCode
    {
        public int VatCodeID { get; set; }

        public int VatCodeValueID { get; set; }

        public int Code { get; set; }

        public String CodeName { get; set; }

        public int AccountID { get; set; }

        public float VatPercent { get; set; }
    }
}
