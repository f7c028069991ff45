/*
 * Journal data is read in two ways. Whole vouchers come straight from the database with no year
 * filter. Booking lines come through ReportData of the active year, which adds account numbers and
 * VAT details.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace DataAccess
{
    /// <summary>
    /// The printed journal: the vouchers (templates left out) in a voucher-number range and a
    /// period, in number order, or their booking lines with VAT details.
    /// </summary>
    public static class JournalSrv
    {
        /// <summary>
        /// Only packs the four arguments for the report head. Nothing is checked, so a from value
        /// above its to value passes through unchanged.
        /// </summary>
        public static JournalCommon SetJournalCommon(int voucherNumFrom, int voucherNumTo, DateTime dateFrom, DateTime dateTo)
        {
            return new JournalCommon { VoucherNumFrom = voucherNumFrom, VoucherNumTo = voucherNumTo, DateFrom = dateFrom, DateTo = dateTo };
        }

        public static List<_Voucher> GetJournalVouchers(DateTime dateFrom, DateTime dateTo)
        {
            // int.MinValue and int.MaxValue let every voucher number through, so only the two
            // inclusive dates filter.
            return GetJournalVouchers(int.MinValue, int.MaxValue, dateFrom, dateTo);
        }

        public static List<_Voucher> GetJournalVouchers(int voucherNumFrom, int voucherNumTo, DateTime dateFrom, DateTime dateTo)
        {
            using (AlviroDataContext dc = FinanzData.Context())
            {
                // The first ToList reads the rows inside the using block, and _Voucher.From then
                // maps them in memory before the context is disposed.
                return dc._vouchers.Where(v => !v.IsTemplate && v.VoucherNum >= voucherNumFrom && v.VoucherNum <= voucherNumTo
                                               && v.CreatedDate >= dateFrom && v.CreatedDate <= dateTo)
                                   .OrderBy(v => v.VoucherNum).ToList().Select(_Voucher.From).ToList();
            }
        }

        public static List<Auszug> GetJournalBookingDetails(int voucherNumFrom, int voucherNumTo, DateTime dateFrom, DateTime dateTo)
        {
            ReportData data = ReportData.Load();
            // Unlike GetJournalVouchers, only the active year's lines are searched, and opening
            // vouchers (IsInitial) are kept; lines are ordered by voucher number, then by position
            // within the voucher.
            return data.Lines.Where(l => l.Voucher.VoucherNum >= voucherNumFrom && l.Voucher.VoucherNum <= voucherNumTo
                                         && l.Voucher.CreatedDate >= dateFrom && l.Voucher.CreatedDate <= dateTo)
                             .OrderBy(l => l.Voucher.VoucherNum).ThenBy(l => l.Booking.PositionInVoucher)
                             .Select(l => data.ToAuszug(l)).ToList();
        }
    }
}
