/*
 * Stores a template voucher. Store resolves the stamp account from its number and the book account
 * from the first booking, then saves the voucher built by the inherited ConstructVoucherData. It
 * then books the stamp line, and after that every passed booking, against the saved voucher ID.
 * The voucher must be saved first because its returned ID is written into each booking. All rows
 * are posted through a TemplateBooker assigned in the constructor.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using DataAccess;
using Alviro.Common;
using Alviro.Common.AccountingDataSetTableAdapters;
using DataAccess.Buchhaltung.Buchen;
using DataAccess.Buchhaltung.Buchen.Bookers;
using DataAccess.Buchhaltung.Buchen.Helpers;
using Alviro.Buchhaltung.Vouchers.ExtentionMethods;


namespace Alviro.Buchhaltung.Vouchers.VoucherStoringStrategy
{
    class BookTemplateVoucherStrategy : AbstractStoringStrategy, IVoucherStoringStrategy 
    {
        public BookTemplateVoucherStrategy()
            : base()
        {
            // Assigns the inherited booker field, so both BookStampAccount and MakeBookings post
            // through the template booker.
            booker = new TemplateBooker();
        }

        public override int Store(_Voucher voucher, string stampAccountNumber, decimal totalAmount, bool isStampAccountOnSoll, IEnumerable<IBooking> bookingsList)
        {
            Boolean isTemplate = true;
            
            var stampAccount = KontoplanSrv.GetAccountByNum(stampAccountNumber);
            // First() throws InvalidOperationException when bookingsList is empty, so at least one
            // booking is required. The first booking also supplies the VAT code and VAT value IDs
            // used below.
            var bookAccountNum = KontoplanSrv.GetAccountByID(bookingsList.First().AccountID);
            
            // Passed to the inherited ConstructVoucherData overload that takes this extra flag.
            bool dontBookStampAccount = true;
            var newVoucher = ConstructVoucherData(voucher, isTemplate,
                                                  stampAccount,
                                                  bookAccountNum,
                                                  bookingsList.First().VatCodeValueID,
                                                  totalAmount,
                                                  isStampAccountOnSoll, dontBookStampAccount);
            var voucherId = CommonVouchersManagement.SaveVoucherData(newVoucher);
            
            
            // This stamp booking overload takes no open voucher ID; the VAT IDs come from the
            // first booking.
            var stampBooking = ConstructStampBooking(stampAccount, bookAccountNum, voucherId, bookingsList.First().VatCodeID, bookingsList.First().VatCodeValueID, totalAmount, isStampAccountOnSoll); 
            BookStampAccount(stampBooking);
            MakeBookings(voucherId, stampAccount , isStampAccountOnSoll ,bookingsList);
            
            
            return voucherId;
            
        }

        public void BookStampAccount(_booking stampBooking)
        {
            booker.Book(stampBooking);
        }

        protected void  MakeBookings(int voucherID, _account stampAccount, bool isStampAccountOnSoll, IEnumerable<IBooking> bookingsList)
        {
            using (IVatCode2AccountMap mapper = new VatCode2AccountMap())
            {
                foreach (var b in bookingsList)
                {
                    // Each booking expands itself into rows via Book, using the shared VAT mapper,
                    // which is disposed once all are booked.
                    booker.BookRange(b.Book(voucherID, stampAccount.AccountID, mapper));
                }
            }
        }
    }
}
