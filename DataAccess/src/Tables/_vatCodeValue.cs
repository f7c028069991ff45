using System;
using System.Data.Linq.Mapping;

namespace DataAccess
{
    /// <summary>
    /// The rate of a VAT code from ValidFrom to ValidTo (table _vatCodeValues); a null ValidTo is
    /// open-ended. A period ends at 23:59:59 of its last day.
    /// </summary>
    [Table(Name = "_vatCodeValues")]
    public class _vatCodeValue
    {
        [Column(IsPrimaryKey = true, IsDbGenerated = true)]
        public int VatCodeValueID { get; set; }

        [Column(UpdateCheck = UpdateCheck.Never)]
        public int VatCodeID { get; set; }

        [Column(UpdateCheck = UpdateCheck.Never)]
        public float VatPercent { get; set; }

        [Column(UpdateCheck = UpdateCheck.Never)]
        public DateTime ValidFrom { get; set; }

        [Column(UpdateCheck = UpdateCheck.Never)]
        public DateTime? ValidTo { get; set; }
    }
}
