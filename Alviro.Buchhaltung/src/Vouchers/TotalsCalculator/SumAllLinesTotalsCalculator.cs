/*
 * Sums amount and VAT over all bookings regardless of their line, resetting on each SetupData call
 * and rounding to four decimals on read.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Alviro.Common;
using DataAccess.Buchhaltung.Buchen;

namespace Alviro.Buchhaltung.Vouchers.TotalsCalculator
{
	public class SumAllLinesTotalsCalculator : TotalsCalculator.ITotalsCalculator
	{
		private decimal totalAmount = 0.0M;
		private decimal totalMWST = 0.0M;

		#region ITotalsCalculator Members

		public void SetupData(System.Collections.Generic.IEnumerable<DataAccess.Buchhaltung.Buchen.IBooking> bookings)
		{
			totalAmount = 0.0M;
			totalMWST = 0.0M;
			// Bookings with a zero FactAmount are skipped, so their VAT is left out even when it
			// is nonzero.
			foreach (var item in bookings.Where(item => item.FactAmount != 0.0M))
			{
				totalAmount += item.FactAmount;
				totalMWST += item.MWSTAmount;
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
