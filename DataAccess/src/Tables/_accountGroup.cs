/*
 * Maps the table _accountGroups for LINQ to SQL, one row per account group with its number and
 * name.
 */
using System;
using System.Data.Linq.Mapping;

namespace DataAccess
{
    /// <summary>
    /// An account group (table _accountGroups), e.g. 39 "Erlösminderung".
    /// </summary>
    [Table(Name = "_accountGroups")]
    public class _accountGroup
    {
        /// <summary>
        /// The database assigns this key when a row is inserted.
        /// </summary>
        [Column(IsPrimaryKey = true, IsDbGenerated = true)]
        public int AccountGroupID { get; set; }

        /// <summary>
        /// UpdateCheck.Never leaves this column out of LINQ to SQL's concurrency check on update.
        /// </summary>
        [Column(UpdateCheck = UpdateCheck.Never)]
        public int GroupNum { get; set; }

        [Column(UpdateCheck = UpdateCheck.Never)]
        public String GroupName { get; set; }
    }
}
