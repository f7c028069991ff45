using System;
using System.Collections.Generic;
using System.Linq;

namespace DataAccess
{
    /// <summary>
    /// The account statement (Kontoauszug) of the active year.
    /// </summary>
    public static partial class BookingSrv
    {
        public static AuszugCommon SetAuszugCommon(int accountNumFrom, int accountNumTo, DateTime dateFrom, DateTime dateTo)
        {
            return new AuszugCommon { AccountNumFrom = accountNumFrom, AccountNumTo = accountNumTo, DateFrom = dateFrom, DateTo = dateTo };
        }

        /// <summary>
        /// The bookings of the accounts accountNumFrom to accountNumTo between the two days, by
        /// account and date. Each account starts with a "Saldovortrag" line (its opening balance
        /// and the bookings before dateFrom), and every line carries the saldo after it.
        /// </summary>
        public static List<Auszug> GetAccountBookings(int accountNumFrom, int accountNumTo, DateTime dateFrom, DateTime dateTo)
        {
            ReportData data = ReportData.Load();
            List<Auszug> result = new List<Auszug>();
            foreach (_account account in data.Accounts.Where(a => a.AccountNum >= accountNumFrom && a.AccountNum <= accountNumTo))
            {
                decimal saldo = data.Saldo(account, l => l.Voucher.IsInitial || l.Voucher.CreatedDate < dateFrom);
                List<ReportData.Line> lines = data.Lines.Where(l => l.Booking.AccountID == account.AccountID && !l.Voucher.IsInitial
                                                                    && l.Voucher.CreatedDate >= dateFrom && l.Voucher.CreatedDate <= dateTo)
                                                        .OrderBy(l => l.Voucher.CreatedDate).ThenBy(l => l.Voucher.VoucherNum).ToList();
                if (saldo == 0 && lines.Count == 0)
                    continue;

                result.Add(new Auszug { AccountNum = account.AccountNum, AccountName = account.AccountName, CreatedDate = dateFrom, Text = "Saldovortrag", Saldo = saldo });
                foreach (ReportData.Line line in lines)
                {
                    Auszug row = data.ToAuszug(line);
                    saldo += ReportData.Amount(line, account);
                    row.Saldo = saldo;
                    result.Add(row);
                }
            }
            return result;
        }
    }
}
