using System;
using System.Collections.Generic;
using System.Linq;

namespace DataAccess
{
    /// <summary>
    /// The business years: the active one is the first that is not closed (the last one when all
    /// are closed).
    /// </summary>
    public static partial class YearsSrv
    {
        public static _viewYear GetAktiveYear()
        {
            using (AlviroDataContext dc = FinanzData.Context())
            {
                List<_year> years = dc._years.OrderBy(y => y.YearFrom).ToList();
                _year year = years.FirstOrDefault(y => !y.IsClosed) ?? years.LastOrDefault();
                if (year == null)
                    return null;
                return new _viewYear
                {
                    YearID = year.YearID,
                    YearFrom = year.YearFrom,
                    YearTo = year.YearTo,
                    IsClosed = year.IsClosed,
                    ClosedPeriod = year.ClosedPeriod
                };
            }
        }

        public static bool IsYearClosed()
        {
            _viewYear year = GetAktiveYear();
            return year == null || year.IsClosed;
        }
    }
}
