using System;
using System.Data.Linq.Mapping;

namespace DataAccess
{
    /// <summary>
    /// An account of the chart of accounts (table _accounts). Each business year has its own rows,
    /// so the same AccountNum has another AccountID in every year. GroupNum is the account group
    /// (the first two digits of the number), MWSTCodeID the VAT code proposed for it.
    /// </summary>
    [Table(Name = "_accounts")]
    public class _account
    {
        [Column(IsPrimaryKey = true, IsDbGenerated = true)]
        public int AccountID { get; set; }

        [Column(UpdateCheck = UpdateCheck.Never)]
        public int AccountNum { get; set; }

        [Column(UpdateCheck = UpdateCheck.Never)]
        public String AccountName { get; set; }

        [Column(UpdateCheck = UpdateCheck.Never)]
        public String ShortName { get; set; }

        [Column(UpdateCheck = UpdateCheck.Never)]
        public int GroupNum { get; set; }

        [Column(UpdateCheck = UpdateCheck.Never)]
        public int YearID { get; set; }

        [Column(UpdateCheck = UpdateCheck.Never)]
        public decimal ActualSaldo { get; set; }

        [Column(UpdateCheck = UpdateCheck.Never)]
        public int? MWSTCodeID { get; set; }

        [Column(UpdateCheck = UpdateCheck.Never)]
        public bool IsMWST { get; set; }
    }
}
