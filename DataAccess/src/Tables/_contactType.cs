using System;
using System.Data.Linq.Mapping;

namespace DataAccess
{
    /// <summary>
    /// A kind of contact in the address history (table _contactTypes), e.g. "Schriftlich".
    /// </summary>
    [Table(Name = "_contactTypes")]
    public class _contactType
    {
        [Column(IsPrimaryKey = true, IsDbGenerated = true)]
        public int ContactTypeID { get; set; }

        [Column(UpdateCheck = UpdateCheck.Never)]
        public String ContactType { get; set; }
    }
}
