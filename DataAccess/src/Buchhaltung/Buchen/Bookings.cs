/*
 * Models a voucher line whose VAT handling depends on its subclass. BaseBooking holds the entered
 * values and raises PropertyChanged when they change, and each subclass derives MWSTAmount and
 * FactAmount from BookAmount and MWSTPercent. Book turns a line into booking rows: a net row on
 * the line's account against the stamp account and, when there is VAT and a VAT code, a VAT row on
 * the due account taken from the map. The brutto, netto, Saldosatz netto and no-VAT variants
 * differ only in how they split an amount into net and VAT, each rounded by RoundVat.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using Alviro.Common.Constants;
using Alviro.Common.Enums;
using DataAccess.Buchhaltung.Buchen.Helpers;

namespace DataAccess.Buchhaltung.Buchen
{
    /// <summary>
    /// A voucher line. Book writes the net amount on the line's account (VoucherAmount keeps the
    /// amount as entered) and, when there is VAT, the VAT on the due VAT account of the line's code,
    /// both on the line's side and against the stamp account.
    /// </summary>
    public abstract class BaseBooking : IBooking
    {
        private int accountID;
        private string accountName;
        private decimal bookAmount;
        private decimal voucherAmount;
        private float mwstPercent;
        private bool isSoll;
        /// <summary>
        /// Starts as the sentinel that Book turns into a null VatCodeValueID on the rows.
        /// </summary>
        private int vatCodeValueID = VouchersConstants.NullVatCodeValueID;

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Raises PropertyChanged with this line as the sender; the setters below call it only when
        /// the value actually changes.
        /// </summary>
        protected void SendPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// A new line has no VAT code, belongs to the voucher's first line and carries the sentinel
        /// ID of an unsaved booking.
        /// </summary>
        protected BaseBooking()
        {
            VatCodeID = VouchersConstants.NullVatCodeID;
            BelongList = AccountLineNumberInVoucher.FirstLine;
            BookingID = VouchersConstants.NotSavedBookingID;
        }

        #region Properties

        public int AccountID
        {
            get { return accountID; }
            set { if (accountID != value) { accountID = value; SendPropertyChanged("AccountID"); } }
        }

        public string AccountName
        {
            get { return accountName; }
            set { if (accountName != value) { accountName = value; SendPropertyChanged("AccountName"); } }
        }

        public decimal BookAmount
        {
            get { return bookAmount; }
            set { if (bookAmount != value) { bookAmount = value; SendPropertyChanged("BookAmount"); } }
        }

        public decimal VoucherAmount
        {
            get { return voucherAmount; }
            set { if (voucherAmount != value) { voucherAmount = value; SendPropertyChanged("VoucherAmount"); } }
        }

        public float MWSTPercent
        {
            get { return mwstPercent; }
            set { if (mwstPercent != value) { mwstPercent = value; SendPropertyChanged("MWSTPercent"); } }
        }

        public bool IsSoll
        {
            get { return isSoll; }
            set { if (isSoll != value) { isSoll = value; SendPropertyChanged("IsSoll"); } }
        }

        public int VatCodeValueID
        {
            get { return vatCodeValueID; }
            set { if (vatCodeValueID != value) { vatCodeValueID = value; SendPropertyChanged("VatCodeValueID"); } }
        }

        /// <summary>
        /// The auto-properties from here on raise no PropertyChanged.
        /// </summary>
        public bool IsStampAccount { get; set; }

        public int VatCodeID { get; set; }

        public AccountLineNumberInVoucher BelongList { get; set; }

        public AccountListType TypeList { get; set; }

        public int VoucherID { get; set; }

        public int BookingID { get; set; }

        public abstract decimal MWSTAmount { get; }

        public abstract decimal FactAmount { get; }

        /// <summary>
        /// MWSTPercent is converted to decimal so that the VAT arithmetic in the subclasses runs in
        /// decimal.
        /// </summary>
        protected decimal Percent
        {
            get { return (decimal)MWSTPercent; }
        }

        #endregion

        /// <summary>
        /// With a NettoBooking of 100 at 8.1%, MWSTAmount is 8.10 and FactAmount 108.10, so the
        /// first row books 100.00 and the second 8.10; a BruttoBooking of 108.10 gives the same
        /// split. The first row's VoucherAmount is the line's BookAmount.
        /// </summary>
        public virtual IEnumerable<_booking> Book(int voucherID, int stampAccountID, IVatCode2AccountMap map)
        {
            List<_booking> rows = new List<_booking>();
            // The sentinel IDs become null on the rows.
            int? vatCodeID = VatCodeID == VouchersConstants.NullVatCodeID ? (int?)null : VatCodeID;
            int? vatCodeValueID = VatCodeValueID == VouchersConstants.NullVatCodeValueID ? (int?)null : VatCodeValueID;
            rows.Add(new _booking
            {
                VoucherID = voucherID,
                AccountID = AccountID,
                GegenkontoID = stampAccountID,
                PositionInVoucher = (int)BelongList,
                VoucherAmount = BookAmount,
                BookAmount = FactAmount - MWSTAmount,
                IsSoll = IsSoll,
                IsStampAccount = IsStampAccount,
                ShownInVoucer = true,
                VatCodeID = vatCodeID,
                VatCodeValueID = vatCodeValueID
            });
            // The VAT row is written only with a nonzero VAT and a real code, so the map is asked
            // only then. The row stays on the line's side, has the line's account as its counter
            // account and is hidden in the voucher, which is how the decorators find it.
            if (MWSTAmount != 0 && vatCodeID != null)
                rows.Add(new _booking
                {
                    VoucherID = voucherID,
                    AccountID = map.GetDueAccount(VatCodeID).AccountID,
                    GegenkontoID = AccountID,
                    PositionInVoucher = (int)BelongList,
                    VoucherAmount = MWSTAmount,
                    BookAmount = MWSTAmount,
                    IsSoll = IsSoll,
                    ShownInVoucer = false,
                    VatCodeID = vatCodeID,
                    VatCodeValueID = vatCodeValueID
                });
            return rows;
        }

        /// <summary>
        /// Each setter raises PropertyChanged on its own when its value changes, and the percent is
        /// stored as a float.
        /// </summary>
        public void InitWithValues(decimal amount, decimal voucherAmount, decimal mwstPercent)
        {
            BookAmount = amount;
            VoucherAmount = voucherAmount;
            MWSTPercent = (float)mwstPercent;
        }

        /// <summary>
        /// VAT is kept to the Rappen, halves rounded up.
        /// </summary>
        protected static decimal RoundVat(decimal amount)
        {
            // Rounds to two decimals, with halves away from zero: 0.125 becomes 0.13 and -0.125
            // becomes -0.13.
            return Math.Round(amount, 2, MidpointRounding.AwayFromZero);
        }

        /// <summary>
        /// The text of a line is its account name, which is null until one is set.
        /// </summary>
        public override string ToString()
        {
            return AccountName;
        }
    }

    /// <summary>
    /// The amount includes the VAT: 108.10 at 8.1% holds 8.10. A Saldosatz company takes its rate
    /// straight off the gross amount.
    /// </summary>
    public class BruttoBooking : BaseBooking
    {
        public override decimal MWSTAmount
        {
            get
            {
                // Saldosatz: 108.10 at 6.2% gives 6.70. Otherwise the VAT share of the gross is
                // taken: 108.10 * 8.1 / 108.1 = 8.10. A rate of 0 gives 0 either way.
                return @global.CurrentCompany.IsSaldosatz ? RoundVat(BookAmount * Percent / 100)
                                                          : RoundVat(BookAmount * Percent / (100 + Percent));
            }
        }

        public override decimal FactAmount
        {
            get { return BookAmount; }
        }
    }

    /// <summary>
    /// The VAT comes on top of the amount: 100 at 8.1% makes 108.10.
    /// </summary>
    public class NettoBooking : BaseBooking
    {
        public override decimal MWSTAmount
        {
            // 100 at 8.1% gives 8.10, and because of the rounding FactAmount is the sum of two
            // amounts in Rappen.
            get { return RoundVat(BookAmount * Percent / 100); }
        }

        public override decimal FactAmount
        {
            get { return BookAmount + MWSTAmount; }
        }
    }

    /// <summary>
    /// The net amount of a Saldosatz company: the flat rate is owed on the gross amount, so the VAT
    /// is net * rate / (100 - rate), e.g. 93.80 at 6.2% makes 100.00 with 6.20.
    /// </summary>
    public class SaldosatzNettoBooking : BaseBooking
    {
        public override decimal MWSTAmount
        {
            // A rate of 100 or more gives no VAT, which also keeps the divisor above zero.
            get { return Percent >= 100 ? 0 : RoundVat(BookAmount * Percent / (100 - Percent)); }
        }

        public override decimal FactAmount
        {
            get { return BookAmount + MWSTAmount; }
        }
    }

    /// <summary>
    /// A line without VAT.
    /// </summary>
    public class OhneSteuerBooking : BaseBooking
    {
        public override decimal MWSTAmount
        {
            // With no VAT, Book writes only the net row, and its amount equals BookAmount.
            get { return 0; }
        }

        public override decimal FactAmount
        {
            get { return BookAmount; }
        }
    }
}
