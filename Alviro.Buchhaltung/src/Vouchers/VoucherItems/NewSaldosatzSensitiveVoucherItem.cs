/*
 * Builds a voucher item whose booking set depends on the current company. For
 * COMPANY_TYPE.QUAVIRIX_IMPORT, the schema's bookings are loaded with the "Ohne Steuer" argument;
 * for any other company type, the plain loader is used.
 */
using Alviro.Common.Interfaces;
using DataAccess;
using DataAccess.Buchhaltung.Buchen;

namespace Alviro.Buchhaltung.Vouchers.VoucherItems
{
    internal class NewSaldosatzSensitiveVoucherItem : BaseChangableVoucherItem
    {
        /// <summary>
        /// This constructor leaves voucher and voucherTypeSchema unset and loads no bookings.
        /// </summary>
        public NewSaldosatzSensitiveVoucherItem()
        {
            
        }

        public NewSaldosatzSensitiveVoucherItem(IVoucherTypeSchema _voucherTypeSchema)
        {
            voucher = new _Voucher{VoucherTypeID = _voucherTypeSchema.ID};
            voucherTypeSchema = _voucherTypeSchema;

            SetupIsStampAccountSide();
            SetupTotalCalculator();

            if (@global.CurrentCompany.CompanyType == Common.Enums.COMPANY_TYPE.QUAVIRIX_IMPORT)
            {
                // Bookingsliste auf Ohne Steuer Bookings umstellen 
                AddRangeBookings(BookingsLoader.LoadBookings(voucherTypeSchema,"Ohne Steuer"));
            }
            else
                AddRangeBookings(BookingsLoader.LoadBookings(voucherTypeSchema));
        }
    }
}
