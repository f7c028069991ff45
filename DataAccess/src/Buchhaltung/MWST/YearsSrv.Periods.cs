using System;
using System.Linq;

namespace DataAccess
{
    /// <summary>
    /// The VAT periods of the active year (quarters 1-4 and 5 = year-end reconciliation, or
    /// semesters 1-2 and 3 for the flat-rate method). They are settled in order: ClosedPeriod is
    /// the last settled one, and a voucher's ClosedMWSTPeriod the period that settled it.
    /// </summary>
    public static partial class YearsSrv
    {
        public static bool IsYearPeriodClosed(int period)
        {
            _viewYear year = GetAktiveYear();
            return year != null && period > 0 && period <= year.ClosedPeriod;
        }

        public static bool IsPreviousePeriodClosed(int period)
        {
            return period <= 1 || IsYearPeriodClosed(period - 1);
        }

        /// <summary>
        /// The period after the last settled one (1 when none is settled).
        /// </summary>
        public static int GetNextOpenedPeriod()
        {
            _viewYear year = GetAktiveYear();
            return year == null ? 1 : year.ClosedPeriod + 1;
        }

        public static void CloseYearPeriod(int period)
        {
            _viewYear year = GetAktiveYear();
            SetPeriods(year.YearID, period, false, -1);
        }

        /// <summary>
        /// Opens the period again, and the later ones with it: their vouchers are unsettled.
        /// </summary>
        public static void OpenYearPeriod(int period, int yearID)
        {
            SetPeriods(yearID, period - 1, false, period);
        }

        /// <summary>
        /// Opens the year and all of its VAT periods again.
        /// </summary>
        public static void OpenYear(int yearID)
        {
            SetPeriods(yearID, 0, true, 1);
        }

        /// <summary>
        /// Sets the last settled period (not beyond the one settled) and unsettles the vouchers
        /// of the periods from openFrom on (none for -1).
        /// </summary>
        private static void SetPeriods(int yearID, int closedPeriod, bool openYear, int openFrom)
        {
            using (AlviroDataContext dc = FinanzData.Context())
            {
                _year year = dc._years.First(y => y.YearID == yearID);
                year.ClosedPeriod = openFrom == -1 ? closedPeriod : Math.Min(year.ClosedPeriod, Math.Max(closedPeriod, 0));
                if (openYear)
                    year.IsClosed = false;
                if (openFrom != -1)
                    foreach (_voucher voucher in dc._vouchers.Where(v => v.YearID == yearID && v.ClosedMWSTPeriod >= openFrom).ToList())
                        voucher.ClosedMWSTPeriod = 0;
                dc.SubmitChanges();
            }
        }
    }
}
