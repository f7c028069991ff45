/*
 * Each public overload only fixes Fill's choices (tax or turnover, with or without a VAT period,
 * with or without one rate) and appends net items under the given figure number to the caller's
 * list. Fill opens its own data context and loads the lines once. It records the vouchers behind
 * them through MwstBookingLines.Total and turns the same lines into items, so vouchersIDs and the
 * list describe the same bookings.
 */
using System;
using System.Collections.Generic;

namespace DataAccess.Buchhaltung.MWST
{
    /// <summary>
    /// The admin control list of the effective method: the net turnover lines and the tax lines
    /// behind a figure, per rate too, with the period rules of NormalZifferCodesSummaries; like
    /// the sums, the vouchers met go into vouchersIDs.
    /// </summary>
    public static class AdminKontrollisteNormalManager
    {
        /// <summary>
        /// A period above 0 reads the active year's vouchers settled in that VAT period and leaves
        /// dateFrom and dateTo unused. Period 0 keeps only unsettled vouchers inside the days.
        /// </summary>
        public static void GetZifferCodesSum(int ziffer, List<int> codes, DateTime dateFrom, DateTime dateTo, ref List<int> vouchersIDs, int period, ref List<MWSTCodeBookingItem> list)
        {
            Fill(ziffer, codes, dateFrom, dateTo, period, null, true, vouchersIDs, list);
        }

        public static void GetZifferCodesSum(int ziffer, List<int> codes, DateTime dateFrom, DateTime dateTo, ref List<int> vouchersIDs, ref List<MWSTCodeBookingItem> list)
        {
            Fill(ziffer, codes, dateFrom, dateTo, null, null, true, vouchersIDs, list);
        }

        /// <summary>
        /// The rate overloads for tax lines record no vouchers. A line matches codeValue when its
        /// rate differs by at most 0.001, so 7.7 matches a stored 7.7f.
        /// </summary>
        public static void GetZifferCodesSumByCodeValue(int ziffer, List<int> codes, DateTime dateFrom, DateTime dateTo, float codeValue, int period, ref List<MWSTCodeBookingItem> list)
        {
            Fill(ziffer, codes, dateFrom, dateTo, period, codeValue, true, null, list);
        }

        public static void GetZifferCodesSumByCodeValue(int ziffer, List<int> codes, DateTime dateFrom, DateTime dateTo, float codeValue, ref List<MWSTCodeBookingItem> list)
        {
            Fill(ziffer, codes, dateFrom, dateTo, null, codeValue, true, null, list);
        }

        public static void GetZifferCodesTurnover(int ziffer, List<int> codes, DateTime dateFrom, DateTime dateTo, ref List<int> vouchersIDs, int period, ref List<MWSTCodeBookingItem> list)
        {
            Fill(ziffer, codes, dateFrom, dateTo, period, null, false, vouchersIDs, list);
        }

        public static void GetZifferCodesTurnover(int ziffer, List<int> codes, DateTime dateFrom, DateTime dateTo, ref List<int> vouchersIDs, ref List<MWSTCodeBookingItem> list)
        {
            Fill(ziffer, codes, dateFrom, dateTo, null, null, false, vouchersIDs, list);
        }

        public static void GetZifferCodesTurnoverByCodeValue(int ziffer, List<int> codes, DateTime dateFrom, DateTime dateTo, float codeValue, ref List<int> vouchersIDs, int period, ref List<MWSTCodeBookingItem> list)
        {
            Fill(ziffer, codes, dateFrom, dateTo, period, codeValue, false, vouchersIDs, list);
        }

        public static void GetZifferCodesTurnoverByCodeValue(int ziffer, List<int> codes, DateTime dateFrom, DateTime dateTo, float codeValue, ref List<int> vouchersIDs, ref List<MWSTCodeBookingItem> list)
        {
            Fill(ziffer, codes, dateFrom, dateTo, null, codeValue, false, vouchersIDs, list);
        }

        private static void Fill(int ziffer, List<int> codes, DateTime dateFrom, DateTime dateTo, int? period, float? codeValue, bool isTax, List<int> vouchersIDs, List<MWSTCodeBookingItem> list)
        {
            // The context lives only for this call and is disposed after the items are built.
            using (AlviroDataContext dc = FinanzData.Context())
            {
                List<MwstBookingLine> lines = MwstBookingLines.Load(dc, codes, dateFrom, dateTo, period, codeValue);
                // Only the voucher IDs this call appends are used here. Each ID met is added once,
                // and nothing is added when vouchersIDs is null.
                MwstBookingLines.Total(lines, isTax, vouchersIDs);
                // isBrutto is false, so turnover items carry the net amount, for example 100.00
                // rather than 107.70.
                MwstBookingLines.AddItems(lines, isTax, false, ziffer, list);
            }
        }
    }
}
