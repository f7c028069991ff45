using System;
using System.Collections.Generic;
using System.Linq;

namespace DataAccess
{
    /// <summary>
    /// The chart of accounts as the reports read it: the accounts of the active year with the saldo
    /// stored on them (ActualSaldo, kept by the bookings), their opening balances, and the check
    /// that balance sheet and income statement show the same result.
    /// </summary>
    public static partial class KontoplanSrv
    {
        #region Balance sheet and income statement (stored saldos, accounts with a saldo)

        public static List<ClientAccount> GetAktivaAccounts()
        {
            return ReportData.Load().Rows(ReportData.IsAktiva, a => a.ActualSaldo, true);
        }

        public static List<ClientAccount> GetPassivaAccounts()
        {
            return ReportData.Load().Rows(ReportData.IsPassiva, a => a.ActualSaldo, true);
        }

        public static List<ClientAccount> GetSaldosLossAccounts()
        {
            return ReportData.Load().Rows(ReportData.IsLoss, a => a.ActualSaldo, true);
        }

        public static List<ClientAccount> GetSaldosProfitAccounts()
        {
            return ReportData.Load().Rows(ReportData.IsProfit, a => a.ActualSaldo, true);
        }

        /// <summary>
        /// The gap between the balance sheet's result (assets less liabilities) and the income
        /// statement's (income less expenses); 0 when the books are consistent.
        /// </summary>
        public static decimal BalancesAndProfitLossDifference()
        {
            List<ClientAccount> accounts = GetKontoplanInitialSaldos();
            Func<Func<int, bool>, decimal> total = kind => accounts.Where(a => kind(a.AccountNum)).Sum(a => a.Saldo);
            return Math.Abs(total(ReportData.IsAktiva) - total(ReportData.IsPassiva) - (total(ReportData.IsProfit) - total(ReportData.IsLoss)));
        }

        #endregion

        #region Opening balance

        public static List<ClientAccount> GetInitialAktivaAccounts(int yearID)
        {
            ReportData data = ReportData.Load(yearID);
            return data.Rows(ReportData.IsAktiva, a => data.Saldo(a, l => l.Voucher.IsInitial), true);
        }

        public static List<ClientAccount> GetInitialPassivaAccounts(int yearID)
        {
            ReportData data = ReportData.Load(yearID);
            return data.Rows(ReportData.IsPassiva, a => data.Saldo(a, l => l.Voucher.IsInitial), true);
        }

        /// <summary>
        /// The next year opens with the active year's closing saldos: 1 the assets, 2 the
        /// liabilities.
        /// </summary>
        public static List<ClientAccount> GetInitialAccountsNextYear(int accountsType)
        {
            return accountsType == 1 ? GetAktivaAccounts() : GetPassivaAccounts();
        }

        #endregion

        #region Trial balance and chart of accounts

        /// <summary>
        /// Every account of the active year with its opening and its stored saldo.
        /// </summary>
        public static List<ClientAccount> GetKontoplanInitialSaldos()
        {
            return GetKontoplan(YearsSrv.GetAktiveYear().YearID);
        }

        /// <summary>
        /// The accounts of the active year that carry an opening or a stored saldo.
        /// </summary>
        public static List<ClientAccount> GetKontoplanWithSaldos()
        {
            return GetKontoplanInitialSaldos().Where(a => a.Saldo != 0 || a.InitialSaldo != 0).ToList();
        }

        public static List<ClientAccount> GetKontoplanImportantAccounts()
        {
            return GetKontoplanWithSaldos();
        }

        public static List<ClientAccount> GetKontoplan(int yearID)
        {
            return ReportData.Load(yearID).Rows(n => true, a => a.ActualSaldo, false);
        }

        #endregion

        /// <summary>
        /// The IDs that the account number has in every business year, e.g. "1100" for the
        /// debtors' account of each year.
        /// </summary>
        public static List<int> GetAccountsListByNum(string accountNum)
        {
            int num = int.Parse(accountNum);
            using (AlviroDataContext dc = FinanzData.Context())
            {
                return dc._accounts.Where(a => a.AccountNum == num).Select(a => a.AccountID).ToList();
            }
        }
    }
}
