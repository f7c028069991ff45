using System.Linq;

namespace DataAccess
{
    /// <summary>
    /// What the opening values screen (Anfangswerte) asks of the business years.
    /// </summary>
    public static partial class YearsSrv
    {
        /// <summary>
        /// True when the active year is the company's first business year (no year begins before
        /// it).
        /// </summary>
        public static bool IsStartYear()
        {
            _viewYear year = GetAktiveYear();
            using (AlviroDataContext dc = FinanzData.Context())
            {
                return year != null && !dc._years.Any(y => y.YearFrom < year.YearFrom);
            }
        }

        /// <summary>
        /// True when the VAT period given as the year's last (5 for the agreed method's year-end
        /// reconciliation, 3 for the flat-rate method) is settled, so the whole VAT year is closed.
        /// </summary>
        public static bool IsLastPeriodClosed(int lastPeriod)
        {
            _viewYear year = GetAktiveYear();
            return year != null && year.ClosedPeriod >= lastPeriod;
        }
    }
}
