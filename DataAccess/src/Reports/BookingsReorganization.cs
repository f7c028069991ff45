using System;
using System.Collections.Generic;

namespace DataAccess
{
    /// <summary>
    /// Account saldos recomputed from the bookings of the active year, for reports that do not
    /// cover the whole year: the state at the end of a day (opening vouchers and bookings up to it),
    /// or the movement between two days (opening vouchers left out).
    /// </summary>
    public class BookingsReorganization
    {
        private readonly ReportData data = ReportData.Load();
        private readonly Func<ReportData.Line, bool> counts;

        public BookingsReorganization(DateTime dateTo)
        {
            counts = l => l.Voucher.IsInitial || l.Voucher.CreatedDate <= dateTo;
        }

        public BookingsReorganization(DateTime dateFrom, DateTime dateTo)
        {
            counts = l => !l.Voucher.IsInitial && l.Voucher.CreatedDate >= dateFrom && l.Voucher.CreatedDate <= dateTo;
        }

        public List<ClientAccount> GetAktivaAccounts()
        {
            return data.Rows(ReportData.IsAktiva, a => data.Saldo(a, counts), true);
        }

        public List<ClientAccount> GetPassivaAccounts()
        {
            return data.Rows(ReportData.IsPassiva, a => data.Saldo(a, counts), true);
        }

        public List<ClientAccount> GetLossAccounts()
        {
            return data.Rows(ReportData.IsLoss, a => data.Saldo(a, counts), true);
        }

        public List<ClientAccount> GetProfitAccounts()
        {
            return data.Rows(ReportData.IsProfit, a => data.Saldo(a, counts), true);
        }
    }
}
