using System.Collections.Generic;
using System.Linq;
using DataAccess.Buchhaltung.Buchen.Helpers;

namespace DataAccess.Buchhaltung.Buchen.Bookers
{
    /// <summary>
    /// Stores the booking rows and adds them to the saldos of their accounts.
    /// </summary>
    public class RealBooker : IBooker
    {
        private readonly AccountSaldo accountSaldo;

        public RealBooker(AccountSaldo accountSaldo)
        {
            this.accountSaldo = accountSaldo;
        }

        public void Book(_booking booking)
        {
            BookRange(new[] { booking });
        }

        public void BookRange(IEnumerable<_booking> bookings)
        {
            List<_booking> rows = bookings.ToList();
            if (rows.Count == 0)
                return;
            using (AlviroDataContext dc = FinanzData.Context())
            {
                dc._bookings.InsertAllOnSubmit(rows);
                dc.SubmitChanges();
            }
            foreach (_booking row in rows)
                accountSaldo.Change(row, false);
        }
    }

    /// <summary>
    /// Books the rows of an invoice on account (an open voucher); they count in the saldos like any
    /// other booking.
    /// </summary>
    public class AufRechnungBooker : RealBooker
    {
        public AufRechnungBooker(AccountSaldo accountSaldo)
            : base(accountSaldo)
        {
        }
    }

    /// <summary>
    /// Stores the rows of a template, which books nothing: no saldo changes.
    /// </summary>
    public class TemplateBooker : IBooker
    {
        public void Book(_booking booking)
        {
            BookRange(new[] { booking });
        }

        public void BookRange(IEnumerable<_booking> bookings)
        {
            using (AlviroDataContext dc = FinanzData.Context())
            {
                dc._bookings.InsertAllOnSubmit(bookings.ToList());
                dc.SubmitChanges();
            }
        }
    }
}
