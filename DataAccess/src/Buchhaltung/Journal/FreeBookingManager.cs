using System;
using System.Collections.Generic;
using System.Linq;
using DataAccess.Buchhaltung.Buchen.Helpers;

namespace DataAccess.Buchhaltung.Buchen
{
    /// <summary>
    /// A free booking (freieBuchung): one amount from a Soll to a Haben account of the active year,
    /// gross with the VAT of a code (if any) on the code's account, on the side the VAT account
    /// keeps its saldo (input VAT on Soll, VAT owed on Haben).
    /// </summary>
    public static class FreeBookingManager
    {
        public static List<_account> GetAccounts()
        {
            int yearID = YearsSrv.GetAktiveYear().YearID;
            using (AlviroDataContext dc = FinanzData.Context())
            {
                return dc._accounts.Where(a => a.YearID == yearID).OrderBy(a => a.AccountNum).ToList();
            }
        }

        /// <summary>
        /// Every VAT code with its rate in force on the day.
        /// </summary>
        public static List<_viewVatCode> GetVatCodes(DateTime day)
        {
            List<_vatCode> codes;
            using (AlviroDataContext dc = FinanzData.Context())
            {
                codes = dc._vatCodes.OrderBy(c => c.Code).ToList();
            }
            return codes.Select(c => new { c, value = MwstCodesSrv.GetValueAt(c.VatCodeID, day) }).Where(x => x.value != null)
                        .Select(x => MwstCodesSrv.GetAktiveMWSTCode(x.c.VatCodeID, x.value.VatCodeValueID)).ToList();
        }

        /// <summary>
        /// Books the voucher (TotalAmount gross; vatCode null for none) and returns its VoucherID.
        /// </summary>
        public static int Book(_Voucher voucher, _viewVatCode vatCode)
        {
            voucher.IsFreeBooking = true;
            voucher.IsClosed = true;
            voucher.IsBrutto = true;
            SetVat(voucher, vatCode);
            BookingManager bookings = new BookingManager(voucher, vatCode);
            bookings.SetInitialBookingsDetails();
            int voucherID = CommonVouchersManagement.SaveVoucherData(voucher);
            bookings.SaveInitialBookings(voucherID);
            return voucherID;
        }

        /// <summary>
        /// Stores the voucher as a free-booking template (nothing is booked).
        /// </summary>
        public static int SaveTemplate(_Voucher voucher, _viewVatCode vatCode)
        {
            voucher.IsFreeBooking = true;
            voucher.IsTemplate = true;
            SetVat(voucher, vatCode);
            return CommonVouchersManagement.SaveVoucherData(voucher);
        }

        private static void SetVat(_Voucher voucher, _viewVatCode vatCode)
        {
            voucher.IsWithMwst = vatCode != null && vatCode.VatCodeID != 0;
            if (!voucher.IsWithMwst)
            {
                voucher.VatCodeID = null;
                voucher.VatCodeValueID = null;
                voucher.TotalMWST = 0;
                return;
            }
            decimal percent = (decimal)vatCode.VatPercent;
            voucher.VatCodeID = vatCode.VatCodeID;
            voucher.VatCodeValueID = vatCode.VatCodeValueID;
            voucher.TotalMWST = Math.Round(voucher.TotalAmount * percent / (100 + percent), 2, MidpointRounding.AwayFromZero);
            _account vatAccount = KontoplanSrv.GetAccountByID(vatCode.AccountID);
            voucher.IsSollMWST = vatAccount != null && AccountSaldo.IsSollAccount(vatAccount.AccountNum);
        }
    }
}
