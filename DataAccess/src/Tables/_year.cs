using System;
using System.Data.Linq.Mapping;

namespace DataAccess
{
    /// <summary>
    /// A business year (table _years). ClosedPeriod is the last settled VAT period (0 = none).
    /// </summary>
    [Table(Name = "_years")]
    public class _year
    {
        [Column(IsPrimaryKey = true, IsDbGenerated = true)]
        public int YearID { get; set; }

        [Column(UpdateCheck = UpdateCheck.Never)]
        public DateTime YearFrom { get; set; }

        [Column(UpdateCheck = UpdateCheck.Never)]
        public DateTime YearTo { get; set; }

        [Column(UpdateCheck = UpdateCheck.Never)]
        public bool IsClosed { get; set; }

        [Column(UpdateCheck = UpdateCheck.Never)]
        public int ClosedPeriod { get; set; }
    }
}
