using System;

namespace DataAccess
{
    /// <summary>
    /// The active business year, read when it is created.
    /// </summary>
    public partial class CurrentYear
    {
        public CurrentYear()
        {
            _viewYear year = YearsSrv.GetAktiveYear();
            YearID = year.YearID;
            YearFrom = year.YearFrom;
            YearTo = year.YearTo;
        }

        public int YearID { get; set; }

        public DateTime YearFrom { get; set; }

        public DateTime YearTo { get; set; }
    }
}
