using System;
using System.Linq;

namespace DataAccess
{
    /// <summary>
    /// The chart of accounts: an account by its number in the active year, or by its ID.
    /// </summary>
    public static partial class KontoplanSrv
    {
        /// <summary>
        /// null when the text is no account number of the active year.
        /// </summary>
        public static _account GetAccountByNum(string accountNum)
        {
            int num;
            if (!Int32.TryParse(accountNum, out num))
                return null;
            int yearID = YearsSrv.GetAktiveYear().YearID;
            using (AlviroDataContext dc = FinanzData.Context())
            {
                return dc._accounts.FirstOrDefault(a => a.AccountNum == num && a.YearID == yearID);
            }
        }

        public static _account GetAccountByID(int accountID)
        {
            using (AlviroDataContext dc = FinanzData.Context())
            {
                return dc._accounts.FirstOrDefault(a => a.AccountID == accountID);
            }
        }

        /// <summary>
        /// The account with the same number in the active year (accounts of an earlier year, e.g.
        /// of a template, have other IDs).
        /// </summary>
        public static _account GetAccountByIdInCurrentYear(int accountID)
        {
            _account account = GetAccountByID(accountID);
            return account == null ? null : GetAccountByNum(account.AccountNum.ToString());
        }
    }

    public static class AccountExtensions
    {
        /// <summary>
        /// The account as it is listed, e.g. "1000 Kasse".
        /// </summary>
        public static string GetFormatedAccountString(this _account account)
        {
            return account.AccountNum + " " + account.AccountName;
        }
    }
}
