using System;

namespace DataAccess
{
    public partial class CurrentYear
    {
        /// <summary>
        /// The year's label: "2024", or "2024-2025" for a business year across two.
        /// </summary>
        public String Year
        {
            get { return YearFrom.Year == YearTo.Year ? YearFrom.Year.ToString() : String.Format("{0}-{1}", YearFrom.Year, YearTo.Year); }
        }
    }
}
