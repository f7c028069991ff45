/*
 * Totals open-voucher bookings by summing BookAmount rather than FactAmount, with VAT read through
 * the IBooking view; both sums are reset per call and rounded to four decimals on read.
 */
using System;
using System.Collections.Generic;
using Alviro.Common;
using DataAccess.Buchhaltung.Buchen;
using DataAccess.Buchhaltung.Buchen.Bookings;

namespace Alviro.Buchhaltung.Vouchers.TotalsCalculator
{
	class OpenVoucherTotalsCalculator : ITotalsCalculator
	{
		private decimal totalAmount = 0.0M;
		private decimal totalMWST = 0.0M;

		#region ITotalsCalculator Members

		public void SetupData(IEnumerable<DataAccess.Buchhaltung.Buchen.IBooking> bookings)
		{
			totalAmount = 0.0M;
			totalMWST = 0.0M;
			// The foreach casts every element to IOpenBooking, so a booking of another type throws
			// InvalidCastException.
			foreach (IOpenBooking item in bookings)
			{
				totalAmount += item.BookAmount;
				totalMWST += ((IBooking)item).MWSTAmount;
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
