using System;
using System.Linq;

namespace DataAccess
{
    /// <summary>
    /// The VAT codes (by their number, e.g. 5, 6, 50, 60, 61) and the rate of a code in force on a
    /// day.
    /// </summary>
    public static partial class MwstCodesSrv
    {
        /// <summary>
        /// The VatCodeID of the code number; -1 when there is none.
        /// </summary>
        public static int GetMWSTCodeID(int code)
        {
            using (AlviroDataContext dc = FinanzData.Context())
            {
                _vatCode vatCode = dc._vatCodes.FirstOrDefault(c => c.Code == code);
                return vatCode == null ? -1 : vatCode.VatCodeID;
            }
        }

        /// <summary>
        /// The rate of the code in force today.
        /// </summary>
        public static int? GetMWSTCodeValueID(int vatCodeID)
        {
            _vatCodeValue value = GetValueAt(vatCodeID, DateTime.Today);
            return value == null ? (int?)null : value.VatCodeValueID;
        }

        public static _vatCode GetMWSTCode(int vatCodeID)
        {
            using (AlviroDataContext dc = FinanzData.Context())
            {
                return dc._vatCodes.FirstOrDefault(c => c.VatCodeID == vatCodeID);
            }
        }

        public static _vatCode GetMWSTCodeByID(int vatCodeID)
        {
            return GetMWSTCode(vatCodeID);
        }

        /// <summary>
        /// The code with the given rate, or with its rate in force today when valueID is not one of
        /// the code's; its account is the VAT account of the active year.
        /// </summary>
        public static _viewVatCode GetAktiveMWSTCode(int codeID, int valueID)
        {
            _vatCode code = GetMWSTCode(codeID);
            if (code == null)
                return new _viewVatCode();
            _vatCodeValue value;
            using (AlviroDataContext dc = FinanzData.Context())
            {
                value = dc._vatCodeValues.FirstOrDefault(v => v.VatCodeValueID == valueID && v.VatCodeID == codeID);
            }
            value = value ?? GetValueAt(codeID, DateTime.Today);
            _account account = KontoplanSrv.GetAccountByIdInCurrentYear(code.AccountID);
            return new _viewVatCode
            {
                VatCodeID = code.VatCodeID,
                Code = code.Code,
                CodeName = code.CodeName,
                VatCodeValueID = value == null ? -1 : value.VatCodeValueID,
                VatPercent = value == null ? 0f : value.VatPercent,
                AccountID = account == null ? code.AccountID : account.AccountID
            };
        }

        internal static _vatCodeValue GetValueAt(int vatCodeID, DateTime day)
        {
            using (AlviroDataContext dc = FinanzData.Context())
            {
                return dc._vatCodeValues.Where(v => v.VatCodeID == vatCodeID && v.ValidFrom <= day && (v.ValidTo == null || v.ValidTo >= day))
                                        .OrderByDescending(v => v.ValidFrom).FirstOrDefault();
            }
        }
    }
}
