using System;
using System.Collections.Generic;
using System.Linq;

namespace DataAccess
{
    public static partial class BookingSrv
    {
        /// <summary>
        /// The voucher's booking rows, in the order they were booked.
        /// </summary>
        public static IEnumerable<_booking> GetVoucherBookings(int voucherID)
        {
            using (AlviroDataContext dc = FinanzData.Context())
            {
                return dc._bookings.Where(b => b.VoucherID == voucherID).OrderBy(b => b.BookingID).ToList();
            }
        }
    }

    public static partial class YearsSrv
    {
        /// <summary>
        /// The calendar year in which the month lies within the business year, e.g. month 3 of
        /// the year 1.7.2026-30.6.2027 gives 2027; 0 when the business year has no such month.
        /// </summary>
        public static int GetYearNumForMonth(int month, CurrentYear year)
        {
            for (int yearNum = year.YearFrom.Year; yearNum <= year.YearTo.Year; yearNum++)
            {
                DateTime first = new DateTime(yearNum, month, 1);
                if (first <= year.YearTo && first.AddMonths(1) > year.YearFrom)
                    return yearNum;
            }
            return 0;
        }
    }

    public partial class _Voucher
    {
        /// <summary>
        /// The voucher's booking rows, as the journal loads them before a reversal.
        /// </summary>
        public List<_booking> BookingsList { get; set; }
    }
}

namespace DataAccess.Buchhaltung.Buchen
{
    public static partial class StornoManagement
    {
        /// <summary>
        /// Reverses the voucher of a journal line; the line shows it reversed from then on.
        /// </summary>
        public static _Voucher StornoVoucher(ref _JournalVoucher journalVoucher)
        {
            _Voucher voucher = journalVoucher.CreateVoucher();
            _Voucher storno = StornoVoucher(ref voucher);
            journalVoucher.IsStorniert = true;
            return storno;
        }
    }
}
