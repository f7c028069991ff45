using System;

namespace DataAccess
{
    /// <summary>
    /// A range of days handed to the reports and the VAT forms.
    /// </summary>
    public class DatePeriod
    {
        public DateTime dateFrom { get; set; }

        public DateTime dateTo { get; set; }

        /// <summary>
        /// The first and the last day of the active business year.
        /// </summary>
        public static DatePeriod YearDates()
        {
            _viewYear year = YearsSrv.GetAktiveYear();
            return new DatePeriod { dateFrom = year.YearFrom, dateTo = year.YearTo };
        }
    }
}
