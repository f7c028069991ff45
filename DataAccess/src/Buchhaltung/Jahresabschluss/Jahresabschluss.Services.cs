using System;
using System.Linq;
using DataAccess.Buchhaltung.Buchen.Helpers;

namespace DataAccess
{
    /// <summary>
    /// What the year-end closing (Jahresabschluss) asks of the business years.
    /// </summary>
    public static partial class YearsSrv
    {
        /// <summary>
        /// True when every year before the active one is closed (also when there is none).
        /// </summary>
        public static bool IsPreviousYearClosed()
        {
            _viewYear year = GetAktiveYear();
            using (AlviroDataContext dc = FinanzData.Context())
            {
                return year != null && !dc._years.Any(y => y.YearFrom < year.YearFrom && !y.IsClosed);
            }
        }

        /// <summary>
        /// True while a VAT period of the active year is not settled yet, up to the year-end
        /// reconciliation (5, for the flat-rate method 3). A company without VAT has no periods.
        /// </summary>
        public static bool IsAnyOpenedPeriodExists()
        {
            if (global.CurrentCompany.IsOhneSteuer)
                return false;
            return !IsYearPeriodClosed(global.CurrentCompany.IsSaldosatz ? 3 : 5);
        }
    }

    public static partial class KontoplanSrv
    {
        public static decimal GetProfitAccountsTotalAmount()
        {
            return GetSaldosProfitAccounts().Sum(a => a.Saldo);
        }

        public static decimal GetLossAccountsTotalAmount()
        {
            return GetSaldosLossAccounts().Sum(a => a.Saldo);
        }

        /// <summary>
        /// The account's saldo after the Soll and Haben amounts, on the account's own side (Haben
        /// for liabilities and income).
        /// </summary>
        public static decimal CalculateIfOpposite(_account account, decimal soll, decimal haben)
        {
            return account.ActualSaldo + (AccountSaldo.IsSollAccount(account.AccountNum) ? soll - haben : haben - soll);
        }
    }

    public partial class _Voucher
    {
        /// <summary>
        /// A voucher over the Soll and Haben accounts, as the year-end result booking builds it.
        /// </summary>
        public _Voucher(int voucherNum, int voucherID, string text, byte yearID, DateTime createdDate, _account sollAccount, _account habenAccount)
            : this()
        {
            VoucherNum = voucherNum;
            VoucherID = voucherID;
            Text = text;
            YearID = yearID;
            CreatedDate = createdDate;
            SollAccount = sollAccount;
            AccountSollID = sollAccount.AccountID;
            HabenAccount = habenAccount;
            AccountHabenID = habenAccount.AccountID;
        }
    }
}

namespace DataAccess.Buchhaltung.Buchen
{
    public static partial class VouchersStorage
    {
        /// <summary>
        /// True when a voucher of the active year is in no settled VAT period (none for a company
        /// without VAT).
        /// </summary>
        public static bool DoesVouchersOutOfMWSTPeriodExists()
        {
            if (global.CurrentCompany.IsOhneSteuer)
                return false;
            int yearID = YearsSrv.GetAktiveYear().YearID;
            using (AlviroDataContext dc = FinanzData.Context())
            {
                return dc._vouchers.Any(v => v.YearID == yearID && !v.IsTemplate && v.ClosedMWSTPeriod == 0);
            }
        }
    }
}
