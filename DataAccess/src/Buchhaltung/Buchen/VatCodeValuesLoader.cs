using System;
using System.Collections.Generic;
using System.Linq;

namespace DataAccess.Buchhaltung.Buchen
{
    /// <summary>
    /// The rates of the VAT codes.
    /// </summary>
    public class VatCodeValuesLoader
    {
        /// <summary>
        /// The rate; for an unknown ID a rate of 0 with VatCodeID and VatCodeValueID -1 (no VAT).
        /// </summary>
        public _vatCodeValue GetVatCodeValue(int valueID)
        {
            using (AlviroDataContext dc = FinanzData.Context())
            {
                return dc._vatCodeValues.FirstOrDefault(v => v.VatCodeValueID == valueID)
                       ?? new _vatCodeValue { VatCodeID = -1, VatCodeValueID = -1, VatPercent = 0 };
            }
        }

        /// <summary>
        /// The rate of the code in force today; null for no code.
        /// </summary>
        public _vatCodeValue GetVatCodeValueConnectedToVatCode(int? vatCodeID)
        {
            return vatCodeID == null ? null : MwstCodesSrv.GetValueAt(vatCodeID.Value, DateTime.Today);
        }

        /// <summary>
        /// The rate after currentValueID among the rates of the account's VAT code (F6 steps
        /// through them, after the last comes the first); null when the code has no other.
        /// </summary>
        public static _vatCodeValue GetNextVatCodeValueForAccount(int accountID, int currentValueID)
        {
            _account account = KontoplanSrv.GetAccountByID(accountID);
            if (account == null || account.MWSTCodeID == null)
                return null;
            List<_vatCodeValue> values;
            using (AlviroDataContext dc = FinanzData.Context())
            {
                int codeID = account.MWSTCodeID.Value;
                values = dc._vatCodeValues.Where(v => v.VatCodeID == codeID).OrderBy(v => v.ValidFrom).ToList();
            }
            if (values.Count < 2)
                return null;
            int index = values.FindIndex(v => v.VatCodeValueID == currentValueID);
            return values[(index + 1) % values.Count];
        }
    }
}
