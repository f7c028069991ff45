using System;
using System.Linq;

namespace DataAccess.Buchhaltung.Buchen
{
    /// <summary>
    /// Reads the booked vouchers of the active year (templates left out) with their Soll and Haben
    /// accounts and their VAT code; null where there is none.
    /// </summary>
    public static partial class VouchersStorage
    {
        public static _Voucher GetVoucherByID(int voucherID)
        {
            using (AlviroDataContext dc = FinanzData.Context())
            {
                return Complete(_Voucher.From(dc._vouchers.FirstOrDefault(v => v.VoucherID == voucherID)));
            }
        }

        public static _Voucher GetVoucherByNumber(string voucherNumber)
        {
            int num;
            // F3 looks a payment up as "stamp number", e.g. "1020 07" (BaseVoucherForm.GetVoucherToView).
            if (!Int32.TryParse((voucherNumber ?? String.Empty).Trim().Split(' ').Last().TrimEnd('W'), out num))
                return null;
            return Find(q => q.Where(v => v.VoucherNum == num));
        }

        public static _Voucher GetNextVoucherByNumber(int voucherNum)
        {
            return Find(q => q.Where(v => v.VoucherNum > voucherNum).OrderBy(v => v.VoucherNum));
        }

        public static _Voucher GetPrevVoucherByNumber(int voucherNum)
        {
            // A new voucher (number 0) goes back to the last booked one.
            return Find(q => q.Where(v => (voucherNum <= 0 || v.VoucherNum < voucherNum) && v.VoucherNum > 0).OrderByDescending(v => v.VoucherNum));
        }

        /// <summary>
        /// The number after the highest of the active year; number 1 is kept for the opening
        /// balances, so the first voucher gets 2.
        /// </summary>
        public static int GetNextFreeVoucherNumber()
        {
            int yearID = YearsSrv.GetAktiveYear().YearID;
            using (AlviroDataContext dc = FinanzData.Context())
            {
                int max = dc._vouchers.Where(v => v.YearID == yearID && !v.IsTemplate).Select(v => (int?)v.VoucherNum).Max() ?? 0;
                return Math.Max(max, 1) + 1;
            }
        }

        private static _Voucher Find(Func<IQueryable<_voucher>, IQueryable<_voucher>> query)
        {
            int yearID = YearsSrv.GetAktiveYear().YearID;
            using (AlviroDataContext dc = FinanzData.Context())
            {
                return Complete(_Voucher.From(query(dc._vouchers.Where(v => v.YearID == yearID && !v.IsTemplate)).FirstOrDefault()));
            }
        }

        /// <summary>
        /// Loads the voucher's accounts and VAT code beside its columns (a voucher without a code,
        /// e.g. a payment, gets the empty code: VatCodeID 0, no rate).
        /// </summary>
        internal static _Voucher Complete(_Voucher voucher)
        {
            if (voucher == null)
                return null;
            voucher.SollAccount = KontoplanSrv.GetAccountByID(voucher.AccountSollID);
            voucher.HabenAccount = KontoplanSrv.GetAccountByID(voucher.AccountHabenID);
            voucher.MWSTCode = MwstCodesSrv.GetAktiveMWSTCode(voucher.VatCodeID ?? 0, voucher.VatCodeValueID ?? -1);
            return voucher;
        }
    }

    /// <summary>
    /// Stores a new voucher (the booking strategies' entry to CommonVouchersManagement).
    /// </summary>
    public static class VoucherStoringManager
    {
        public static int SaveVoucherData(_Voucher voucher)
        {
            return CommonVouchersManagement.SaveVoucherData(voucher);
        }
    }
}
