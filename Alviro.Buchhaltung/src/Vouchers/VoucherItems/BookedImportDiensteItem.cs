/*
 * Booked import-services voucher that loads like any booked voucher and then sets the VAT percent
 * of every loaded booking to zero.
 */
using Alviro.Buchhaltung.Interfaces;
using Alviro.Buchhaltung.Vouchers.Classes;
using DataAccess.Buchhaltung.Buchen;
using DataAccess.Buchhaltung.Buchen.Requisites;
using DataAccess.Credits;

namespace Alviro.Buchhaltung.Vouchers.VoucherItems
{
	public class BookedImportDiensteItem : BookedVoucherItem, IVoucherItem, IDeletableVoucherItem
	{		
		public BookedImportDiensteItem(DataAccess._Voucher _voucher)
			: base(_voucher)
		{
			_BookingsList.ForEach(item => item.MWSTPercent = 0.0f);
		}
	}
}
