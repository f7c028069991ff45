using System.Collections.Generic;
using System.Linq;

namespace DataAccess.Buchhaltung.Buchen
{
    /// <summary>
    /// The journal's searches over payments: a payment's booking rows name the open voucher they
    /// pay (OpenVoucherID); reversals and reversed vouchers pay nothing.
    /// </summary>
    public static partial class OpenVoucherStorage
    {
        /// <summary>
        /// The open vouchers that have payments.
        /// </summary>
        public static List<int> GetOpenVouchersIDs()
        {
            return PaymentLinks().Select(l => l.Value).Distinct().OrderBy(id => id).ToList();
        }

        /// <summary>
        /// The open vouchers the payment pays.
        /// </summary>
        public static List<int> GetOpenVouchersIDs(int paymentID)
        {
            return PaymentLinks().Where(l => l.Key == paymentID).Select(l => l.Value).Distinct().ToList();
        }

        /// <summary>
        /// The payments of open vouchers.
        /// </summary>
        public static List<int> GetPaymentsVouchersIDs()
        {
            return PaymentLinks().Select(l => l.Key).Distinct().OrderBy(id => id).ToList();
        }

        /// <summary>
        /// The standing vouchers paid more than they were open for (open amount below zero).
        /// </summary>
        public static List<int> GetOverpayedVouchersIDs()
        {
            return StandingVouchers().Values.Where(v => v.OpenAmount < 0).Select(v => v.VoucherID).OrderBy(id => id).ToList();
        }

        /// <summary>
        /// The standing payments of open vouchers that were reversed.
        /// </summary>
        public static List<int> GetPaymentsForStorniertOpened()
        {
            using (AlviroDataContext dc = FinanzData.Context())
            {
                HashSet<int> reversed = new HashSet<int>(dc._vouchers.Where(v => v.IsStorniert).Select(v => v.VoucherID).ToList());
                return PaymentLinks().Where(l => reversed.Contains(l.Value)).Select(l => l.Key).Distinct().OrderBy(id => id).ToList();
            }
        }

        /// <summary>
        /// Payment to open voucher, for every standing payment row of the active year.
        /// </summary>
        internal static List<KeyValuePair<int, int>> PaymentLinks()
        {
            Dictionary<int, _voucher> standing = StandingVouchers();
            using (AlviroDataContext dc = FinanzData.Context())
            {
                return dc._bookings.Where(b => b.OpenVoucherID != null).ToList()
                         .Where(b => b.OpenVoucherID != b.VoucherID && standing.ContainsKey(b.VoucherID))
                         .Select(b => new KeyValuePair<int, int>(b.VoucherID, b.OpenVoucherID.Value)).Distinct().ToList();
            }
        }

        internal static decimal StandingOpenAmount(int accountID)
        {
            return StandingVouchers().Values.Where(v => v.AccountSollID == accountID || v.AccountHabenID == accountID).Sum(v => v.OpenAmount);
        }

        private static Dictionary<int, _voucher> StandingVouchers()
        {
            int yearID = YearsSrv.GetAktiveYear().YearID;
            using (AlviroDataContext dc = FinanzData.Context())
            {
                return dc._vouchers.Where(v => v.YearID == yearID && !v.IsTemplate && !v.IsStorno && !v.IsStorniert).ToDictionary(v => v.VoucherID);
            }
        }
    }

    public static partial class VouchersStorage
    {
        /// <summary>
        /// The payments of the open voucher.
        /// </summary>
        public static List<int> GetOpenVouchersPaymentIDs(int openVoucherID)
        {
            return OpenVoucherStorage.PaymentLinks().Where(l => l.Value == openVoucherID).Select(l => l.Key).Distinct().ToList();
        }

        /// <summary>
        /// The open vouchers the payment pays.
        /// </summary>
        public static List<int> GetOpenVouchersForPayment(int paymentID)
        {
            return OpenVoucherStorage.GetOpenVouchersIDs(paymentID);
        }
    }

    /// <summary>
    /// The admin check of an open-items account (debtors 1100, creditors 2000): its saldo against
    /// the open amounts of the standing vouchers booked on it.
    /// </summary>
    public static class OpenVoucherJournal
    {
        public static decimal AccountSaldoOpenVouchersDiff(int accountNum)
        {
            _account account = KontoplanSrv.GetAccountByNum(accountNum.ToString());
            return account == null ? 0 : account.ActualSaldo - OpenVoucherStorage.StandingOpenAmount(account.AccountID);
        }
    }
}
