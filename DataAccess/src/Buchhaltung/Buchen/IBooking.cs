using System.Collections.Generic;
using System.ComponentModel;
using Alviro.Common.Enums;
using DataAccess.Buchhaltung.Buchen.Helpers;

namespace DataAccess.Buchhaltung.Buchen
{
    /// <summary>
    /// One line of a voucher: the account, the amount as entered (BookAmount), the VAT in it or on
    /// top of it, the side (IsSoll) and the voucher line it belongs to. Book turns it into the
    /// booking rows to store.
    /// </summary>
    public interface IBooking : INotifyPropertyChanged
    {
        int AccountID { get; set; }
        string AccountName { get; set; }
        decimal BookAmount { get; set; }
        decimal VoucherAmount { get; set; }
        /// <summary>
        /// The amount the line weighs in the voucher total, VAT included.
        /// </summary>
        decimal FactAmount { get; }
        decimal MWSTAmount { get; }
        float MWSTPercent { get; set; }
        bool IsSoll { get; set; }
        bool IsStampAccount { get; }
        /// <summary>
        /// -1 for none.
        /// </summary>
        int VatCodeID { get; }
        int VatCodeValueID { get; set; }
        AccountLineNumberInVoucher BelongList { get; }
        AccountListType TypeList { get; }
        int VoucherID { get; set; }
        int BookingID { get; set; }

        IEnumerable<_booking> Book(int voucherID, int stampAccountID, IVatCode2AccountMap map);

        void InitWithValues(decimal amount, decimal voucherAmount, decimal mwstPercent);
    }

    /// <summary>
    /// Stores booking rows.
    /// </summary>
    public interface IBooker
    {
        void Book(_booking booking);

        void BookRange(IEnumerable<_booking> bookings);
    }
}
