/*
 * Computes the flat-rate figures on a data context the caller supplies. Sum adds the signed
 * amounts of the tax lines, and Turnover adds the turnover lines and then every tax line of the
 * same selection. Both load through MwstBookingLines.Load with the same period and rate rules as
 * the effective method, so a storno or credit note lowers the figure. CreateDataContext hands out
 * the context that the form passes to every later call.
 */
using System;
using System.Collections.Generic;
using DataAccess.Buchhaltung.MWST;

namespace DataAccess.Buchhaltung.Buchen
{
    /// <summary>
    /// The figures of the flat-rate method on the form's own data context: the booked VAT (Sum)
    /// and the gross turnover (Turnover: the net line and its tax, since the flat rate is owed on
    /// the gross amount) of the listed VAT code numbers, as NormalZifferCodesSummaries.
    /// </summary>
    public static class SaldosatzZifferCodesSummaries
    {
        /// <summary>
        /// Returns a new context each time. Nothing in this class disposes it, so its creator must.
        /// </summary>
        public static AlviroDataContext CreateDataContext()
        {
            return FinanzData.Context();
        }

        public static decimal GetZifferCodesSum(List<int> codes, DateTime dateFrom, DateTime dateTo, ref List<int> vouchersIDs, int period, AlviroDataContext db)
        {
            return Sum(db, codes, dateFrom, dateTo, period, null, vouchersIDs);
        }

        public static decimal GetZifferCodesSum(List<int> codes, DateTime dateFrom, DateTime dateTo, ref List<int> vouchersIDs, AlviroDataContext db)
        {
            return Sum(db, codes, dateFrom, dateTo, null, null, vouchersIDs);
        }

        public static decimal GetZifferCodesSumByCodeValue(List<int> codes, DateTime dateFrom, DateTime dateTo, float codeValue, int period, AlviroDataContext db)
        {
            return Sum(db, codes, dateFrom, dateTo, period, codeValue, null);
        }

        public static decimal GetZifferCodesSumByCodeValue(List<int> codes, DateTime dateFrom, DateTime dateTo, float codeValue, AlviroDataContext db)
        {
            return Sum(db, codes, dateFrom, dateTo, null, codeValue, null);
        }

        public static decimal GetZifferCodesTurnover(List<int> codes, DateTime dateFrom, DateTime dateTo, ref List<int> vouchersIDs, int period, AlviroDataContext db)
        {
            return Turnover(db, codes, dateFrom, dateTo, period, null, vouchersIDs);
        }

        public static decimal GetZifferCodesTurnover(List<int> codes, DateTime dateFrom, DateTime dateTo, ref List<int> vouchersIDs, AlviroDataContext db)
        {
            return Turnover(db, codes, dateFrom, dateTo, null, null, vouchersIDs);
        }

        public static decimal GetZifferCodesTurnoverByCodeValue(List<int> codes, DateTime dateFrom, DateTime dateTo, float codeValue, ref List<int> vouchersIDs, int period, AlviroDataContext db)
        {
            return Turnover(db, codes, dateFrom, dateTo, period, codeValue, vouchersIDs);
        }

        public static decimal GetZifferCodesTurnoverByCodeValue(List<int> codes, DateTime dateFrom, DateTime dateTo, float codeValue, ref List<int> vouchersIDs, AlviroDataContext db)
        {
            return Turnover(db, codes, dateFrom, dateTo, null, codeValue, vouchersIDs);
        }

        /// <summary>
        /// Signs follow the code's VAT account: for a code whose account number starts with 2,
        /// Haben bookings count as positive. So an owed 81.00 and its storno of 81.00 sum to 0.
        /// </summary>
        private static decimal Sum(AlviroDataContext db, List<int> codes, DateTime dateFrom, DateTime dateTo, int? period, float? codeValue, List<int> vouchersIDs)
        {
            return MwstBookingLines.Total(MwstBookingLines.Load(db, codes, dateFrom, dateTo, period, codeValue), true, vouchersIDs);
        }

        private static decimal Turnover(AlviroDataContext db, List<int> codes, DateTime dateFrom, DateTime dateTo, int? period, float? codeValue, List<int> vouchersIDs)
        {
            List<MwstBookingLine> lines = MwstBookingLines.Load(db, codes, dateFrom, dateTo, period, codeValue);
            // The lines are loaded once and totalled twice. Only the turnover part adds voucher
            // IDs; the tax part passes null. For example, turnover lines of 1000.00 and tax lines
            // of 81.00 give 1081.00. The tax added is every tax line of the selection, not only
            // those paired with a turnover line.
            return MwstBookingLines.Total(lines, false, vouchersIDs) + MwstBookingLines.Total(lines, true, null);
        }
    }
}
