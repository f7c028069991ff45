/*
 * Totals bookings by subtracting Line2 amounts and VAT and adding those of every other line, so
 * Line3 bookings count as additions. SetupData resets both sums first, so repeated calls don't
 * accumulate, and the getters round to four decimals.
 */
using System;
using System.Collections.Generic;
using Alviro.Common;
using Enums = Alviro.Common.Enums;
using DataAccess.Buchhaltung.Buchen;

namespace Alviro.Buchhaltung.Vouchers.TotalsCalculator
{
	public class FirstLineMinusSecondTotalsCalculator : ITotalsCalculator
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
				// E.g. Line1 100, Line2 30, Line3 10 gives a total of 80.
				if (item.BelongList == Enums.AccountLineNumberInVoucher.Line2)
				{
					totalAmount -= item.FactAmount;
					totalMWST -= item.MWSTAmount;
				}
				else
				{
					totalAmount += item.FactAmount;
					totalMWST += item.MWSTAmount;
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
