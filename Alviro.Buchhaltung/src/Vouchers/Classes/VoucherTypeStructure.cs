/*
 * Holds one voucher type's catalogue entry as plain settable properties. It implements both the
 * schema interface and the list-view item interface, so one object serves both uses.
 */
using System.Collections.Generic;
using Alviro.Buchhaltung.Interfaces;
using Alviro.Common.Interfaces;

namespace Alviro.Buchhaltung.Vouchers.Classes
{
    /// <summary>
    /// One voucher type of the catalogue (Resources.VouchersStructure), as VoucherTypeElementManager
    /// reads it.
    /// </summary>
    class VoucherTypeStructure : IVoucherTypeSchema, IVoucherListViewItem
    {
        public VoucherTypeStructure()
        {
            // Stamps starts empty rather than null, and its setter is private, so callers add
            // stamps to this list instead of replacing it.
            Stamps = new List<Stamp>();
        }

        public string GroupName { get; set; }
        public string VoucherName { get; set; }
        public string Img { get; set; }
        public string Ref { get; set; }
        public string Tooltip { get; set; }
        public int ID { get; set; }
        public bool IsStampAccountOnSoll { get; set; }
        public string FirstLine { get; set; }
        public string SecondLine { get; set; }
        public string ThirdLine { get; set; }
        public string ReportName { get; set; }
        public string StampText { get; set; }
        public List<Stamp> Stamps { get; private set; }
    }
}
