using System.Linq;
using Alviro.Common.Enums;
using Alviro.Common.Interfaces;
using DataAccess;
using DataAccess.Buchhaltung.Buchen;
using DataAccess.Buchhaltung.Buchen.Helpers;

namespace Alviro.Buchhaltung.Vouchers.VoucherItems
{
    /// <summary>
    /// Clears tax accounts by booking the current balance of each loaded account.
    /// </summary>
    class NewSteuerkontenAusbuchen : BaseChangableVoucherItem
    {

        public NewSteuerkontenAusbuchen(IVoucherTypeSchema _voucherTypeSchema)
        {
            voucher = new _Voucher { VoucherTypeID = _voucherTypeSchema.ID };
            voucherTypeSchema = _voucherTypeSchema;
            SetupIsStampAccountSide();
            SetupTotalCalculator();

            var bookings = BookingsLoader.LoadBookings(voucherTypeSchema, "Ohne Steuer");
            IAccountSaldo accountSaldo = new AccountSaldo();
            foreach (var booking in bookings.Where(item => item.TypeList != AccountListType.allAccounts))
            {
                // Each amount of the type's own lines is replaced by the account's actual balance
                // before the bookings are added, so the totals reflect the balances.
                booking.BookAmount = accountSaldo.GetActualAmount(booking.AccountID);
            }

            this.AddRangeBookings(bookings);
        }

    }
}
