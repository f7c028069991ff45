using System;
using System.Data.Linq.Mapping;

namespace DataAccess
{
    /// <summary>
    /// A VAT code (table _vatCodes): Code is the number the code and the VAT forms name (5, 6, 50,
    /// 60, 61, 100, ...), AccountID the VAT account it books to. Its rates are _vatCodeValue rows.
    /// </summary>
    [Table(Name = "_vatCodes")]
    public class _vatCode
    {
        [Column(IsPrimaryKey = true, IsDbGenerated = true)]
        public int VatCodeID { get; set; }

        [Column(UpdateCheck = UpdateCheck.Never)]
        public int Code { get; set; }

        [Column(UpdateCheck = UpdateCheck.Never)]
        public String CodeName { get; set; }

        [Column(UpdateCheck = UpdateCheck.Never)]
        public int AccountID { get; set; }

        [Column(UpdateCheck = UpdateCheck.Never)]
        public int? ReferringCodeID { get; set; }
    }
}
