using System.Collections.Generic;
using System.Linq;
using DataAccess.Buchhaltung.Buchen;

namespace Alviro.Buchhaltung.Vouchers.ExtentionMethods
{
    public static class BookingsExtensionMethods
    {
        /// <summary>
        /// The lines without the stamp account's.
        /// </summary>
        public static IEnumerable<IBooking> ExceptStamp(this IEnumerable<IBooking> bookings)
        {
            return bookings.Where(booking => !booking.IsStampAccount);
        }

        /// <summary>
        /// The vouchers the lines belong to, each once.
        /// </summary>
        public static IEnumerable<int> GetVouchersID(this IEnumerable<IBooking> bookings)
        {
            return bookings.Select(booking => booking.VoucherID).Distinct().ToList();
        }
    }
}
