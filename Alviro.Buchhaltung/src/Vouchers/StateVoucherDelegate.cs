/*
 * Void callback type receiving one IVoucherItem, taken by IVoucherForm.ShowVoucher and
 * UnloadVoucher.
 */
using Alviro.Buchhaltung.Interfaces;

namespace Alviro.Buchhaltung.Vouchers
{
    public delegate void StateVoucherDelegate(IVoucherItem item);
}
