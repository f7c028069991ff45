/*
 * Totals a voucher's bookings by subtracting every line other than Line1 from Line1, for both
 * amount and VAT (MWST). SetupData resets and recomputes both sums, and the getters return them
 * rounded to four decimals.
 */
using System;
using System.Collections.Generic;
using Alviro.Common;
using Enums = Alviro.Common.Enums;
using DataAccess.Buchhaltung.Buchen;

namespace Alviro.Buchhaltung.Vouchers.TotalsCalculator
{
	public class FirstLineMinusSecondMinusThirdTotalsCalculator : ITotalsCalculator
	{
		private decimal totalAmount = 0.0M;
		private decimal totalMWST = 0.0M;

		#region ITotalsCalculator Members

		public void SetupData(System.Collections.Generic.IEnumerable<DataAccess.Buchhaltung.Buchen.IBooking> bookings)
		{
			totalAmount = 0.0M;
			totalMWST = 0.0M;
			foreach (var item in bookings)
			{
				// Any booking not in Line1, whatever its line, is subtracted; e.g. Line1 100,
				// Line2 30, Line3 20 gives 50.
				if (item.BelongList == Enums.AccountLineNumberInVoucher.Line1)
				{
					totalAmount += item.FactAmount;
					totalMWST += item.MWSTAmount;
				}
				else
				{
					totalAmount -= item.FactAmount;
					totalMWST -= item.MWSTAmount;
				}
			}
		}

		public decimal GetTotalAmount()
		{
			return Math.Round(totalAmount, 4);
		}

		public decimal GetTotalMWST()
		{
			return Math.Round(totalMWST, 4);
		}

		#endregion
	}
}
