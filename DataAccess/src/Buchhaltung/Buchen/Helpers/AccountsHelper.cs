using System;

namespace DataAccess.Buchhaltung.Buchen.Helpers
{
    public interface IAccountShortNameProvider
    {
        string GetAccountShortNameByNum(string accountNum);
    }

    /// <summary>
    /// Names of accounts as the stamps and the tooltips show them.
    /// </summary>
    public class AccountsHelper : IAccountShortNameProvider
    {
        /// <summary>
        /// The short name of the account of the active year, its name when it has none, or an
        /// empty text for an unknown number.
        /// </summary>
        public string GetAccountShortNameByNum(string accountNum)
        {
            _account account = KontoplanSrv.GetAccountByNum(accountNum);
            if (account == null)
                return String.Empty;
            return String.IsNullOrEmpty(account.ShortName) ? account.AccountName : account.ShortName;
        }

        /// <summary>
        /// E.g. "1000 Kasse" and, on a second line, its saldo.
        /// </summary>
        public static string GetToolTipTextForAccount(int accountID)
        {
            _account account = KontoplanSrv.GetAccountByID(accountID);
            if (account == null)
                return String.Empty;
            return account.GetFormatedAccountString() + Environment.NewLine + "Saldo: " + account.ActualSaldo.ToString("N2") + " CHF";
        }
    }
}
