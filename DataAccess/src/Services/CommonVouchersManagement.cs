using System;
using System.Collections.Generic;
using System.Linq;
using DataAccess.Buchhaltung.Buchen;
using DataAccess.Buchhaltung.Buchen.Helpers;

namespace DataAccess
{
    /// <summary>
    /// Writes vouchers: a new one, its text and details, the removal of a template or a voucher,
    /// and the mark of a settled VAT period.
    /// </summary>
    public static partial class CommonVouchersManagement
    {
        /// <summary>
        /// Stores the voucher as a new row of the active year and returns its VoucherID (also set
        /// on the voucher). A voucher without a number gets the next free one (templates keep 0),
        /// one without a date today's.
        /// </summary>
        public static int SaveVoucherData(_Voucher voucher)
        {
            voucher.YearID = YearsSrv.GetAktiveYear().YearID;
            if (voucher.VoucherNum <= 0 && !voucher.IsTemplate)
                voucher.VoucherNum = VouchersStorage.GetNextFreeVoucherNumber();
            if (voucher.CreatedDate == default(DateTime))
                voucher.CreatedDate = DateTime.Today;
            _voucher row = voucher.ToRow();
            using (AlviroDataContext dc = FinanzData.Context())
            {
                dc._vouchers.InsertOnSubmit(row);
                dc.SubmitChanges();
            }
            voucher.VoucherID = row.VoucherID;
            return voucher.VoucherID;
        }

        public static void UpdateVoucherText(string text, int voucherNum, int voucherID)
        {
            Update(voucherID, v => { v.Text = text; v.VoucherNum = voucherNum; });
        }

        /// <summary>
        /// Sets the open amount of the voucher and ties its booking bookingID (if any) to the open
        /// voucher openVoucherID.
        /// </summary>
        public static void UpdateVoucherDetails(int voucherID, int bookingID, int openVoucherID, decimal openAmount)
        {
            Update(voucherID, v => v.OpenAmount = openAmount);
            using (AlviroDataContext dc = FinanzData.Context())
            {
                _booking booking = dc._bookings.FirstOrDefault(b => b.BookingID == bookingID);
                if (booking != null)
                {
                    booking.OpenVoucherID = openVoucherID;
                    dc.SubmitChanges();
                }
            }
        }

        /// <summary>
        /// A template has booked nothing, so its rows are removed without touching a saldo.
        /// </summary>
        public static void DeleteTemplateVoucher(int voucherID)
        {
            using (AlviroDataContext dc = FinanzData.Context())
            {
                dc._bookings.DeleteAllOnSubmit(dc._bookings.Where(b => b.VoucherID == voucherID));
                dc._vouchers.DeleteAllOnSubmit(dc._vouchers.Where(v => v.VoucherID == voucherID && v.IsTemplate));
                dc.SubmitChanges();
            }
        }

        /// <summary>
        /// Removes the voucher and its bookings and takes the bookings back out of the saldos.
        /// </summary>
        public static void DeleteVoucherByID(int voucherID)
        {
            AccountSaldo saldo = new AccountSaldo();
            using (AlviroDataContext dc = FinanzData.Context())
            {
                List<_booking> bookings = dc._bookings.Where(b => b.VoucherID == voucherID).ToList();
                bool isTemplate = dc._vouchers.Any(v => v.VoucherID == voucherID && v.IsTemplate);
                dc._bookings.DeleteAllOnSubmit(bookings);
                dc._vouchers.DeleteAllOnSubmit(dc._vouchers.Where(v => v.VoucherID == voucherID));
                dc.SubmitChanges();
                if (!isTemplate)
                    foreach (_booking booking in bookings)
                        saldo.Change(booking, true);
            }
        }

        /// <summary>
        /// Marks the vouchers of a settled VAT period with its number: the listed ones and every
        /// other voucher of the days that is in no period yet.
        /// </summary>
        public static void SetVouchersAsClosed(List<int> vouchersIDs, string period, DateTime dateFrom, DateTime dateTo)
        {
            int periodNum = Int32.Parse(period);
            int yearID = YearsSrv.GetAktiveYear().YearID;
            using (AlviroDataContext dc = FinanzData.Context())
            {
                foreach (_voucher voucher in dc._vouchers.Where(v => v.YearID == yearID).ToList()
                                               .Where(v => vouchersIDs.Contains(v.VoucherID)
                                                           || (v.ClosedMWSTPeriod == 0 && v.CreatedDate >= dateFrom && v.CreatedDate <= dateTo)))
                    voucher.ClosedMWSTPeriod = periodNum;
                dc.SubmitChanges();
            }
        }

        internal static void Update(int voucherID, Action<_voucher> change)
        {
            using (AlviroDataContext dc = FinanzData.Context())
            {
                _voucher voucher = dc._vouchers.FirstOrDefault(v => v.VoucherID == voucherID);
                if (voucher != null)
                {
                    change(voucher);
                    dc.SubmitChanges();
                }
            }
        }
    }
}
