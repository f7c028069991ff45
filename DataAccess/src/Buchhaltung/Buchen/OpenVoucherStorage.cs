using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using Alviro.Common.Constants;
using DataAccess.Buchhaltung.Buchen.Bookings;

namespace DataAccess.Buchhaltung.Buchen
{
    /// <summary>
    /// The open items: unpaid invoices of the active year offered for payment, one item per voucher
    /// over its open amount.
    /// </summary>
    public static partial class OpenVoucherStorage
    {
        /// <summary>
        /// One item per voucher that select passes (given the voucher and its account stampAccountOf,
        /// e.g. the debtor account), on that account and on the side opposite the stamp of the
        /// voucher's type (stampSide), over the open amount times sign, gross at the voucher's VAT
        /// rate; wrap makes the open item of it, onChanged (if any) follows its changes.
        /// </summary>
        public static List<IOpenBooking> GetOpenBookingsFromOpenVouchers(Func<_voucher, _account, bool> select, Func<_voucher, int> stampAccountOf,
            Func<IBooking, IOpenBooking> wrap, Func<int?, bool> stampSide, Func<int?, int> sign, PropertyChangedEventHandler onChanged = null)
        {
            int yearID = YearsSrv.GetAktiveYear().YearID;
            List<_voucher> vouchers;
            Dictionary<int, _account> accounts;
            using (AlviroDataContext dc = FinanzData.Context())
            {
                vouchers = dc._vouchers.Where(v => v.YearID == yearID && !v.IsTemplate).OrderBy(v => v.CreatedDate).ThenBy(v => v.VoucherNum).ToList();
                accounts = dc._accounts.Where(a => a.YearID == yearID).ToDictionary(a => a.AccountID);
            }
            VatCodeValuesLoader loader = new VatCodeValuesLoader();
            List<IOpenBooking> result = new List<IOpenBooking>();
            foreach (_voucher voucher in vouchers)
            {
                _account account;
                if (!accounts.TryGetValue(stampAccountOf(voucher), out account) || !select(voucher, account))
                    continue;
                BaseBooking booking = voucher.VatCodeID == null || @global.CurrentCompany.IsOhneSteuer ? (BaseBooking)new OhneSteuerBooking() : new BruttoBooking();
                booking.AccountID = account.AccountID;
                booking.VoucherID = voucher.VoucherID;
                booking.VoucherAmount = voucher.OpenAmount * sign(voucher.VoucherTypeID);
                booking.IsSoll = !stampSide(voucher.VoucherTypeID);
                booking.VatCodeID = voucher.VatCodeID ?? VouchersConstants.NullVatCodeID;
                booking.VatCodeValueID = voucher.VatCodeValueID ?? VouchersConstants.NullVatCodeValueID;
                booking.MWSTPercent = loader.GetVatCodeValue(booking.VatCodeValueID).VatPercent;
                IOpenBooking openBooking = wrap(booking);
                openBooking.AccountName = String.Format("{0:dd.MM.yyyy} {1} {2}{3}{4}", voucher.CreatedDate, voucher.VoucherNum, voucher.Text,
                                                        VouchersConstants.SeparatorInBookingText, account.AccountName);
                openBooking.Datum = voucher.CreatedDate.ToString("dd.MM.yyyy");
                if (onChanged != null)
                    openBooking.PropertyChanged += onChanged;
                result.Add(openBooking);
            }
            return result;
        }

        /// <summary>
        /// The open card vouchers (a sale paid by a customer's card, a purchase paid by the
        /// company's card) that select passes, as GetOpenBookingsFromOpenVouchers gives them.
        /// </summary>
        public static IEnumerable<IOpenBooking> GetOpenBookingsForKreditKartenVouchers(Func<_voucher, _account, bool> select, Func<_voucher, int> stampAccountOf,
            Func<IBooking, IOpenBooking> wrap, Func<int?, bool> stampSide, PropertyChangedEventHandler onChanged)
        {
            return GetOpenBookingsFromOpenVouchers(select, stampAccountOf, wrap, stampSide, voucherTypeID => 1, onChanged);
        }

        /// <summary>
        /// The number of the last payment of the open voucher, with its stamp account number and
        /// date; VouchersConstants.NoPreviousPaymentsForOpenVoucher when it has none.
        /// </summary>
        public static int GetLastPaymentVoucherNrForOpenVoucher(int voucherID, ref string stampNr, ref DateTime date)
        {
            using (AlviroDataContext dc = FinanzData.Context())
            {
                var payment = (from b in dc._bookings
                               join v in dc._vouchers on b.VoucherID equals v.VoucherID
                               where b.OpenVoucherID == voucherID && b.VoucherID != voucherID && b.IsStampAccount && !v.IsStorno && !v.IsStorniert
                               orderby v.CreatedDate descending, v.VoucherNum descending
                               select new { v.VoucherNum, v.CreatedDate, b.AccountID }).FirstOrDefault();
                if (payment == null)
                    return VouchersConstants.NoPreviousPaymentsForOpenVoucher;
                _account stamp = dc._accounts.FirstOrDefault(a => a.AccountID == payment.AccountID);
                stampNr = stamp == null ? String.Empty : stamp.AccountNum.ToString();
                date = payment.CreatedDate;
                return payment.VoucherNum;
            }
        }
    }

    /// <summary>
    /// Pays open vouchers down and closes them.
    /// </summary>
    public class OpenVoucherManagement
    {
        /// <summary>
        /// Lowers the open amount by what was paid (credit notes are listed negative, so the size
        /// counts).
        /// </summary>
        public void UpdateOpenAmountInVoucher(int voucherID, decimal paid)
        {
            CommonVouchersManagement.Update(voucherID, v => v.OpenAmount -= Math.Abs(paid));
        }

        /// <summary>
        /// Closes the voucher when nothing (less than a Rappen) is left open.
        /// </summary>
        public void CloseIfPaid(int voucherID)
        {
            CommonVouchersManagement.Update(voucherID, v => v.IsClosed = v.IsClosed || v.OpenAmount < 0.01m);
        }

        public void CloseVoucher(int voucherID)
        {
            CommonVouchersManagement.Update(voucherID, v => v.IsClosed = true);
        }
    }
}
