using System;
using System.Collections.Generic;
using System.Linq;

namespace DataAccess
{
    /// <summary>
    /// The voucher lists of the active year for the customer and supplier reports. Open items are
    /// the invoices booked on a debtor account (Soll) or a creditor account (Haben), reversals left
    /// out; showAll lists paid and open ones, otherwise only those whose IsClosed equals isClosed.
    /// The invoice lists take every voucher with an address. A month of 0 and an address of 0 are
    /// no filter.
    /// </summary>
    public static class VouchersListsLoader
    {
        #region Open items

        public static IEnumerable<RptVoucher> GetOpenVouchers(bool showAll, bool isClosed, List<int> debitorAccounts, List<int> creditorAccounts)
        {
            return Load(v => IsOpenItem(v, showAll, isClosed, debitorAccounts, creditorAccounts), creditorAccounts);
        }

        public static IEnumerable<RptVoucher> GetOpenVouchers(int addressID, bool byAddress, bool showAll, bool isClosed, List<int> debitorAccounts, List<int> creditorAccounts)
        {
            return Load(v => IsOpenItem(v, showAll, isClosed, debitorAccounts, creditorAccounts) && (!byAddress || v.AddressID == addressID), creditorAccounts);
        }

        public static IEnumerable<RptVoucher> GetOpenVouchers(int month, bool showAll, bool isClosed, List<int> debitorAccounts, List<int> creditorAccounts)
        {
            return Load(v => IsOpenItem(v, showAll, isClosed, debitorAccounts, creditorAccounts) && v.CreatedDate.Month == month, creditorAccounts);
        }

        public static IEnumerable<RptVoucher> GetOpenVouchers(int month, int addressID, bool showAll, bool isClosed, List<int> debitorAccounts, List<int> creditorAccounts)
        {
            return Load(v => IsOpenItem(v, showAll, isClosed, debitorAccounts, creditorAccounts) && v.CreatedDate.Month == month && v.AddressID == addressID, creditorAccounts);
        }

        /// <summary>
        /// The open items taken over into the year (opening vouchers) that are still open.
        /// </summary>
        public static IEnumerable<RptVoucher> GetOpenVouchersInitial(List<int> debitorAccounts, List<int> creditorAccounts)
        {
            return Load(v => v.IsInitial && IsOpenItem(v, false, false, debitorAccounts, creditorAccounts), creditorAccounts);
        }

        #endregion

        #region Invoice lists

        public static IEnumerable<RptVoucher> GetVouchers()
        {
            return Load(v => v.AddressID != null, new List<int>());
        }

        public static IEnumerable<RptVoucher> GetVouchers(int addressID, bool byAddress)
        {
            return Load(v => v.AddressID != null && (!byAddress || v.AddressID == addressID), new List<int>());
        }

        public static IEnumerable<RptVoucher> GetVouchers(int month)
        {
            return Load(v => v.AddressID != null && v.CreatedDate.Month == month, new List<int>());
        }

        public static IEnumerable<RptVoucher> GetVouchers(int month, int addressID)
        {
            return Load(v => v.AddressID == addressID && v.CreatedDate.Month == month, new List<int>());
        }

        #endregion

        private static bool IsOpenItem(_Voucher voucher, bool showAll, bool isClosed, List<int> debitorAccounts, List<int> creditorAccounts)
        {
            return (debitorAccounts.Contains(voucher.AccountSollID) || creditorAccounts.Contains(voucher.AccountHabenID))
                   && !voucher.IsStorno && !voucher.IsStorniert && (showAll || voucher.IsClosed == isClosed);
        }

        /// <summary>
        /// The year's vouchers that pass, by date and number; the stamp shown is the creditor account
        /// of a supplier invoice, else the Soll account.
        /// </summary>
        private static IEnumerable<RptVoucher> Load(Func<_Voucher, bool> passes, List<int> creditorAccounts)
        {
            int yearID = YearsSrv.GetAktiveYear().YearID;
            using (AlviroDataContext dc = FinanzData.Context())
            {
                Dictionary<int, int> accountNums = dc._accounts.Where(a => a.YearID == yearID).ToDictionary(a => a.AccountID, a => a.AccountNum);
                return dc._vouchers.Where(v => v.YearID == yearID && !v.IsTemplate).ToList()
                                   .Select(_Voucher.From).Where(passes).OrderBy(v => v.CreatedDate).ThenBy(v => v.VoucherNum)
                                   .Select(v => new RptVoucher(AccountNum(accountNums, creditorAccounts.Contains(v.AccountHabenID) ? v.AccountHabenID : v.AccountSollID), v))
                                   .ToList();
            }
        }

        private static string AccountNum(Dictionary<int, int> accountNums, int accountID)
        {
            return accountNums.ContainsKey(accountID) ? accountNums[accountID].ToString() : String.Empty;
        }
    }
}
