/*
 * Read-only view of a stored voucher: it loads the type schema, finds the stamp account side and
 * number, sets up the totals calculator, and adds every stored booking except the stamp account's
 * own line. IsBooked is always true and its setter is ignored.
 */
using Alviro.Buchhaltung.Interfaces;
using Alviro.Buchhaltung.Vouchers.Classes;
using DataAccess.Buchhaltung.Buchen;
using System.Linq;
using DataAccess.Credits;

namespace Alviro.Buchhaltung.Vouchers.VoucherItems
{
	public class BookedVoucherItem : AbstactVoucherItem, IVoucherItem, IDeletableVoucherItem
	{
		public override bool IsBooked
		{
			get { return true; }
			set  { }
		}

		public BookedVoucherItem(DataAccess._Voucher _voucher)
		{
			voucher = _voucher;
			voucherTypeSchema = VoucherTypeElementManager.GetVoucherTypeStructure(voucher.VoucherTypeID.Value);
			// Side detection must precede SetStampAccount, which reads IsStampAccountOnSoll to
			// choose the Soll or Haben account.
			SetupIsStampAccountSide();
			SetStampAccount();
			SetupTotalCalculator();
			AddRangeBookings(DataAccess.Buchhaltung.Buchen.BookingsLoader.LoadBookings(_voucher).Where(item => !item.IsStampAccount));
		}

		protected void SetStampAccount()
		{
			if(IsStampAccountOnSoll)
			{
				StampAccountNumber = voucher.AccountSoll.AccountNum.ToString();
			}
			else
			{
				StampAccountNumber = voucher.HabenAccount.AccountNum.ToString();
			}
		}		
	}
}
