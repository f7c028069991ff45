using System;
using System.Collections.Generic;
using DataAccess.Buchhaltung.MWST;

namespace DataAccess.Buchhaltung.Buchen
{
    /// <summary>
    /// The figures of the effective method: the booked VAT (Sum) and the booked net turnover
    /// (Turnover) of the listed VAT code numbers over the days, optionally at one rate. period n:
    /// the vouchers settled in VAT period n; 0: the unsettled ones; none: all. The vouchers met
    /// go into vouchersIDs (the rate's tax alone adds none).
    /// </summary>
    public static class NormalZifferCodesSummaries
    {
        public static decimal GetZifferCodesSum(List<int> codes, DateTime dateFrom, DateTime dateTo, ref List<int> vouchersIDs, int period)
        {
            return Total(codes, dateFrom, dateTo, period, null, true, vouchersIDs);
        }

        public static decimal GetZifferCodesSum(List<int> codes, DateTime dateFrom, DateTime dateTo, ref List<int> vouchersIDs)
        {
            return Total(codes, dateFrom, dateTo, null, null, true, vouchersIDs);
        }

        public static decimal GetZifferCodesSumByCodeValue(List<int> codes, DateTime dateFrom, DateTime dateTo, float codeValue, int period)
        {
            return Total(codes, dateFrom, dateTo, period, codeValue, true, null);
        }

        public static decimal GetZifferCodesSumByCodeValue(List<int> codes, DateTime dateFrom, DateTime dateTo, float codeValue)
        {
            return Total(codes, dateFrom, dateTo, null, codeValue, true, null);
        }

        public static decimal GetZifferCodesTurnover(List<int> codes, DateTime dateFrom, DateTime dateTo, ref List<int> vouchersIDs, int period)
        {
            return Total(codes, dateFrom, dateTo, period, null, false, vouchersIDs);
        }

        public static decimal GetZifferCodesTurnover(List<int> codes, DateTime dateFrom, DateTime dateTo, ref List<int> vouchersIDs)
        {
            return Total(codes, dateFrom, dateTo, null, null, false, vouchersIDs);
        }

        public static decimal GetZifferCodesTurnoverByCodeValue(List<int> codes, DateTime dateFrom, DateTime dateTo, float codeValue, ref List<int> vouchersIDs, int period)
        {
            return Total(codes, dateFrom, dateTo, period, codeValue, false, vouchersIDs);
        }

        public static decimal GetZifferCodesTurnoverByCodeValue(List<int> codes, DateTime dateFrom, DateTime dateTo, float codeValue, ref List<int> vouchersIDs)
        {
            return Total(codes, dateFrom, dateTo, null, codeValue, false, vouchersIDs);
        }

        private static decimal Total(List<int> codes, DateTime dateFrom, DateTime dateTo, int? period, float? codeValue, bool isTax, List<int> vouchersIDs)
        {
            using (AlviroDataContext dc = FinanzData.Context())
            {
                return MwstBookingLines.Total(MwstBookingLines.Load(dc, codes, dateFrom, dateTo, period, codeValue), isTax, vouchersIDs);
            }
        }
    }
}
