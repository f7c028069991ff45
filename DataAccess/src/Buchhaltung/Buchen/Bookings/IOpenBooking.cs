namespace DataAccess.Buchhaltung.Buchen.Bookings
{
    /// <summary>
    /// An open item (an unpaid invoice) offered for payment: VoucherAmount and Amount are what is
    /// open, BookAmount what is paid now. Book writes the payment rows.
    /// </summary>
    public interface IOpenBooking : IBooking
    {
        decimal Amount { get; }

        /// <summary>
        /// The invoice date, "dd.MM.yyyy".
        /// </summary>
        string Datum { get; set; }

        int? CustomerID { get; }

        int OpenVoucherID { get; }

        _Voucher OpenVoucher { get; }
    }
}
