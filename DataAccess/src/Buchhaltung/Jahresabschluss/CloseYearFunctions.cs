using System;
using System.IO;
using System.Linq;
using DataAccess.Buchhaltung.Buchen;
using DataAccess.Buchhaltung.Buchen.Helpers;

namespace DataAccess
{
    /// <summary>
    /// The steps of the year-end closing (Jahresabschluss): the check of the result, the backups
    /// before and after, the next year's opening balances and the closing of the active year. The
    /// next business year is opened with a copy of the active year's accounts when it is needed.
    /// </summary>
    public static class CloseYearFunctions
    {
        /// <summary>
        /// True when balance sheet and income statement show the same result.
        /// </summary>
        public static bool IsBalancesAndProfitLossOK()
        {
            return Math.Round(KontoplanSrv.BalancesAndProfitLossDifference(), 2) == 0;
        }

        public static bool CreateBeforeBackup(string folder, CurrentYear year)
        {
            return Backup.BackupManager.BackupData(null, Path.Combine(folder, String.Format("Datensicherung_vor_Abschluss_{0}.zip", year.YearFrom.Year)));
        }

        public static bool CreateAfterBackup(string folder, CurrentYear year)
        {
            return Backup.BackupManager.BackupData(null, Path.Combine(folder, String.Format("Datensicherung_nach_Abschluss_{0}.zip", year.YearFrom.Year)));
        }

        /// <summary>
        /// Books the saldo of every asset and liability of the active year as its opening balance
        /// in the next year, each against 2990 as an opening voucher (IsInitial, number 1), so 2990
        /// takes up the year's result.
        /// </summary>
        public static void BookInitialValues()
        {
            _year next = OpenNextYear();
            using (AlviroDataContext dc = FinanzData.Context())
            {
                int yearID = YearsSrv.GetAktiveYear().YearID;
                var accounts = dc._accounts.Where(a => a.YearID == yearID).ToList()
                                 .Where(a => a.AccountNum != 2990 && a.ActualSaldo != 0 && (ReportData.IsAktiva(a.AccountNum) || ReportData.IsPassiva(a.AccountNum)));
                _account counter = dc._accounts.Single(a => a.YearID == next.YearID && a.AccountNum == 2990);
                foreach (_account old in accounts)
                {
                    _account account = dc._accounts.Single(a => a.YearID == next.YearID && a.AccountNum == old.AccountNum);
                    bool isAccountOnSoll = AccountSaldo.IsSollAccount(account.AccountNum) == (old.ActualSaldo > 0);
                    _Voucher voucher = new _Voucher
                    {
                        IsInitial = true,
                        VoucherNum = 1,
                        YearID = next.YearID,
                        CreatedDate = next.YearFrom,
                        Text = String.Format("Anfangssaldo {0} {1}", account.AccountNum, account.AccountName),
                        TotalAmount = Math.Abs(old.ActualSaldo),
                        AccountSollID = isAccountOnSoll ? account.AccountID : counter.AccountID,
                        AccountHabenID = isAccountOnSoll ? counter.AccountID : account.AccountID,
                        IsSollMWST = !isAccountOnSoll
                    };
                    BookingManager manager = new BookingManager(voucher, null);
                    manager.SetInitialBookingsDetails();
                    _voucher row = voucher.ToRow();
                    dc._vouchers.InsertOnSubmit(row);
                    dc.SubmitChanges();
                    manager.SaveInitialBookings(row.VoucherID);
                }
            }
        }

        /// <summary>
        /// Marks the active year closed; the next year (opened here if needed) becomes the active
        /// one.
        /// </summary>
        public static bool SetYearAsClosed()
        {
            _viewYear year = YearsSrv.GetAktiveYear();
            if (year == null || year.IsClosed)
                return false;
            OpenNextYear();
            using (AlviroDataContext dc = FinanzData.Context())
            {
                dc._years.Single(y => y.YearID == year.YearID).IsClosed = true;
                dc.SubmitChanges();
            }
            return true;
        }

        /// <summary>
        /// The business year after the active one; a new one gets the active year's accounts with
        /// no saldo.
        /// </summary>
        private static _year OpenNextYear()
        {
            _viewYear year = YearsSrv.GetAktiveYear();
            DateTime from = year.YearTo.Date.AddDays(1);
            using (AlviroDataContext dc = FinanzData.Context())
            {
                _year next = dc._years.ToList().FirstOrDefault(y => y.YearFrom == from);
                if (next != null)
                    return next;
                next = new _year { YearFrom = from, YearTo = from.AddYears(1).AddSeconds(-1) };
                dc._years.InsertOnSubmit(next);
                dc.SubmitChanges();
                foreach (_account account in dc._accounts.Where(a => a.YearID == year.YearID).ToList())
                    dc._accounts.InsertOnSubmit(new _account
                    {
                        AccountNum = account.AccountNum,
                        AccountName = account.AccountName,
                        ShortName = account.ShortName,
                        GroupNum = account.GroupNum,
                        YearID = next.YearID,
                        MWSTCodeID = account.MWSTCodeID,
                        IsMWST = account.IsMWST
                    });
                dc.SubmitChanges();
                return next;
            }
        }
    }
}
