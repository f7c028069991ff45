using System;
using System.Data.Linq.Mapping;

namespace DataAccess
{
    /// <summary>
    /// The stamp account the user pinned as default for a voucher type (table _defaultStamps).
    /// </summary>
    [Table(Name = "_defaultStamps")]
    public class _defaultStamp
    {
        [Column(IsPrimaryKey = true, IsDbGenerated = true)]
        public int DefaultStampID { get; set; }

        [Column(UpdateCheck = UpdateCheck.Never)]
        public int VoucherTypeID { get; set; }

        [Column(UpdateCheck = UpdateCheck.Never)]
        public String StampAccount { get; set; }
    }
}
