using System;
using DataAccess.Buchhaltung.Buchen;
using DataAccess.Buchhaltung.Buchen.Helpers;

namespace DataAccess
{
    public static partial class CommonVouchersManagement
    {
        /// <summary>
        /// Books an opening balance of a balance account against 2990 as an opening voucher
        /// (IsInitial) on the first day of the active year. A positive amount adds to the account on
        /// its own side (Soll for assets, Haben for liabilities), a negative one takes away from it.
        /// Returns the VoucherID.
        /// </summary>
        public static int BookInitialSaldo(int accountID, decimal amount)
        {
            _account account = KontoplanSrv.GetAccountByID(accountID);
            _account counter = KontoplanSrv.GetAccountByNum("2990");
            bool isAccountOnSoll = AccountSaldo.IsSollAccount(account.AccountNum) == (amount > 0);
            _Voucher voucher = new _Voucher
            {
                IsInitial = true,
                CreatedDate = YearsSrv.GetAktiveYear().YearFrom,
                Text = String.Format("Anfangssaldo {0} {1}", account.AccountNum, account.AccountName),
                TotalAmount = Math.Abs(amount),
                AccountSollID = isAccountOnSoll ? account.AccountID : counter.AccountID,
                AccountHabenID = isAccountOnSoll ? counter.AccountID : account.AccountID,
                IsSollMWST = !isAccountOnSoll
            };
            BookingManager manager = new BookingManager(voucher, null);
            manager.SetInitialBookingsDetails();
            int voucherID = SaveVoucherData(voucher);
            manager.SaveInitialBookings(voucherID);
            return voucherID;
        }
    }
}
