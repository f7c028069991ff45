/*
 * Turns report dates into the labels printed on reports: quarter labels Q1 to Q4 for the normal
 * method, half-year labels S1 and S2 for Saldosatz, and a year or a year range. For certain period
 * numbers the Get...ReportPeriod methods label both ends of the range; otherwise they label only
 * the end date.
 */
using System;

namespace MWSTForms.global
{
    internal class Helper
    {
        public static string GetNormalReportPeriod(int period, DateTime dateFrom, DateTime dateTo)
        {
            var reportPeriod = string.Empty;

            // With period 5, a start in February and an end in November give "Q1-Q4"; with period
            // 2 and an end in May, only the end is labelled, giving "Q2".
            if (period == -1 || period == 5)
            {
                var dateFromPeriod = string.Empty;
                var dateToPeriod = string.Empty;

                dateFromPeriod = CalculateNormalPeriod(dateFrom);
                dateToPeriod = CalculateNormalPeriod(dateTo);

                reportPeriod = string.Format("{0}-{1}", dateFromPeriod, dateToPeriod);
            }
            else
            {
                reportPeriod = CalculateNormalPeriod(dateTo);
            }

            return reportPeriod;
        }

        public static string CalculateNormalPeriod(DateTime date)
        {
            var reportPeriod = string.Empty;

            // The Month of a DateTime is always 1 to 12, so exactly one of these four checks sets
            // the label and the result is never empty.
            if (date.Month >= 1 && date.Month <= 3)
            {
                reportPeriod = "Q1";
            }
            if (date.Month >= 4 && date.Month <= 6)
            {
                reportPeriod = "Q2";
            }
            if (date.Month >= 7 && date.Month <= 9)
            {
                reportPeriod = "Q3";
            }
            if (date.Month >= 10 && date.Month <= 12)
            {
                reportPeriod = "Q4";
            }
            
            return reportPeriod;
        }

        public static string GetSaldosatzReportPeriod(int period, DateTime dateFrom, DateTime dateTo)
        {
            var reportPeriod = string.Empty;

            // Here the range case is -1 or 3; for example, a start in March and an end in October
            // give "S1-S2".
            if (period == -1 || period == 3)
            {
                var dateFromPeriod = string.Empty;
                var dateToPeriod = string.Empty;

                dateFromPeriod = CalculateSaldosatzPeriod(dateFrom);
                dateToPeriod = CalculateSaldosatzPeriod(dateTo);

                reportPeriod = string.Format("{0}-{1}", dateFromPeriod, dateToPeriod);
            }
            else
            {
                reportPeriod = CalculateSaldosatzPeriod(dateTo);
            }

            return reportPeriod;
        }

        public static string CalculateSaldosatzPeriod(DateTime date)
        {
            var reportPeriod = string.Empty;

            if (date.Month >= 1 && date.Month <= 6)
            {
                reportPeriod = "S1";
            }
            if (date.Month >= 7 && date.Month <= 12)
            {
                reportPeriod = "S2";
            }
            
            return reportPeriod;
        }

        public static string GetReportYear(DateTime dateFrom, DateTime dateTo)
        {
            string year;
            // A range within one year gives that single year; a range spanning two years gives
            // "from-to" built from both years.
            if (dateFrom.Year == dateTo.Year)
            {
                year = dateTo.Year.ToString();
            }
            else
            {
                year = string.Format("{0}-{1}", dateFrom.Year.ToString(), dateTo.Year.ToString());
            }
            return year;
        }
    }
}
