/*
 * Books opening-balance vouchers. For each item it copies the item's data onto its voucher, swaps
 * in the active VAT code and decides from the company's VAT type how VAT is handled. It then lets
 * a BookingManager build the bookings, saves the voucher and saves the bookings under the number
 * the save returned. BookKreditkarte follows the same path, but puts a given account on the stamp
 * side, picks the voucher type from a flag and leaves TotalAmount as the item set it.
 */
namespace Alviro.Buchhaltung
{
    using System.Collections.Generic;
    using DataAccess;
    using DataAccess.Buchhaltung.Buchen;

    class AnfangswerteBook
    {
        #region Methods
        /// <summary>
        /// Order per item matters: SetVoucherData must run before GetVoucherInfo, or the voucher
        /// would not carry the item's amounts, codes and accounts.
        /// </summary>
        public static void Book(List<InitialVoucherItem> _vouchersList)
        {
            foreach (InitialVoucherItem item in _vouchersList)
            {
                item.SetVoucherData();

                _Voucher nVoucher = item.GetVoucherInfo();
                nVoucher.VoucherNum = item.VoucherNum;
                // The code IDs are cast to int. The code returned replaces the voucher's own, and
                // its VatCodeValueID is copied back below.
                _viewVatCode currentmMwstCode = MwstCodesSrv.GetAktiveMWSTCode((int)nVoucher.VatCodeID, (int)nVoucher.VatCodeValueID);
                nVoucher.MWSTCode = currentmMwstCode;
                nVoucher.VatCodeValueID = nVoucher.MWSTCode.VatCodeValueID;
                BookingManager manager = new BookingManager(nVoucher, currentmMwstCode);
                // A VatCodeID of 0 means no VAT code, so the voucher is booked without VAT.
                if(nVoucher.MWSTCode.VatCodeID != 0)
                {
                    // Gross total is rebuilt from the item's parts, e.g. BookAmount 100.00 plus
                    // TotalMWST 7.70 gives 107.70.
                    nVoucher.TotalAmount = item.BookAmount + item.TotalMWST;
                    // Under Saldosteuer no separate VAT is booked; the amount is treated as gross.
                    if (global.CurrentCompany.CompanyMWSTType == Common.Enums.COMPANY_MWSTTYPE.Saldosteuer)
                    {
                        nVoucher.IsWithMwst = false;
                        nVoucher.IsBrutto = true;
                    }

                    else
                    {
                        nVoucher.IsWithMwst = true;
                        // The VAT account comes from the code that the initial account's VAT code
                        // refers to, not from that code itself.
                        nVoucher.MWSTCode.AccountID = AnfangswerteBook.GetReferingAccountID(item);
                    }
                }
                else
                    nVoucher.IsWithMwst = false;

                // OpenAmount is copied after the booking details are set, so it holds whatever
                // TotalAmount is at this point.
                manager.SetInitialBookingsDetails();
                nVoucher.OpenAmount = nVoucher.TotalAmount;
                
                // The voucher is saved first because its returned number is needed to store the
                // bookings.
                int voucherNumber = CommonVouchersManagement.SaveVoucherData(nVoucher);
                manager.SaveInitialBookings(voucherNumber);
            }
        }

        public static void BookKreditkarte(List<InitialVoucherItem> _vouchersList, int kontraAccountID, bool isKunde)
        {
            foreach (InitialVoucherItem item in _vouchersList)
            {
                item.SetVoucherData();
                // Runs after SetVoucherData and replaces the stamp account set in the constructor
                // with the given account.
                item.SetStampKreditkarten(kontraAccountID);
                _Voucher nVoucher = item.GetVoucherInfo();
                nVoucher.VoucherNum = item.VoucherNum;
                // Overrides the voucher type that SetVoucherData chose from IsKunden.
                if (isKunde)
                {
                    nVoucher.VoucherTypeID = 29;
                }
                else
                {
                    nVoucher.VoucherTypeID = 30;
                }
                _viewVatCode currentmMwstCode = MwstCodesSrv.GetAktiveMWSTCode((int)nVoucher.VatCodeID, (int)nVoucher.VatCodeValueID);
                nVoucher.MWSTCode = currentmMwstCode;
                nVoucher.VatCodeValueID = nVoucher.MWSTCode.VatCodeValueID;
                BookingManager manager = new BookingManager(nVoucher, currentmMwstCode);
                if (nVoucher.MWSTCode.VatCodeID != 0)
                {
                    if (global.CurrentCompany.CompanyMWSTType == Common.Enums.COMPANY_MWSTTYPE.Saldosteuer)
                    {
                        nVoucher.IsWithMwst = false;
                        nVoucher.IsBrutto = true;
                    }

                    else
                    {
                        nVoucher.IsWithMwst = true;
                        nVoucher.MWSTCode.AccountID = AnfangswerteBook.GetMWSTAccountID(item);
                    }
                }
                else
                    nVoucher.IsWithMwst = false;

                manager.SetInitialBookingsDetails();
                nVoucher.OpenAmount = nVoucher.TotalAmount;
                
                int voucherNumber = CommonVouchersManagement.SaveVoucherData(nVoucher);
                manager.SaveInitialBookings(voucherNumber);
            }
        }
        #endregion

        /// <summary>
        /// Walks account, then the account's VAT code, then that code's ReferringCodeID, and
        /// returns the referred code's AccountID.
        /// </summary>
        public static int GetReferingAccountID(InitialVoucherItem item)
        {
            int accountID = 0;
            _account acc = KontoplanSrv.GetAccountByID(item.InitialAccountID);
            _vatCode mwstCode = MwstCodesSrv.GetMWSTCode((int)acc.MWSTCodeID);
            int referingMwstID = (int)mwstCode.ReferringCodeID;
            accountID = MwstCodesSrv.GetMWSTCodeByID(referingMwstID).AccountID;
            return accountID;
        }
        /// <summary>
        /// Same lookup chain, but it stays on the account's own VAT code and returns that code's
        /// AccountID.
        /// </summary>
        public static int GetMWSTAccountID(InitialVoucherItem item)
        {
            int accountID = 0;
            _account acc = KontoplanSrv.GetAccountByID(item.InitialAccountID);
            _vatCode mwstCode = MwstCodesSrv.GetMWSTCode((int)acc.MWSTCodeID);
            int mwstId = mwstCode.VatCodeID;
            accountID = MwstCodesSrv.GetMWSTCodeByID(mwstId).AccountID;
            return accountID;
        }
    }
}
