/*
 * The year's accounts, its non-template booking lines joined to their vouchers, and lookup tables
 * for group names, VAT codes and VAT rates are all read in one context. Every report query is then
 * answered from these lists in memory. Amount signs each booking by the account's side. Saldo sums
 * the lines of one account that a caller's predicate lets through. Rows builds ClientAccount rows
 * from an account-kind test and a saldo function. ToAuszug turns a line into a report row,
 * resolving account numbers and VAT details through the loaded dictionaries.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DataAccess.Buchhaltung.Buchen.Helpers;

namespace DataAccess
{
    /// <summary>
    /// The booked data of one business year as the reports read it: the year's accounts with their
    /// group names, and every booking of its vouchers (templates left out) with its voucher. It is
    /// loaded once per report and summed here, in decimal.
    /// </summary>
    internal class ReportData
    {
        /// <summary>
        /// Pairs a booking with its voucher, so the filters can test the voucher's date, number or
        /// IsInitial without another lookup.
        /// </summary>
        internal class Line
        {
            public _booking Booking { get; set; }

            public _voucher Voucher { get; set; }
        }

        internal List<_account> Accounts { get; private set; }

        internal List<Line> Lines { get; private set; }

        /// <summary>
        /// groupNames maps GroupNum to GroupName, vatCodes maps VatCodeID to Code, and vatPercents
        /// maps VatCodeValueID to VatPercent. These tables are read without a year filter, and
        /// ToDictionary throws on a duplicate key, so each key must be unique for Load to succeed.
        /// </summary>
        private Dictionary<int, String> groupNames;
        private Dictionary<int, int> vatCodes;
        private Dictionary<int, float> vatPercents;

        internal static ReportData Load()
        {
            return Load(YearsSrv.GetAktiveYear().YearID);
        }

        internal static ReportData Load(int yearID)
        {
            using (AlviroDataContext dc = FinanzData.Context())
            {
                // Every ToList runs its query before the context is disposed, so the lists stay
                // usable after Load returns.
                return new ReportData
                {
                    Accounts = dc._accounts.Where(a => a.YearID == yearID).OrderBy(a => a.AccountNum).ToList(),
                    Lines = (from b in dc._bookings
                             join v in dc._vouchers on b.VoucherID equals v.VoucherID
                             where v.YearID == yearID && !v.IsTemplate
                             select new Line { Booking = b, Voucher = v }).ToList(),
                    groupNames = dc._accountGroups.ToDictionary(g => g.GroupNum, g => g.GroupName),
                    vatCodes = dc._vatCodes.ToDictionary(c => c.VatCodeID, c => c.Code),
                    vatPercents = dc._vatCodeValues.ToDictionary(c => c.VatCodeValueID, c => c.VatPercent)
                };
            }
        }

        #region Account kinds (by the first digit of the number: 1 assets, 2 liabilities, 3 income, 4 to 8 expenses)

        internal static bool IsAktiva(int accountNum)
        {
            return FirstDigit(accountNum) == 1;
        }

        internal static bool IsPassiva(int accountNum)
        {
            return FirstDigit(accountNum) == 2;
        }

        internal static bool IsProfit(int accountNum)
        {
            return FirstDigit(accountNum) == 3;
        }

        internal static bool IsLoss(int accountNum)
        {
            return FirstDigit(accountNum) >= 4 && FirstDigit(accountNum) <= 8;
        }

        private static int FirstDigit(int accountNum)
        {
            // Divides until one digit is left: 4200 becomes 420, then 42, then 4, so the account
            // counts as a loss account. A number of 0 or below stays as it is and matches no kind,
            // and neither do accounts starting with 9.
            while (accountNum >= 10)
                accountNum /= 10;
            return accountNum;
        }

        #endregion

        /// <summary>
        /// The line's amount on the account's own side, as AccountSaldo keeps ActualSaldo.
        /// </summary>
        internal static decimal Amount(Line line, _account account)
        {
            // When the booking's side equals the side that AccountSaldo.IsSollAccount gives the
            // account, the amount adds; otherwise it subtracts. A Haben booking of 100 on a Soll
            // account therefore counts as -100.
            return line.Booking.IsSoll == AccountSaldo.IsSollAccount(account.AccountNum) ? line.Booking.BookAmount : -line.Booking.BookAmount;
        }

        internal decimal Saldo(_account account, Func<Line, bool> counts)
        {
            // Scans every loaded line on each call; an account with no matching line gives 0,
            // since Sum of nothing is 0.
            return Lines.Where(l => l.Booking.AccountID == account.AccountID && counts(l)).Sum(l => Amount(l, account));
        }

        /// <summary>
        /// The accounts of a kind with the saldo given, in number order; those with a zero saldo are
        /// left out when onlyWithSaldo.
        /// </summary>
        internal List<ClientAccount> Rows(Func<int, bool> kind, Func<_account, decimal> saldo, bool onlyWithSaldo)
        {
            // InitialSaldo is always summed from the opening vouchers, whatever saldo function the
            // caller passes. A group number missing from groupNames gives an empty GroupName. The
            // zero filter tests only Saldo, so with onlyWithSaldo an account with an opening
            // balance but a zero saldo is dropped.
            return Accounts.Where(a => kind(a.AccountNum))
                           .Select(a => new ClientAccount
                                            {
                                                AccountID = a.AccountID,
                                                AccountNum = a.AccountNum,
                                                AccountName = a.AccountName,
                                                GroupNum = a.GroupNum,
                                                GroupName = groupNames.ContainsKey(a.GroupNum) ? groupNames[a.GroupNum] : String.Empty,
                                                InitialSaldo = Saldo(a, l => l.Voucher.IsInitial),
                                                Saldo = saldo(a)
                                            })
                           .Where(r => !onlyWithSaldo || r.Saldo != 0).ToList();
        }

        /// <summary>
        /// A booking as a line of the account statement or the journal (Saldo left 0).
        /// </summary>
        internal Auszug ToAuszug(Line line)
        {
            // An account ID not in this year's list falls back to a new _account instead of
            // failing, so the row still builds with that object's defaults.
            _account account = Accounts.FirstOrDefault(a => a.AccountID == line.Booking.AccountID) ?? new _account();
            _account gegenkonto = Accounts.FirstOrDefault(a => a.AccountID == line.Booking.GegenkontoID) ?? new _account();
            // Soll and Haben put the amount on the booking's own side and 0 on the other. VatCode
            // and VatPercent stay null when the booking has no ID or its ID is not in the loaded
            // tables.
            return new Auszug
                       {
                           AccountNum = account.AccountNum,
                           AccountName = account.AccountName,
                           VoucherNum = line.Voucher.VoucherNum,
                           CreatedDate = line.Voucher.CreatedDate,
                           Text = line.Voucher.Text,
                           Gegenkonto = gegenkonto.AccountNum,
                           Soll = line.Booking.IsSoll ? line.Booking.BookAmount : 0,
                           Haben = line.Booking.IsSoll ? 0 : line.Booking.BookAmount,
                           VatCode = line.Booking.VatCodeID != null && vatCodes.ContainsKey(line.Booking.VatCodeID.Value) ? vatCodes[line.Booking.VatCodeID.Value] : (int?)null,
                           VatPercent = line.Booking.VatCodeValueID != null && vatPercents.ContainsKey(line.Booking.VatCodeValueID.Value) ? vatPercents[line.Booking.VatCodeValueID.Value] : (float?)null
                       };
        }
    }
}
