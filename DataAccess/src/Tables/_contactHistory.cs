using System;
using System.Data.Linq.Mapping;

namespace DataAccess
{
    /// <summary>
    /// One contact with an address (table _contactHistories): when, what, with whom and of which
    /// kind (a _contactType's name).
    /// </summary>
    [Table(Name = "_contactHistories")]
    public class _contactHistory
    {
        [Column(IsPrimaryKey = true, IsDbGenerated = true)]
        public int ContactHistoryID { get; set; }

        [Column(UpdateCheck = UpdateCheck.Never)]
        public int AddressID { get; set; }

        [Column(UpdateCheck = UpdateCheck.Never)]
        public DateTime ContactDate { get; set; }

        [Column(UpdateCheck = UpdateCheck.Never)]
        public String Description { get; set; }

        [Column(UpdateCheck = UpdateCheck.Never)]
        public String ContactPerson { get; set; }

        [Column(UpdateCheck = UpdateCheck.Never)]
        public String ContactType { get; set; }
    }
}
