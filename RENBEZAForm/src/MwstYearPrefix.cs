/*
 * Picks the report prefix for a reporting period from its start date, a period number and the
 * Saldosatz flag; only 2017 periods depend on more than the year.
 */
using System;

namespace RENBEZAForm
{
    public class MwstYearPrefix
    {
        public const string MwstReportsBefore2018 = "";
        public const string MwstReport2018 = "2018";

        /// <summary>
        /// Years before 2017 give MwstReportsBefore2018 and years from 2018 give MwstReport2018.
        /// Example: 1 Aug 2017, period 1, not Saldosatz, fails every 2017 test and returns
        /// MwstReportsBefore2018.
        /// </summary>
        public static string GetMwstReportsPrefixDependOnDate(DateTime dateFrom, int printingPeriod,
            bool isSaldosatzCompany)
        {
            if (dateFrom.Year < 2017)
                return MwstReportsBefore2018;
            if (dateFrom.Year >= 2018)
                return MwstReport2018;
            if (dateFrom.Year == 2017 && dateFrom.Month >= 10 && !isSaldosatzCompany)
                return MwstReport2018;
            if (dateFrom.Year == 2017 && dateFrom.Month >= 7 && isSaldosatzCompany)
                return MwstReport2018;
            if (dateFrom.Year == 2017 && printingPeriod == 5 && !isSaldosatzCompany)
                return MwstReport2018;
            if (dateFrom.Year == 2017 && printingPeriod == 3 && isSaldosatzCompany)
                return MwstReport2018;
            return MwstReportsBefore2018;
        }
    }
}
