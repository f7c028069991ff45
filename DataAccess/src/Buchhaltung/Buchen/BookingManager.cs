using System.Collections.Generic;
using DataAccess.Buchhaltung.Buchen.Bookers;
using DataAccess.Buchhaltung.Buchen.Helpers;

namespace DataAccess.Buchhaltung.Buchen
{
    /// <summary>
    /// The bookings of an opening item (a customer's or supplier's invoice open at the start of the
    /// year): the debtor or creditor account (the stamp) over the total, the opening counter
    /// account (2990) over the net amount and, with VAT, the VAT on the VAT code's account.
    /// </summary>
    public class BookingManager
    {
        private readonly _Voucher voucher;
        private readonly _viewVatCode vatCode;
        private readonly List<_booking> bookings = new List<_booking>();

        public BookingManager(_Voucher voucher, _viewVatCode vatCode)
        {
            this.voucher = voucher;
            this.vatCode = vatCode;
        }

        /// <summary>
        /// Builds the rows from the voucher as it is now. A supplier's item (IsSollMWST) has its
        /// stamp on Haben, a customer's on Soll.
        /// </summary>
        public void SetInitialBookingsDetails()
        {
            bool isStampOnSoll = !voucher.IsSollMWST;
            int stampAccountID = isStampOnSoll ? voucher.AccountSollID : voucher.AccountHabenID;
            int counterAccountID = isStampOnSoll ? voucher.AccountHabenID : voucher.AccountSollID;
            decimal vat = voucher.IsWithMwst && vatCode != null && vatCode.VatCodeID != 0 ? voucher.TotalMWST : 0;
            int? vatCodeID = vat != 0 ? vatCode.VatCodeID : (int?)null;
            int? vatCodeValueID = vat != 0 ? vatCode.VatCodeValueID : (int?)null;
            bookings.Clear();
            bookings.Add(new _booking
            {
                AccountID = stampAccountID, GegenkontoID = counterAccountID, PositionInVoucher = 1, IsSoll = isStampOnSoll,
                VoucherAmount = voucher.TotalAmount, BookAmount = voucher.TotalAmount, IsStampAccount = true, ShownInVoucer = true
            });
            bookings.Add(new _booking
            {
                AccountID = counterAccountID, GegenkontoID = stampAccountID, PositionInVoucher = 1, IsSoll = !isStampOnSoll,
                VoucherAmount = voucher.TotalAmount, BookAmount = voucher.TotalAmount - vat, ShownInVoucer = true,
                VatCodeID = vatCodeID, VatCodeValueID = vatCodeValueID
            });
            if (vat != 0)
                bookings.Add(new _booking
                {
                    AccountID = vatCode.AccountID, GegenkontoID = stampAccountID, PositionInVoucher = 1, IsSoll = !isStampOnSoll,
                    VoucherAmount = vat, BookAmount = vat, VatCodeID = vatCodeID, VatCodeValueID = vatCodeValueID
                });
        }

        public void SaveInitialBookings(int voucherID)
        {
            foreach (_booking booking in bookings)
                booking.VoucherID = voucherID;
            new RealBooker(new AccountSaldo()).BookRange(bookings);
        }
    }
}
