/*
 * Mirrors KontrollisteNormalManager overload for overload, but every method takes the caller's
 * AlviroDataContext instead of opening one. Fill neither creates nor disposes that context. A form
 * can therefore create one context with SaldosatzZifferCodesSummaries.CreateDataContext, pass it
 * to the figure sums and to these list calls in turn, and end it itself. Items are appended to the
 * list in call order.
 */
using System;
using System.Collections.Generic;

namespace DataAccess.Buchhaltung.MWST
{
    /// <summary>
    /// The control list of the flat-rate method on the form's data context, as
    /// KontrollisteNormalManager.
    /// </summary>
    public static class KontrollisteSaldosatzManager
    {
        /// <summary>
        /// A period above 0 ties the lines to the active year's vouchers settled in that VAT period
        /// and leaves dateFrom and dateTo unused.
        /// </summary>
        public static void GetKontrollisteMWSTBookings(List<int> codes, DateTime dateFrom, DateTime dateTo, ref List<MWSTCodeBookingItem> list, bool isBrutto, int period, int ziffer, AlviroDataContext db)
        {
            Fill(db, codes, dateFrom, dateTo, period, null, true, isBrutto, ziffer, list);
        }

        public static void GetKontrollisteMWSTBookings(List<int> codes, DateTime dateFrom, DateTime dateTo, ref List<MWSTCodeBookingItem> list, bool isBrutto, int ziffer, AlviroDataContext db)
        {
            Fill(db, codes, dateFrom, dateTo, null, null, true, isBrutto, ziffer, list);
        }

        public static void GetKontrollisteMWSTBookingsByCodeValue(List<int> codes, DateTime dateFrom, DateTime dateTo, float codeValue, ref List<MWSTCodeBookingItem> list, bool isBrutto, int period, int ziffer, AlviroDataContext db)
        {
            Fill(db, codes, dateFrom, dateTo, period, codeValue, true, isBrutto, ziffer, list);
        }

        public static void GetKontrollisteMWSTBookingsByCodeValue(List<int> codes, DateTime dateFrom, DateTime dateTo, float codeValue, ref List<MWSTCodeBookingItem> list, bool isBrutto, int ziffer, AlviroDataContext db)
        {
            Fill(db, codes, dateFrom, dateTo, null, codeValue, true, isBrutto, ziffer, list);
        }

        /// <summary>
        /// Turnover items are net unless isBrutto adds the paired tax lines, meaning those with the
        /// same voucher, code, position and counter account.
        /// </summary>
        public static void GetKontrollisteTurnoverBookings(List<int> codes, DateTime dateFrom, DateTime dateTo, ref List<MWSTCodeBookingItem> list, bool isBrutto, int period, int ziffer, AlviroDataContext db)
        {
            Fill(db, codes, dateFrom, dateTo, period, null, false, isBrutto, ziffer, list);
        }

        public static void GetKontrollisteTurnoverBookings(List<int> codes, DateTime dateFrom, DateTime dateTo, ref List<MWSTCodeBookingItem> list, bool isBrutto, int ziffer, AlviroDataContext db)
        {
            Fill(db, codes, dateFrom, dateTo, null, null, false, isBrutto, ziffer, list);
        }

        /// <summary>
        /// codeValue narrows the lines to one rate, compared with a tolerance of 0.001.
        /// </summary>
        public static void GetKontrollisteTurnoverBookingsByCodeValue(List<int> codes, DateTime dateFrom, DateTime dateTo, float codeValue, ref List<MWSTCodeBookingItem> list, bool isBrutto, int period, int ziffer, AlviroDataContext db)
        {
            Fill(db, codes, dateFrom, dateTo, period, codeValue, false, isBrutto, ziffer, list);
        }

        public static void GetKontrollisteTurnoverBookingsByCodeValue(List<int> codes, DateTime dateFrom, DateTime dateTo, float codeValue, ref List<MWSTCodeBookingItem> list, bool isBrutto, int ziffer, AlviroDataContext db)
        {
            Fill(db, codes, dateFrom, dateTo, null, codeValue, false, isBrutto, ziffer, list);
        }

        private static void Fill(AlviroDataContext db, List<int> codes, DateTime dateFrom, DateTime dateTo, int? period, float? codeValue, bool isTax, bool isBrutto, int ziffer, List<MWSTCodeBookingItem> list)
        {
            // Each call reads the VAT codes, rates, accounts and bookings through db again. When
            // none of the codes names a VAT code, Load returns an empty list and nothing is
            // appended.
            MwstBookingLines.AddItems(MwstBookingLines.Load(db, codes, dateFrom, dateTo, period, codeValue), isTax, isBrutto, ziffer, list);
        }
    }
}
