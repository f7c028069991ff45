using System.Linq;

namespace DataAccess.Buchhaltung.Buchen.Helpers
{
    public interface IAccountSaldo
    {
        decimal GetActualAmount(int accountID);
    }

    /// <summary>
    /// The saldo of an account (_accounts.ActualSaldo), kept on the account's own side: Soll adds
    /// on assets and expenses, Haben on liabilities and income (accounts 2xxx and 3xxx).
    /// </summary>
    public class AccountSaldo : IAccountSaldo
    {
        public decimal GetActualAmount(int accountID)
        {
            _account account = KontoplanSrv.GetAccountByID(accountID);
            return account == null ? 0 : account.ActualSaldo;
        }

        /// <summary>
        /// Adds the booking to the saldo of its account, or takes it back out (undo).
        /// </summary>
        public void Change(_booking booking, bool undo)
        {
            using (AlviroDataContext dc = FinanzData.Context())
            {
                _account account = dc._accounts.FirstOrDefault(a => a.AccountID == booking.AccountID);
                if (account == null)
                    return;
                decimal amount = booking.IsSoll == IsSollAccount(account.AccountNum) ? booking.BookAmount : -booking.BookAmount;
                account.ActualSaldo += undo ? -amount : amount;
                dc.SubmitChanges();
            }
        }

        public static bool IsSollAccount(int accountNum)
        {
            char kind = accountNum.ToString()[0];
            return kind != '2' && kind != '3';
        }
    }
}
