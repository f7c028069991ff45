/*
 * Totals bookings as Line1 plus Line2 minus Line3, for amount and VAT alike. Both sums are reset
 * on each SetupData call and rounded to four decimals on read.
 */
using System;
using System.Collections.Generic;
using Alviro.Common;
using Enums = Alviro.Common.Enums;
using DataAccess.Buchhaltung.Buchen;

namespace Alviro.Buchhaltung.Vouchers.TotalsCalculator
{
	public class  FirstLinePlusSecondMinusThirdTotalsCalculator : ITotalsCalculator
	{
		private decimal totalAmount = 0.0M;
		private decimal totalMWST = 0.0M;

		#region ITotalsCalculator Members
		

		public void SetupData(IEnumerable<DataAccess.Buchhaltung.Buchen.IBooking> bookings)
		{
			totalAmount = 0.0M;
			totalMWST = 0.0M;
			foreach (var item in bookings)
			{
				// Bookings in any other line match no case and are ignored; e.g. Line1 100, Line2
				// 20, Line3 30 gives 90.
				switch (item.BelongList)
				{
					case Enums.AccountLineNumberInVoucher.Line1:
					case Enums.AccountLineNumberInVoucher.Line2:
						totalAmount += item.FactAmount;
						totalMWST += item.MWSTAmount;
						break;
					case Enums.AccountLineNumberInVoucher.Line3:
						totalAmount -= item.FactAmount;
						totalMWST -= item.MWSTAmount;
						break;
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
