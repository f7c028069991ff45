using System;
using System.Collections.Generic;
using System.Linq;
using DataAccess.Buchhaltung.Buchen.Helpers;

namespace DataAccess.Buchhaltung.MWST
{
    /// <summary>
    /// A booked line of a VAT code: the turnover line (the net amount on the voucher line's
    /// account) or the tax line (the VAT on the code's account). Amount is signed: positive on the
    /// side the code's VAT account takes (Haben for owed VAT, accounts 2..., Soll for input VAT),
    /// so a storno or a credit note counts back.
    /// </summary>
    internal class MwstBookingLine
    {
        public _voucher Voucher { get; set; }

        public _booking Booking { get; set; }

        public _account Account { get; set; }

        public _vatCode Code { get; set; }

        public float Percent { get; set; }

        public decimal Amount { get; set; }

        public bool IsTax
        {
            get { return !Booking.ShownInVoucer; }
        }
    }

    /// <summary>
    /// Reads the lines behind a VAT figure: lines of the listed VAT code numbers, of vouchers that
    /// are neither templates nor opening values. period n: the vouchers settled in VAT period n of
    /// the active year; 0: the unsettled vouchers of the days; null: every voucher of the days.
    /// codeValue keeps only the lines at that rate. The tax still waiting on the transitory
    /// account of the received method (22001, 11709) is not due yet and is left out.
    /// </summary>
    internal static class MwstBookingLines
    {
        internal static List<MwstBookingLine> Load(AlviroDataContext dc, List<int> codes, DateTime dateFrom, DateTime dateTo, int? period, float? codeValue)
        {
            Dictionary<int, _vatCode> vatCodes = dc._vatCodes.ToList().Where(c => codes.Contains(c.Code)).ToDictionary(c => c.VatCodeID);
            if (vatCodes.Count == 0)
                return new List<MwstBookingLine>();
            Dictionary<int, float> percents = dc._vatCodeValues.ToList().ToDictionary(v => v.VatCodeValueID, v => v.VatPercent);
            Dictionary<int, _account> accounts = dc._accounts.ToList().ToDictionary(a => a.AccountID);
            int yearID = period > 0 ? YearsSrv.GetAktiveYear().YearID : 0;

            var rows = (from b in dc._bookings
                        join v in dc._vouchers on b.VoucherID equals v.VoucherID
                        where b.VatCodeID != null && !b.IsStampAccount && !v.IsTemplate && !v.IsInitial
                        select new { b, v }).ToList();

            List<MwstBookingLine> lines = new List<MwstBookingLine>();
            foreach (var row in rows)
            {
                _vatCode code;
                if (!vatCodes.TryGetValue(row.b.VatCodeID.Value, out code))
                    continue;
                if (period > 0 ? row.v.YearID != yearID || row.v.ClosedMWSTPeriod != period
                               : row.v.CreatedDate < dateFrom || row.v.CreatedDate > dateTo || (period == 0 && row.v.ClosedMWSTPeriod != 0))
                    continue;
                float percent;
                if (row.b.VatCodeValueID == null || !percents.TryGetValue(row.b.VatCodeValueID.Value, out percent))
                    percent = 0;
                if (codeValue != null && Math.Abs(percent - codeValue.Value) > 0.001)
                    continue;
                _account account;
                accounts.TryGetValue(row.b.AccountID, out account);
                string accountNum = account == null ? String.Empty : account.AccountNum.ToString();
                if (!row.b.ShownInVoucer && (accountNum == VatCode2AccountMap.OpenOutputVatAccount || accountNum == VatCode2AccountMap.OpenInputVatAccount))
                    continue;
                _account codeAccount;
                bool isHabenCode = accounts.TryGetValue(code.AccountID, out codeAccount) && codeAccount.AccountNum.ToString().StartsWith("2");
                lines.Add(new MwstBookingLine
                {
                    Voucher = row.v,
                    Booking = row.b,
                    Account = account,
                    Code = code,
                    Percent = percent,
                    Amount = row.b.IsSoll == isHabenCode ? -row.b.BookAmount : row.b.BookAmount
                });
            }
            return lines;
        }

        /// <summary>
        /// The sum of the tax lines (isTax) or of the turnover lines; the vouchers met go into
        /// vouchersIDs when it is given.
        /// </summary>
        internal static decimal Total(List<MwstBookingLine> lines, bool isTax, List<int> vouchersIDs)
        {
            List<MwstBookingLine> met = lines.Where(l => l.IsTax == isTax).ToList();
            if (vouchersIDs != null)
                vouchersIDs.AddRange(met.Select(l => l.Voucher.VoucherID).Distinct().Where(id => !vouchersIDs.Contains(id)));
            return met.Sum(l => l.Amount);
        }

        /// <summary>
        /// Adds a control list line per tax line (isTax) or per turnover line of the figure. A
        /// gross turnover line holds its tax too: the tax lines of the same voucher and code booked
        /// against the line's account.
        /// </summary>
        internal static void AddItems(List<MwstBookingLine> lines, bool isTax, bool isBrutto, int ziffer, List<MWSTCodeBookingItem> list)
        {
            foreach (MwstBookingLine line in lines.Where(l => l.IsTax == isTax))
            {
                decimal amount = line.Amount;
                if (!isTax && isBrutto)
                    amount += lines.Where(t => t.IsTax && t.Voucher.VoucherID == line.Voucher.VoucherID && t.Code.VatCodeID == line.Code.VatCodeID
                                               && t.Booking.GegenkontoID == line.Booking.AccountID && t.Booking.PositionInVoucher == line.Booking.PositionInVoucher)
                                   .Sum(t => t.Amount);
                list.Add(new MWSTCodeBookingItem
                {
                    Ziffer = ziffer,
                    Art = isTax ? "Steuer" : "Umsatz",
                    VoucherID = line.Voucher.VoucherID,
                    VoucherNum = line.Voucher.VoucherNum,
                    CreatedDate = line.Voucher.CreatedDate,
                    Text = line.Voucher.Text,
                    AccountNum = line.Account == null ? 0 : line.Account.AccountNum,
                    AccountName = line.Account == null ? String.Empty : line.Account.AccountName,
                    Code = line.Code.Code,
                    CodeName = line.Code.CodeName,
                    VatPercent = line.Percent,
                    Amount = amount
                });
            }
        }
    }
}
