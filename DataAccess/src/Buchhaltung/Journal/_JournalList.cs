using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;

namespace DataAccess
{
    /// <summary>
    /// The lines of the journal grid, loaded from the active year's vouchers (templates left out,
    /// reversals and reversed ones kept, by number) of a period: from dateFrom up to dateTo, where
    /// dateTo is the first day after a month or quarter, and for the whole year (isWholeYear) the
    /// year's last day, which then counts too.
    /// </summary>
    public class _JournalList : BindingList<_JournalVoucher>
    {
        public void AddItem(_JournalVoucher item)
        {
            Add(item);
        }

        /// <summary>
        /// One line per voucher, over its total.
        /// </summary>
        public void LoadCompleteJournal(DateTime dateFrom, DateTime dateTo, bool isWholeYear)
        {
            Load(dateFrom, dateTo, isWholeYear, (v, rows, data) => new[] { data.Line(v) });
        }

        /// <summary>
        /// One line per position of each voucher (the rows shown in the voucher besides the stamp),
        /// over the position's amount; a voucher without positions as one line.
        /// </summary>
        public void LoadVoucherDetails(DateTime dateFrom, DateTime dateTo, bool isWholeYear)
        {
            Load(dateFrom, dateTo, isWholeYear, (v, rows, data) =>
            {
                List<_JournalVoucher> lines = rows.Where(b => b.ShownInVoucer && !b.IsStampAccount)
                                                  .Select(b => data.Line(v, b, b.VoucherAmount)).ToList();
                return lines.Count > 0 ? lines : new List<_JournalVoucher> { data.Line(v) };
            });
        }

        /// <summary>
        /// One line per booking row of each voucher, the account on its side and the counter
        /// account on the other, over the booked amount.
        /// </summary>
        public void LoadBookingDetails(DateTime dateFrom, DateTime dateTo, bool isWholeYear)
        {
            Load(dateFrom, dateTo, isWholeYear, (v, rows, data) => rows.Select(b => data.Line(v, b, b.BookAmount)));
        }

        private void Load(DateTime dateFrom, DateTime dateTo, bool isWholeYear, Func<_Voucher, List<_booking>, JournalData, IEnumerable<_JournalVoucher>> lines)
        {
            DateTime end = isWholeYear ? dateTo.Date.AddDays(1) : dateTo;
            int yearID = YearsSrv.GetAktiveYear().YearID;
            JournalData data = new JournalData();
            List<_voucher> vouchers;
            ILookup<int, _booking> bookings;
            using (AlviroDataContext dc = FinanzData.Context())
            {
                vouchers = dc._vouchers.Where(v => v.YearID == yearID && !v.IsTemplate).ToList()
                             .Where(v => v.CreatedDate >= dateFrom && v.CreatedDate < end).OrderBy(v => v.VoucherNum).ToList();
                List<int> ids = vouchers.Select(v => v.VoucherID).ToList();
                bookings = dc._bookings.ToList().Where(b => ids.Contains(b.VoucherID)).OrderBy(b => b.BookingID).ToLookup(b => b.VoucherID);
                data.Accounts = dc._accounts.ToDictionary(a => a.AccountID);
                data.Rates = dc._vatCodeValues.ToDictionary(r => r.VatCodeValueID, r => r.VatPercent);
                data.Addresses = dc._addresses.ToDictionary(a => a.AddressID, a => a.GetSimpleFormatedAddressString());
            }
            RaiseListChangedEvents = false;
            foreach (_voucher row in vouchers)
            {
                _Voucher voucher = _Voucher.From(row);
                foreach (_JournalVoucher line in lines(voucher, bookings[row.VoucherID].ToList(), data))
                    Add(line);
            }
            RaiseListChangedEvents = true;
            ResetBindings();
        }

        private class JournalData
        {
            internal Dictionary<int, _account> Accounts;
            internal Dictionary<int, float> Rates;
            internal Dictionary<int, string> Addresses;

            internal _JournalVoucher Line(_Voucher voucher)
            {
                float rate;
                float? vat = voucher.IsWithMwst && voucher.VatCodeValueID != null && Rates.TryGetValue(voucher.VatCodeValueID.Value, out rate) ? rate : (float?)null;
                return Address(voucher, new _JournalVoucher(voucher, null, Account(voucher.AccountSollID), Account(voucher.AccountHabenID), voucher.TotalAmount, vat));
            }

            internal _JournalVoucher Line(_Voucher voucher, _booking booking, decimal amount)
            {
                _account account = Account(booking.AccountID), counter = Account(booking.GegenkontoID);
                float rate;
                float? vat = booking.VatCodeValueID != null && Rates.TryGetValue(booking.VatCodeValueID.Value, out rate) ? rate : (float?)null;
                return Address(voucher, new _JournalVoucher(voucher, booking, booking.IsSoll ? account : counter, booking.IsSoll ? counter : account, amount, vat));
            }

            private _JournalVoucher Address(_Voucher voucher, _JournalVoucher line)
            {
                string address;
                line.CustomerAddressStr = voucher.AddressID != null && Addresses.TryGetValue(voucher.AddressID.Value, out address) ? address : String.Empty;
                return line;
            }

            private _account Account(int accountID)
            {
                _account account;
                return Accounts.TryGetValue(accountID, out account) ? account : null;
            }
        }
    }
}
