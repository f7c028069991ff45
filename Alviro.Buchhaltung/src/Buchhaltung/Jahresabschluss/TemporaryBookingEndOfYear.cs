/*
 * Books the year's result as a temporary voucher so year-end figures include it, and removes it
 * again afterwards. Create computes profit as the profit-account total minus the loss-account
 * total, stores a voucher between accounts 9999 and 2990 with a credit booking on 2990, and
 * adjusts the balance of account 9999 by the same amount. Delete, or Dispose, deletes that voucher
 * by its stored ID and reverses the balance change, after which the instance does nothing further.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using Alviro.Buchhaltung.Vouchers.VoucherStoringStrategy;
using DataAccess;
using DataAccess.Buchhaltung.Buchen;

namespace Alviro.Buchhaltung.Buchhaltung.Jahresabschluss
{
    class TemporaryBookingEndOfYear:IDisposable
    {
        private CurrentYear activeYear;
        private bool isDisposed;
        /// <summary>
        /// Kept so Delete can reverse exactly the amount Create booked; negative when losses exceed
        /// profits.
        /// </summary>
        private decimal profit;
        /// <summary>
        /// ID returned by the voucher store; Delete removes the voucher through it.
        /// </summary>
        private int temporaryVoucherId;
        public TemporaryBookingEndOfYear(CurrentYear activeYear)
        {
            this.activeYear = activeYear;
        }
        internal void Create()
        {
            if (isDisposed)
                return;
            // Example: profit accounts 10000 and loss accounts 7000 give 3000.
            profit = KontoplanSrv.GetProfitAccountsTotalAmount() -  KontoplanSrv.GetLossAccountsTotalAmount();
            _account profitToAccount = KontoplanSrv.GetAccountByNum("2990");
            _account profitFromAccount = KontoplanSrv.GetAccountByNum("9999");
            Int32 voucherNr = 1;
            Int32 voucherID = 1;
            string voucherText = "Verbuchung Jahreserfolg";
            int yearID = activeYear.YearID;
            // Dated one second before YearTo so it stays before that bound; Convert.ToByte throws
            // if YearID is outside 0 to 255.
            _Voucher newVoucher = new _Voucher(voucherNr, voucherID, voucherText, Convert.ToByte(yearID), activeYear.YearTo.AddSeconds(-1), profitFromAccount, profitToAccount)
            {
                VoucherTypeID = -1,
                MWSTCode = null,
                VatCodeID = null,
                VatCodeValueID = null
            };
            List<IBooking> listBookings = new List<IBooking>
                                              {
                                                  new OhneSteuerBooking
                                                      {
                                                          // IsSoll false makes this a credit on 2990 for the
                                                          // full profit.
                                                          AccountID = profitToAccount.AccountID,
                                                          BookAmount = profit,
                                                          IsSoll = false,
                                                          IsStampAccount = false,
                                                          VoucherAmount = profit,
                                                          VatCodeID = -1,
                                                          VatCodeValueID = -1
                                                      }
                                              };
            BookVoucherStrategy bvs = new BookVoucherStrategy();
            
            
            temporaryVoucherId = bvs.Store(newVoucher, profitFromAccount.AccountNum.ToString(), profit, true, listBookings);
          
            // The 9999 balance is updated here as a debit, apart from the voucher store.
            UpdateSaldoOn9999Account(profit, true);
        }

        internal void Delete()
        {
            if (isDisposed)
                return;
            CommonVouchersManagement.DeleteVoucherByID(temporaryVoucherId);
            // Negating the amount with the same debit flag undoes the change Create made, for
            // example 3000 then -3000.
            UpdateSaldoOn9999Account(-profit,true);
            activeYear = null;
            isDisposed = true;
        }
        private void UpdateSaldoOn9999Account(decimal amount,bool isSoll)
        {
            using (AlviroDataContext _context = new AlviroDataContext(Alviro.Common.DbConnection.ConnectionPool.GetConnection("finanz")))
            {
                // Single throws unless exactly one account 9999 exists for the year; activeYear
                // must still be set, so this runs before Delete clears it.
                var vs = (from tbl in _context._accounts where tbl.AccountNum.Equals(9999) && tbl.YearID.Equals(activeYear.YearID) select tbl).Single<_account>();
                if (isSoll)
                {
                    vs.ActualSaldo = KontoplanSrv.CalculateIfOpposite(vs, amount,0);
                }
                else
                {
                    vs.ActualSaldo =  KontoplanSrv.CalculateIfOpposite(vs, 0,amount);
                }
                _context.SubmitChanges();
            }
        }
        #region IDisposable Members

        public void Dispose()
        {
            // Delete already sets the flag, so disposing after Delete does nothing.
            if (!isDisposed)
            {
                Delete();
                activeYear = null;
                isDisposed = true;
            }
        }

        #endregion
    }
}
