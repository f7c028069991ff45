using System;
using System.Collections.Generic;
using System.Linq;
using DataAccess.Buchhaltung.Buchen.Bookers;
using DataAccess.Buchhaltung.Buchen.Helpers;

namespace DataAccess.Buchhaltung.Buchen
{
    /// <summary>
    /// Whether a voucher can be reversed; the names of the booking screen and of the journal are
    /// aliases.
    /// </summary>
    public enum StornoVoucherCondition
    {
        Good = 0,
        OK = Good,
        Deleted = 1,
        VoucherStorniert = Deleted,
        OpenVoucherWithPayment = 2,
        OpenHasPayments = OpenVoucherWithPayment,
        AnotherYear = 3,
        OtherYear = AnotherYear
    }

    /// <summary>
    /// The reversal (Storno) of a booked voucher by a counter-voucher.
    /// </summary>
    public static partial class StornoManagement
    {
        /// <summary>
        /// Deleted: the voucher is a reversal or already reversed. OpenVoucherWithPayment: an
        /// invoice with payments that stand. AnotherYear: a voucher of another than the active
        /// year.
        /// </summary>
        public static StornoVoucherCondition CheckVoucherToStorno(int voucherID)
        {
            using (AlviroDataContext dc = FinanzData.Context())
            {
                _voucher voucher = dc._vouchers.FirstOrDefault(v => v.VoucherID == voucherID);
                if (voucher == null || voucher.IsStorno || voucher.IsStorniert)
                    return StornoVoucherCondition.Deleted;
                if (voucher.YearID != YearsSrv.GetAktiveYear().YearID)
                    return StornoVoucherCondition.AnotherYear;
                bool hasPayments = (from b in dc._bookings
                                    join v in dc._vouchers on b.VoucherID equals v.VoucherID
                                    where b.OpenVoucherID == voucherID && b.VoucherID != voucherID && !v.IsStorno && !v.IsStorniert
                                    select b.BookingID).Any();
                return hasPayments ? StornoVoucherCondition.OpenVoucherWithPayment : StornoVoucherCondition.Good;
            }
        }

        /// <summary>
        /// Books the counter-voucher (every row on the other side, same date, "Storno" text, the
        /// voucher's Soll and Haben accounts, so it shows its stamp) and marks the voucher
        /// reversed; a reversed payment opens its invoices again by what it paid on them. The
        /// voucher is handed back reloaded; the counter-voucher is returned.
        /// </summary>
        public static _Voucher StornoVoucher(ref _Voucher voucher)
        {
            int voucherID = voucher.VoucherID;
            _Voucher original = VouchersStorage.GetVoucherByID(voucherID);
            List<_booking> rows;
            using (AlviroDataContext dc = FinanzData.Context())
            {
                rows = dc._bookings.Where(b => b.VoucherID == voucherID).OrderBy(b => b.BookingID).ToList();
            }
            string text = "Storno Beleg " + original.VoucherNum + ": " + original.Text;
            _Voucher storno = new _Voucher
            {
                VoucherTypeID = original.VoucherTypeID,
                Text = text.Length > 100 ? text.Substring(0, 100) : text,
                CreatedDate = original.CreatedDate,
                TotalAmount = original.TotalAmount,
                TotalMWST = original.TotalMWST,
                AddressID = original.AddressID,
                AccountSollID = original.AccountSollID,
                AccountHabenID = original.AccountHabenID,
                VatCodeID = original.VatCodeID,
                VatCodeValueID = original.VatCodeValueID,
                IsBrutto = original.IsBrutto,
                IsWithMwst = original.IsWithMwst,
                IsClosed = true,
                IsStorno = true
            };
            int stornoID = CommonVouchersManagement.SaveVoucherData(storno);
            new RealBooker(new AccountSaldo()).BookRange(rows.Select(b => new _booking
            {
                VoucherID = stornoID,
                AccountID = b.AccountID,
                GegenkontoID = b.GegenkontoID,
                PositionInVoucher = b.PositionInVoucher,
                VoucherAmount = b.VoucherAmount,
                BookAmount = b.BookAmount,
                IsSoll = !b.IsSoll,
                IsStampAccount = b.IsStampAccount,
                ShownInVoucer = b.ShownInVoucer,
                VatCodeID = b.VatCodeID,
                VatCodeValueID = b.VatCodeValueID,
                OpenVoucherID = b.OpenVoucherID
            }));
            CommonVouchersManagement.Update(voucherID, v => v.IsStorniert = true);
            foreach (IGrouping<int, _booking> paid in rows.Where(b => b.OpenVoucherID != null && b.OpenVoucherID != voucherID).GroupBy(b => b.OpenVoucherID.Value))
            {
                _Voucher invoice = VouchersStorage.GetVoucherByID(paid.Key);
                if (invoice == null)
                    continue;
                decimal amount = paid.Where(b => b.AccountID == invoice.AccountSollID || b.AccountID == invoice.AccountHabenID).Sum(b => b.BookAmount);
                if (amount != 0)
                    CommonVouchersManagement.Update(invoice.VoucherID, v => { v.OpenAmount += amount; v.IsClosed = false; });
            }
            voucher = VouchersStorage.GetVoucherByID(voucherID);
            return VouchersStorage.GetVoucherByID(stornoID);
        }
    }

    /// <summary>
    /// Removes reversed vouchers and their reversals from the database for good.
    /// </summary>
    public static class DeleteVoucherManagement
    {
        /// <summary>
        /// Deletes each listed voucher (grid row to VoucherID) that is a reversal or reversed, with
        /// its bookings taken back out of the saldos; the others are taken off the list and
        /// returned.
        /// </summary>
        public static List<int> DeleteStornoVouchersFromDatabase(ref Dictionary<int, int> rowToVoucherID)
        {
            List<int> problems = new List<int>();
            foreach (KeyValuePair<int, int> entry in rowToVoucherID.ToList())
            {
                _Voucher voucher = VouchersStorage.GetVoucherByID(entry.Value);
                if (voucher == null || !(voucher.IsStorno || voucher.IsStorniert))
                {
                    problems.Add(voucher == null ? entry.Value : voucher.VoucherNum);
                    rowToVoucherID.Remove(entry.Key);
                    continue;
                }
                CommonVouchersManagement.DeleteVoucherByID(entry.Value);
            }
            return problems;
        }
    }
}
