using System;
using System.Collections.Generic;
using System.Linq;

namespace DataAccess
{
    /// <summary>
    /// The accounts the opening values screen (Anfangswerte) offers: income accounts for customer
    /// invoices, expense accounts for supplier invoices, balance accounts for opening balances.
    /// </summary>
    public static partial class KontoplanSrv
    {
        public static List<ClientAccount> GetProfitAccounts()
        {
            return ReportData.Load().Rows(ReportData.IsProfit, a => a.ActualSaldo, false);
        }

        public static List<ClientAccount> GetLossAccounts()
        {
            return ReportData.Load().Rows(ReportData.IsLoss, a => a.ActualSaldo, false);
        }

        /// <summary>
        /// The assets and liabilities of the active year with their opening balance (InitialSaldo),
        /// without the opening counter account 2990 itself, in the order of the chart (11701 after
        /// 1100).
        /// </summary>
        public static List<ClientAccount> GetBalanceAccounts()
        {
            ReportData data = ReportData.Load();
            return data.Rows(n => (ReportData.IsAktiva(n) || ReportData.IsPassiva(n)) && n != 2990,
                             a => data.Saldo(a, l => l.Voucher.IsInitial), false)
                       .OrderBy(a => a.AccountNum.ToString(), StringComparer.Ordinal).ToList();
        }
    }
}
