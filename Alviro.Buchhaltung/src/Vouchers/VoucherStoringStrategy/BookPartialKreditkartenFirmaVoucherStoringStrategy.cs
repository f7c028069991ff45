/*
 * Provides the voucher-storing steps for a partial company credit card payment against open
 * vouchers, overriding hooks of BaseOpenVoucherStoringStrategy. MakeBookings puts each open
 * booking on the side opposite the stamp account. It also reduces the open voucher that booking
 * refers to and may close it. ConstructVoucherData fills the new voucher with the book account as
 * Soll and the stamp account as Haben. ConstructStampBooking builds the stamp account line without
 * VAT. All rows are posted through the inherited booker field.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using Alviro.Buchhaltung.ExtendedDataAccessLayer;
using Alviro.Common;
using DataAccess;
using DataAccess.Buchhaltung.Buchen;
using DataAccess.Buchhaltung.Buchen.Bookers;
using DataAccess.Buchhaltung.Buchen.Bookings;
using DataAccess.Buchhaltung.Buchen.Helpers;


namespace Alviro.Buchhaltung.Vouchers.VoucherStoringStrategy
{
    class BookPartialKreditkartenFirmaVoucherStoringStrategy : BaseOpenVoucherStoringStrategy, IVoucherStoringStrategy
    {
        public BookPartialKreditkartenFirmaVoucherStoringStrategy()
            : base()
        {
        }

        protected override void MakeBookings(int voucherID, _account stampAccount, bool isStampAccountOnSoll, IEnumerable<IBooking> bookingsList)
        {
            var openVoucherMgr = new OpenVoucherManagement();
            // The VAT mapper is shared by every open booking's Book call and disposed once the
            // loop ends.
            using (IVatCode2AccountMap mapper = new VatCode2AccountMap()) 
            {
                foreach (IOpenBooking openBooking in bookingsList)
                {
                    // Open bookings go on the side opposite the stamp line from
                    // ConstructStampBooking, which uses isStampAccountOnSoll directly, so they
                    // counter it.
                    openBooking.IsSoll = !isStampAccountOnSoll;
                    openVoucherMgr.UpdateOpenAmountInVoucher(openBooking.VoucherID, openBooking.BookAmount);
                    // Runs after the open amount is updated, so CloseIfPaid checks the voucher
                    // with this payment already applied.
                    openVoucherMgr.CloseIfPaid(openBooking.VoucherID);
                    // Book expands the open booking into rows against the stamp account for the
                    // new voucher ID, and the booker posts them as one range.
                    booker.BookRange(openBooking.Book(voucherID, stampAccount.AccountID, mapper));
                }
            }
        }


        protected override _Voucher ConstructVoucherData(_Voucher _voucher, bool isTemplate, _account stampAccount, _account bookAccount, int? vatcodevalueid, decimal totalAmount, bool isStampAccountOnSoll)
        {
            var newVoucher = _voucher;
            newVoucher.AccountSollID = bookAccount.AccountID;
            newVoucher.AccountHabenID = stampAccount.AccountID;
            newVoucher.AccountSoll = bookAccount;
            newVoucher.SollAccount = bookAccount;
            newVoucher.HabenAccount = stampAccount;
            newVoucher.IsFreeBooking = false;
            newVoucher.IsInitial = false;
            newVoucher.IsTemplate = false;
            newVoucher.TotalAmount = _voucher.TotalAmount;
            // The new voucher is stored as closed, while its open amount below is still reduced
            // rather than set to zero.
            newVoucher.IsClosed = true;
            // Subtracts this payment from the open amount, e.g. 500 open and a totalAmount of 200
            // leave 300.
            newVoucher.OpenAmount = newVoucher.OpenAmount - totalAmount;
            newVoucher.VatCodeID = bookAccount.MWSTCodeID;
            newVoucher.VatCodeValueID = vatcodevalueid;

            return newVoucher;
        }

        /// <summary>
        /// The vatCodeID and vatCodeValueID arguments are not used. The stamp line carries no VAT
        /// and sits on the side given by isStampAccountOnSoll.
        /// </summary>
        protected override DataAccess._booking ConstructStampBooking(DataAccess._account stampAccount, DataAccess._account bookAccount, int voucherID, int openVoucherID, int vatCodeID, int vatCodeValueID, decimal totalAmount, bool isStampAccountOnSoll)
        {
            var result = new _booking
            {
                GegenkontoID = bookAccount.AccountID,
                ShownInVoucer = true,
                VoucherID = voucherID,
                VoucherAmount = totalAmount,
                BookAmount = totalAmount,
                AccountID = stampAccount.AccountID,
                PositionInVoucher = 1,
                IsSoll = isStampAccountOnSoll,
                _vatCode = null,
                _vatCodeValue = null,
                OpenVoucherID = openVoucherID,
                IsStampAccount = true
            };
            return result;
        }
    }
}
