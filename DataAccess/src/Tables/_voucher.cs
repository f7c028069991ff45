/*
 * Maps one voucher row for LINQ to SQL and declares no associations, so bookings, the year, the
 * address and VAT codes are reached only by querying their tables with the ID columns here. Every
 * column except the key carries UpdateCheck.Never, so an update is matched on VoucherID alone and
 * overwrites another context's changes to the row without a change conflict. The database assigns
 * VoucherID on insert, and LINQ to SQL fills it into the object after SubmitChanges.
 */
using System;
using System.Data.Linq.Mapping;

namespace DataAccess
{
    /// <summary>
    /// A voucher (Beleg) of the table _vouchers: its number, date, text, amounts, the Soll and
    /// Haben accounts and the VAT code. VoucherNum 1 holds the opening balances. Not sealed:
    /// _Voucher builds on it.
    /// </summary>
    [Table(Name = "_vouchers")]
    public class _voucher
    {
        [Column(IsPrimaryKey = true, IsDbGenerated = true)]
        public int VoucherID { get; set; }

        [Column(UpdateCheck = UpdateCheck.Never)]
        public int VoucherNum { get; set; }

        [Column(UpdateCheck = UpdateCheck.Never)]
        public int YearID { get; set; }

        /// <summary>
        /// Nullable, unlike YearID, so a voucher can be stored without a voucher type;
        /// _defaultStamp rows are keyed by a column of the same name.
        /// </summary>
        [Column(UpdateCheck = UpdateCheck.Never)]
        public int? VoucherTypeID { get; set; }

        [Column(UpdateCheck = UpdateCheck.Never)]
        public String Text { get; set; }

        [Column(UpdateCheck = UpdateCheck.Never)]
        public DateTime CreatedDate { get; set; }

        [Column(UpdateCheck = UpdateCheck.Never)]
        public decimal TotalAmount { get; set; }

        [Column(UpdateCheck = UpdateCheck.Never)]
        public decimal TotalMWST { get; set; }

        [Column(UpdateCheck = UpdateCheck.Never)]
        public decimal OpenAmount { get; set; }

        [Column(UpdateCheck = UpdateCheck.Never)]
        public decimal TotalAmountCurrency { get; set; }

        [Column(UpdateCheck = UpdateCheck.Never)]
        public int? AddressID { get; set; }

        /// <summary>
        /// A byte column, so the number of days runs from 0 to 255 and a larger value cannot be
        /// stored.
        /// </summary>
        [Column(UpdateCheck = UpdateCheck.Never)]
        public byte ZahlungszielTage { get; set; }

        [Column(UpdateCheck = UpdateCheck.Never)]
        public int AccountSollID { get; set; }

        [Column(UpdateCheck = UpdateCheck.Never)]
        public int AccountHabenID { get; set; }

        [Column(UpdateCheck = UpdateCheck.Never)]
        public int? AccountInitialID { get; set; }

        /// <summary>
        /// The same nullable pair as on _booking, but without its association properties, so only
        /// the IDs are loaded here and the code or rate must be looked up separately.
        /// </summary>
        [Column(UpdateCheck = UpdateCheck.Never)]
        public int? VatCodeID { get; set; }

        [Column(UpdateCheck = UpdateCheck.Never)]
        public int? VatCodeValueID { get; set; }

        /// <summary>
        /// 0 while the voucher is in no settled VAT period, otherwise the number of the period.
        /// </summary>
        [Column(UpdateCheck = UpdateCheck.Never)]
        public int ClosedMWSTPeriod { get; set; }

        [Column(UpdateCheck = UpdateCheck.Never)]
        public bool IsClosed { get; set; }

        [Column(UpdateCheck = UpdateCheck.Never)]
        public bool IsTemplate { get; set; }

        [Column(UpdateCheck = UpdateCheck.Never)]
        public bool IsFreeBooking { get; set; }

        [Column(UpdateCheck = UpdateCheck.Never)]
        public bool IsInitial { get; set; }

        [Column(UpdateCheck = UpdateCheck.Never)]
        public bool IsBrutto { get; set; }

        [Column(UpdateCheck = UpdateCheck.Never)]
        public bool IsWithMwst { get; set; }

        [Column(UpdateCheck = UpdateCheck.Never)]
        public bool IsSollMWST { get; set; }

        [Column(UpdateCheck = UpdateCheck.Never)]
        public bool IsStorno { get; set; }

        [Column(UpdateCheck = UpdateCheck.Never)]
        public bool IsStorniert { get; set; }
    }
}
