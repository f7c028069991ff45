/*
 * Internal contract for a voucher form: it shows and unloads vouchers through StateVoucherDelegate
 * callbacks, books, saves, prints and restamps them, and moves between IVoucherItem records by
 * next, previous, new, find-by-number and delete-current.
 */
using Alviro.Buchhaltung.Interfaces;
using Alviro.Buchhaltung.Vouchers;


namespace Alviro.Interfaces
{
    interface IVoucherForm
    {
        void ShowVoucher(StateVoucherDelegate loadVoucherDelegate);
        bool CanBeBooked
        {
            get;
        }
        void PrintVoucher();
        void UnloadVoucher(StateVoucherDelegate unloadVoucherDelegate);
        bool BookVoucher();
        void ChangeStamp(string accountNumber);
        bool SaveVoucher();
        string GetCurrentVoucherTypeName();
        IVoucherItem GetVoucherToView();
        IVoucherItem GetNextVoucher();
        IVoucherItem GetPrevVoucher();
        IVoucherItem NewVoucher();
        IVoucherItem FindVoucher(string voucherNumber);
        IVoucherItem DeleteCurrentVoucher();
    }
}
