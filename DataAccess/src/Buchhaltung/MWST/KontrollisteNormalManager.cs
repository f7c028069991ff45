/*
 * Every public overload only fixes period, rate and tax-or-turnover for Fill. Fill loads the
 * matching booking lines on a fresh data context and appends one item per line to the caller's
 * list; nothing is summed and no voucher IDs are collected. Items are added after any already in
 * the list, so calls for several figures build one combined control list with each item tagged by
 * its ziffer.
 */
using System;
using System.Collections.Generic;

namespace DataAccess.Buchhaltung.MWST
{
    /// <summary>
    /// The control list of the effective method: appends the tax lines (MWST) or the turnover
    /// lines of the listed VAT code numbers behind a figure, with the period rules of
    /// NormalZifferCodesSummaries; a gross list shows the turnover with its tax.
    /// </summary>
    public static class KontrollisteNormalManager
    {
        /// <summary>
        /// The MWST overloads list tax lines. isBrutto changes only turnover lines, so it has no
        /// effect here.
        /// </summary>
        public static void GetKontrollisteMWSTBookings(List<int> codes, DateTime dateFrom, DateTime dateTo, ref List<MWSTCodeBookingItem> list, bool isBrutto, int period, int ziffer)
        {
            Fill(codes, dateFrom, dateTo, period, null, true, isBrutto, ziffer, list);
        }

        public static void GetKontrollisteMWSTBookings(List<int> codes, DateTime dateFrom, DateTime dateTo, ref List<MWSTCodeBookingItem> list, bool isBrutto, int ziffer)
        {
            Fill(codes, dateFrom, dateTo, null, null, true, isBrutto, ziffer, list);
        }

        public static void GetKontrollisteMWSTBookingsByCodeValue(List<int> codes, DateTime dateFrom, DateTime dateTo, float codeValue, ref List<MWSTCodeBookingItem> list, bool isBrutto, int period, int ziffer)
        {
            Fill(codes, dateFrom, dateTo, period, codeValue, true, isBrutto, ziffer, list);
        }

        public static void GetKontrollisteMWSTBookingsByCodeValue(List<int> codes, DateTime dateFrom, DateTime dateTo, float codeValue, ref List<MWSTCodeBookingItem> list, bool isBrutto, int ziffer)
        {
            Fill(codes, dateFrom, dateTo, null, codeValue, true, isBrutto, ziffer, list);
        }

        /// <summary>
        /// With isBrutto, a turnover item adds the tax lines of the same voucher, code and position
        /// that are booked against its account. A net line of 200.00 with a 15.40 tax line shows
        /// 215.40.
        /// </summary>
        public static void GetKontrollisteTurnoverBookings(List<int> codes, DateTime dateFrom, DateTime dateTo, ref List<MWSTCodeBookingItem> list, bool isBrutto, int period, int ziffer)
        {
            Fill(codes, dateFrom, dateTo, period, null, false, isBrutto, ziffer, list);
        }

        public static void GetKontrollisteTurnoverBookings(List<int> codes, DateTime dateFrom, DateTime dateTo, ref List<MWSTCodeBookingItem> list, bool isBrutto, int ziffer)
        {
            Fill(codes, dateFrom, dateTo, null, null, false, isBrutto, ziffer, list);
        }

        /// <summary>
        /// codeValue keeps the lines whose rate is within 0.001 of it. A line without a rate counts
        /// as 0, so it only matches codeValue 0.
        /// </summary>
        public static void GetKontrollisteTurnoverBookingsByCodeValue(List<int> codes, DateTime dateFrom, DateTime dateTo, float codeValue, ref List<MWSTCodeBookingItem> list, bool isBrutto, int period, int ziffer)
        {
            Fill(codes, dateFrom, dateTo, period, codeValue, false, isBrutto, ziffer, list);
        }

        public static void GetKontrollisteTurnoverBookingsByCodeValue(List<int> codes, DateTime dateFrom, DateTime dateTo, float codeValue, ref List<MWSTCodeBookingItem> list, bool isBrutto, int ziffer)
        {
            Fill(codes, dateFrom, dateTo, null, codeValue, false, isBrutto, ziffer, list);
        }

        private static void Fill(List<int> codes, DateTime dateFrom, DateTime dateTo, int? period, float? codeValue, bool isTax, bool isBrutto, int ziffer, List<MWSTCodeBookingItem> list)
        {
            // Load and AddItems both run inside the using block, so the context is released only
            // after the items are built.
            using (AlviroDataContext dc = FinanzData.Context())
            {
                MwstBookingLines.AddItems(MwstBookingLines.Load(dc, codes, dateFrom, dateTo, period, codeValue), isTax, isBrutto, ziffer, list);
            }
        }
    }
}
