/*
 * Supplies a voucher item whose schema is a VoucherTypeStructure with ID -1 and both Ref and name
 * set to "NullVoucherForm", and which always reports itself as booked.
 */
using Alviro.Buchhaltung.Interfaces;
using Alviro.Buchhaltung.Vouchers.Classes;

namespace Alviro.Buchhaltung.Vouchers.VoucherItems
{
    class NullVoucherItem : AbstactVoucherItem , IVoucherItem
    {
        public NullVoucherItem()
        {
            voucherTypeSchema = new VoucherTypeStructure() { ID = -1, Ref = "NullVoucherForm", VoucherName = "NullVoucherForm", };
        }

        /// <summary>
        /// Assignments are ignored, so IsBooked stays true.
        /// </summary>
        public override bool IsBooked
        {
            get { return true; }
            set { ; }
        }
    }
}
