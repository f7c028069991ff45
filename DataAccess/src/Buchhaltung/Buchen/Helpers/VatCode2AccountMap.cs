using System;
using System.Collections.Generic;
using Alviro.Common.Enums;

namespace DataAccess.Buchhaltung.Buchen.Helpers
{
    /// <summary>
    /// The VAT accounts a VAT code books to.
    /// </summary>
    public interface IVatCode2AccountMap : IDisposable
    {
        /// <summary>
        /// The account the VAT of the code is owed or claimed on (the code's account, e.g. 2200
        /// for output VAT, 11701 for input VAT).
        /// </summary>
        _account GetDueAccount(int vatCodeID);

        /// <summary>
        /// The account the VAT of an unpaid invoice sits on: under the received method
        /// (vereinnahmt) the transitory account until payment (22001 for output VAT, 11709 for
        /// input VAT), under the agreed method the due account itself.
        /// </summary>
        _account GetOpenBookingVATAccount(int vatCodeID);
    }

    public class VatCode2AccountMap : IVatCode2AccountMap
    {
        public const string OpenOutputVatAccount = "22001";
        public const string OpenInputVatAccount = "11709";

        private Dictionary<int, _account> dueAccounts = new Dictionary<int, _account>();

        public _account GetDueAccount(int vatCodeID)
        {
            _account account;
            if (!dueAccounts.TryGetValue(vatCodeID, out account))
            {
                _vatCode code = MwstCodesSrv.GetMWSTCode(vatCodeID);
                account = code == null ? null : KontoplanSrv.GetAccountByIdInCurrentYear(code.AccountID);
                dueAccounts[vatCodeID] = account;
            }
            return account;
        }

        public _account GetOpenBookingVATAccount(int vatCodeID)
        {
            _account due = GetDueAccount(vatCodeID);
            if (due == null || @global.CurrentCompany.CompanyMWSTType != COMPANY_MWSTTYPE.vereinnahmt)
                return due;
            bool isOutputVat = due.AccountNum.ToString().StartsWith("2");
            return KontoplanSrv.GetAccountByNum(isOutputVat ? OpenOutputVatAccount : OpenInputVatAccount) ?? due;
        }

        public void Dispose()
        {
            dueAccounts.Clear();
        }
    }
}
