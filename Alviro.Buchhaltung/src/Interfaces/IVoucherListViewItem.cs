/*
 * Internal list-display view of a voucher type: group, name, ref, image and tooltip strings plus a
 * read-only Stamp list; VoucherTypeElementManager returns its entries as this type.
 */
using System.Collections.Generic;
using Alviro.Buchhaltung.Vouchers.Classes;

namespace Alviro.Buchhaltung.Interfaces
{
    interface IVoucherListViewItem
    {
        string GroupName { get; set; }
        string VoucherName { get; set; }
        string Ref { get; set; }
        string Img { get; set; }
        string Tooltip { get; set; }
        List<Stamp> Stamps { get; }
    }
}
