using DataAccess.Buchhaltung.Buchen.Helpers;

namespace DataAccess.Buchhaltung.Buchen.Bookings
{
    /// <summary>
    /// A line without VAT that shows the saldo of its account (depreciation, social insurance).
    /// </summary>
    public class OhneSteuerBookingWithSaldo : OhneSteuerBooking
    {
        public decimal Saldo { get; set; }
    }

    public static class BookingConversions
    {
        /// <summary>
        /// The same line without VAT.
        /// </summary>
        public static OhneSteuerBooking ConvertToOhneSteuerBooking(this IBooking booking)
        {
            return Copy(booking, new OhneSteuerBooking());
        }

        /// <summary>
        /// The same line without VAT, with the saldo of its account.
        /// </summary>
        public static OhneSteuerBookingWithSaldo ConvertToOhneSteuerBookingWithSaldo(this IBooking booking, IAccountSaldo accountSaldo)
        {
            OhneSteuerBookingWithSaldo result = Copy(booking, new OhneSteuerBookingWithSaldo());
            result.Saldo = accountSaldo.GetActualAmount(booking.AccountID);
            return result;
        }

        private static T Copy<T>(IBooking booking, T result) where T : BaseBooking
        {
            result.AccountID = booking.AccountID;
            result.AccountName = booking.AccountName;
            result.BookAmount = booking.BookAmount;
            result.VoucherAmount = booking.VoucherAmount;
            result.IsSoll = booking.IsSoll;
            result.IsStampAccount = booking.IsStampAccount;
            result.BelongList = booking.BelongList;
            result.TypeList = booking.TypeList;
            result.VoucherID = booking.VoucherID;
            result.BookingID = booking.BookingID;
            return result;
        }
    }
}
