using System;
using System.Data.Linq;
using System.Data.Linq.Mapping;

namespace DataAccess
{
    /// <summary>
    /// One booking line of a voucher on one account (table _bookings). PositionInVoucher is the
    /// voucher line, 1 the stamp account.
    /// </summary>
    [Table(Name = "_bookings")]
    public class _booking
    {
        private EntityRef<_vatCode> vatCodeRef;
        private EntityRef<_vatCodeValue> vatCodeValueRef;

        [Column(IsPrimaryKey = true, IsDbGenerated = true)]
        public int BookingID { get; set; }

        [Column(UpdateCheck = UpdateCheck.Never)]
        public int VoucherID { get; set; }

        [Column(UpdateCheck = UpdateCheck.Never)]
        public int AccountID { get; set; }

        [Column(UpdateCheck = UpdateCheck.Never)]
        public int GegenkontoID { get; set; }

        [Column(UpdateCheck = UpdateCheck.Never)]
        public int PositionInVoucher { get; set; }

        [Column(UpdateCheck = UpdateCheck.Never)]
        public decimal VoucherAmount { get; set; }

        [Column(UpdateCheck = UpdateCheck.Never)]
        public decimal BookAmount { get; set; }

        [Column(UpdateCheck = UpdateCheck.Never)]
        public bool IsSoll { get; set; }

        [Column(UpdateCheck = UpdateCheck.Never)]
        public bool IsStampAccount { get; set; }

        [Column(UpdateCheck = UpdateCheck.Never)]
        public bool ShownInVoucer { get; set; }

        [Column(UpdateCheck = UpdateCheck.Never)]
        public int? VatCodeID { get; set; }

        [Column(UpdateCheck = UpdateCheck.Never)]
        public int? VatCodeValueID { get; set; }

        [Column(UpdateCheck = UpdateCheck.Never)]
        public int? OpenVoucherID { get; set; }

        /// <summary>
        /// The VAT code of the line; setting it sets VatCodeID too (null clears it).
        /// </summary>
        [Association(Storage = "vatCodeRef", ThisKey = "VatCodeID", OtherKey = "VatCodeID", IsForeignKey = true)]
        public _vatCode _vatCode
        {
            get { return vatCodeRef.Entity; }
            set
            {
                vatCodeRef.Entity = value;
                VatCodeID = value == null ? (int?)null : value.VatCodeID;
            }
        }

        /// <summary>
        /// The VAT rate of the line; setting it sets VatCodeValueID too (null clears it).
        /// </summary>
        [Association(Storage = "vatCodeValueRef", ThisKey = "VatCodeValueID", OtherKey = "VatCodeValueID", IsForeignKey = true)]
        public _vatCodeValue _vatCodeValue
        {
            get { return vatCodeValueRef.Entity; }
            set
            {
                vatCodeValueRef.Entity = value;
                VatCodeValueID = value == null ? (int?)null : value.VatCodeValueID;
            }
        }
    }
}
