using System;
using System.Collections.Generic;
using System.Linq;
using Alviro.Common.Constants;
using Alviro.Common.Enums;
using Alviro.Common.Interfaces;

namespace DataAccess.Buchhaltung.Buchen
{
    /// <summary>
    /// The lines of a voucher: the ones of a voucher type (one per account its firstline,
    /// secondline and thirdline name, on the side opposite the stamp, then one per other account
    /// of the chart on each such line) or the stored ones of a voucher. Always a list of its own,
    /// which the callers change.
    /// </summary>
    public static class BookingsLoader
    {
        /// <summary>
        /// The proposed lines of the type, gross for a company with VAT, without VAT otherwise.
        /// </summary>
        public static List<IBooking> LoadBookings(IVoucherTypeSchema schema)
        {
            return LoadBookings(schema, @global.CurrentCompany.IsOhneSteuer ? BookingTypes.OhneSteuer : BookingTypes.Brutto);
        }

        /// <summary>
        /// bookingType: "Brutto", "Netto", "Ohne Steuer" or "SaldosatzNetto".
        /// </summary>
        public static List<IBooking> LoadBookings(IVoucherTypeSchema schema, string bookingType)
        {
            List<IBooking> result = new List<IBooking>();
            VatCodeValuesLoader loader = new VatCodeValuesLoader();
            var lines = new[]
            {
                new { Line = AccountLineNumberInVoucher.FirstLine, Accounts = schema.FirstLine },
                new { Line = AccountLineNumberInVoucher.SecondLine, Accounts = schema.SecondLine },
                new { Line = AccountLineNumberInVoucher.ThirdLine, Accounts = schema.ThirdLine }
            };
            List<_account> chart;
            int yearID = YearsSrv.GetAktiveYear().YearID;
            using (AlviroDataContext dc = FinanzData.Context())
            {
                chart = dc._accounts.Where(a => a.YearID == yearID).ToList().OrderBy(a => a.AccountNum.ToString(), StringComparer.Ordinal).ToList();
            }
            foreach (var line in lines)
            {
                List<_account> named = (line.Accounts ?? String.Empty).Split(new[] { ' ', ',', ';' }, StringSplitOptions.RemoveEmptyEntries)
                    .Select(accountNum => chart.FirstOrDefault(a => a.AccountNum.ToString() == accountNum)).Where(a => a != null).ToList();
                // A line the type names lists the chart's other accounts after its own ("Alle Konten").
                foreach (_account account in named.Count == 0 ? named : named.Concat(chart.Except(named)))
                {
                    BaseBooking booking = Create(bookingType);
                    booking.AccountID = account.AccountID;
                    booking.AccountName = account.AccountName;
                    booking.BelongList = line.Line;
                    booking.TypeList = !named.Contains(account) ? AccountListType.allAccounts
                                       : account.AccountNum < 1100 ? AccountListType.PrimaryCashFlow : AccountListType.popularAccounts;
                    booking.IsSoll = !schema.IsStampAccountOnSoll;
                    if (!(booking is OhneSteuerBooking) && account.MWSTCodeID != null)
                    {
                        _vatCodeValue value = loader.GetVatCodeValueConnectedToVatCode(account.MWSTCodeID);
                        booking.VatCodeID = account.MWSTCodeID.Value;
                        booking.VatCodeValueID = value == null ? VouchersConstants.NullVatCodeValueID : value.VatCodeValueID;
                        booking.MWSTPercent = value == null ? 0 : value.VatPercent;
                    }
                    result.Add(booking);
                }
            }
            return result;
        }

        /// <summary>
        /// The stored lines of the voucher (the rows shown in it, the stamp account's included),
        /// gross when it was booked gross, net when a line carries a VAT code, else without VAT.
        /// </summary>
        public static List<IBooking> LoadBookings(_Voucher voucher)
        {
            List<_booking> rows;
            using (AlviroDataContext dc = FinanzData.Context())
            {
                int voucherID = voucher.VoucherID;
                rows = dc._bookings.Where(b => b.VoucherID == voucherID && b.ShownInVoucer).OrderBy(b => b.BookingID).ToList();
            }
            VatCodeValuesLoader loader = new VatCodeValuesLoader();
            List<IBooking> result = new List<IBooking>();
            foreach (_booking row in rows)
            {
                BaseBooking booking = voucher.IsBrutto ? new BruttoBooking()
                                      : row.VatCodeID == null ? (BaseBooking)new OhneSteuerBooking() : new NettoBooking();
                _account account = KontoplanSrv.GetAccountByID(row.AccountID);
                booking.AccountID = row.AccountID;
                booking.AccountName = account == null ? String.Empty : account.AccountName;
                booking.BookAmount = row.VoucherAmount;
                booking.VoucherAmount = row.VoucherAmount;
                booking.IsSoll = row.IsSoll;
                booking.IsStampAccount = row.IsStampAccount;
                booking.BelongList = (AccountLineNumberInVoucher)row.PositionInVoucher;
                booking.VatCodeID = row.VatCodeID ?? VouchersConstants.NullVatCodeID;
                booking.VatCodeValueID = row.VatCodeValueID ?? VouchersConstants.NullVatCodeValueID;
                booking.MWSTPercent = row.VatCodeValueID == null ? 0 : loader.GetVatCodeValue(row.VatCodeValueID.Value).VatPercent;
                booking.VoucherID = row.VoucherID;
                booking.BookingID = row.BookingID;
                result.Add(booking);
            }
            return result;
        }

        private static BaseBooking Create(string bookingType)
        {
            switch (bookingType)
            {
                case BookingTypes.Brutto:
                    return new BruttoBooking();
                case BookingTypes.Netto:
                    return new NettoBooking();
                case BookingTypes.SaldosatzNetto:
                    return new SaldosatzNettoBooking();
                default:
                    return new OhneSteuerBooking();
            }
        }
    }
}
