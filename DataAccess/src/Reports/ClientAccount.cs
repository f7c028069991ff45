using System;

namespace DataAccess
{
    /// <summary>
    /// An account with its saldo as the reports list it (balance sheet, income statement, opening
    /// balance, trial balance). Saldos count on the account's own side: Soll for assets and
    /// expenses, Haben for liabilities and income.
    /// </summary>
    public class ClientAccount
    {
        public int AccountID { get; set; }

        public int AccountNum { get; set; }

        public String AccountName { get; set; }

        public int GroupNum { get; set; }

        public String GroupName { get; set; }

        /// <summary>
        /// The opening balance: the year's opening vouchers (IsInitial).
        /// </summary>
        public decimal InitialSaldo { get; set; }

        public decimal Saldo { get; set; }
    }
}
