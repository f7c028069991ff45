using System;

namespace DataAccess
{
    /// <summary>
    /// A business year as YearsSrv hands it out.
    /// </summary>
    public class _viewYear
    {
        public int YearID { get; set; }

        public DateTime YearFrom { get; set; }

        public DateTime YearTo { get; set; }

        public bool IsClosed { get; set; }

        public int ClosedPeriod { get; set; }
    }
}
