/*
 * Provides the plain voucher item: the schema constructor creates the voucher, sets up the stamp
 * side and totals, and adds the schema's bookings from the plain loader.
 */
using Alviro.Common.Interfaces;
using DataAccess;

namespace Alviro.Buchhaltung.Vouchers.VoucherItems
{
    public class NewVoucherItem : BaseChangableVoucherItem
    {
        /// <summary>
        /// Subclasses such as NewUmsatzVerkaufVoucherItem use this constructor and do their own
        /// setup.
        /// </summary>
        public NewVoucherItem()
        {
            
        }

        public NewVoucherItem(IVoucherTypeSchema _voucherTypeSchema)
        {
            voucher = new _Voucher { VoucherTypeID = _voucherTypeSchema.ID };
            voucherTypeSchema = _voucherTypeSchema;

            SetupIsStampAccountSide();
            SetupTotalCalculator();

            AddRangeBookings(DataAccess.Buchhaltung.Buchen.BookingsLoader.LoadBookings(voucherTypeSchema));
        }
    }
}
