/*
 * Stores an outgoing payment voucher that settles open vouchers, by overriding the hooks of the
 * base open-voucher strategy. For each booking, MakeBookings reduces the referenced open voucher's
 * amount, lets it close when paid, and posts the lines under the new voucher. The voucher header
 * puts the book account on Soll and the stamp account on Haben, the reverse of the
 * incoming-payment strategies. The stamp line carries -1 VAT IDs.
 */
using System.Collections.Generic;
using DataAccess.Buchhaltung.Buchen.Helpers;
using DataAccess.Buchhaltung.Buchen.Bookings;
using DataAccess;
using DataAccess.Buchhaltung.Buchen;
using Alviro.Common.Enums;


namespace Alviro.Buchhaltung.Vouchers.VoucherStoringStrategy
{
    class BookPartialWirZahlenVoucherStoringStrategy : BaseOpenVoucherStoringStrategy, IVoucherStoringStrategy
    {
        public BookPartialWirZahlenVoucherStoringStrategy()
        {
           
        }

        protected override void MakeBookings(int voucherID, _account stampAccount, bool isStampAccountOnSoll, IEnumerable<IBooking> bookingsList)
        {
            var openVoucherManagement = new OpenVoucherManagement();
            IVatCode2AccountMap map = new VatCode2AccountMap();
            // The explicit IOpenBooking cast in foreach throws InvalidCastException for list items
            // that lack that interface.
            foreach (IOpenBooking booking in bookingsList)
            {
                // Each open voucher is updated before CloseIfPaid is asked about it, so the close
                // check uses the reduced amount.
                openVoucherManagement.UpdateOpenAmountInVoucher(booking.VoucherID, booking.BookAmount);
                openVoucherManagement.CloseIfPaid(booking.VoucherID);
                // booking.Book receives the new voucher's ID, tying the posted lines to this
                // payment rather than to the open voucher.
                booker.BookRange(booking.Book(voucherID, stampAccount.AccountID, map));
            }
        }

        protected override _Voucher ConstructVoucherData(_Voucher _voucher, bool isTemplate, _account stampAccount, 
            _account bookAccount, int? vatcodevalueid, decimal totalAmount, bool isStampAccountOnSoll)
        {
            // Book account on Soll, stamp account on Haben, regardless of isStampAccountOnSoll.
            _voucher.AccountSollID = bookAccount.AccountID;
            _voucher.AccountHabenID = stampAccount.AccountID;
            _voucher.AccountSoll = bookAccount;
            _voucher.SollAccount = bookAccount;
            _voucher.HabenAccount = stampAccount;
            _voucher.IsFreeBooking = false;
            _voucher.IsInitial = false;
            _voucher.IsTemplate = false;
            _voucher.TotalAmount = _voucher.TotalAmount;
            _voucher.IsClosed = true;
            // An open amount of zero stays zero; otherwise the payment is subtracted, e.g. 500
            // open and 200 paid gives 300.
            _voucher.OpenAmount = _voucher.OpenAmount == 0.0M ? 0.0M : _voucher.OpenAmount - totalAmount;
            _voucher.VatCodeID = bookAccount.MWSTCodeID;
            _voucher.VatCodeValueID = vatcodevalueid;
            return _voucher;
        }

        protected override _booking ConstructStampBooking(_account stampAccount, _account bookAccount, int voucherID, 
            int openVoucherID, int vatCodeID, int vatCodeValueID, decimal totalAmount, bool isStampAccountOnSoll)
        {
            return new _booking
            {
                GegenkontoID = bookAccount.AccountID,
                ShownInVoucer = true,
                VoucherID = voucherID,
                VoucherAmount = totalAmount,
                BookAmount = totalAmount,
                AccountID = stampAccount.AccountID,
                PositionInVoucher = 1,
                IsSoll = isStampAccountOnSoll, 
                VatCodeID = -1,
                VatCodeValueID = -1,
                OpenVoucherID = openVoucherID,
                IsStampAccount = true
            };
        }
    }
}
