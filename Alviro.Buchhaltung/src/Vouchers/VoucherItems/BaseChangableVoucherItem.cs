/*
 * Voucher item that can still be edited and booked. Adding and removing bookings keeps the
 * PropertyChanged subscriptions and totals in step, zero-amount lines are trimmed before booking,
 * and the storing strategy is chosen from the stamp account number. Book and SaveAsTemplate both
 * go through StoreVoucherData. It sets the voucher's Brutto and VAT flags from the class of the
 * first booking and hands voucher, stamp account, total and bookings to the strategy, whose
 * returned ID becomes VoucherID.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Alviro.Buchhaltung.Interfaces;
using DataAccess.Buchhaltung.Buchen;
using Alviro.Buchhaltung.Vouchers.Classes;
using StructureMap;


namespace Alviro.Buchhaltung.Vouchers.VoucherItems
{
	public class BaseChangableVoucherItem : AbstactVoucherItem, IChangableVoucher
	{
		private bool _IsBooked;

		/// <summary>
		/// Only Book sets the backing flag; the setter is ignored, so the IsBooked = true in
		/// StoreVoucherData changes nothing and SaveAsTemplate leaves the item unbooked.
		/// </summary>
		public override bool IsBooked
		{
			get { return _IsBooked; }
			set { }
		}

		public void RemoveBooking(IBooking booking)
		{
			if (_BookingsList.Contains(booking))
			{
				_BookingsList.Remove(booking);
				booking.PropertyChanged -= booking_PropertyChanged;
				RecalculateTotals();
			}
		}

		/// <summary>
		/// Unsubscribes every given booking, removes those found in the list, and recalculates
		/// totals once for the whole batch.
		/// </summary>
		public void RemoveRangeBooings(IEnumerable<IBooking> bookings)
		{
			foreach (var b in bookings)
			{
				b.PropertyChanged -= booking_PropertyChanged;
			}
			_BookingsList.RemoveAll(item => bookings.Contains(item));
			RecalculateTotals();
		}

		/// <summary>
		/// Unlike RemoveBooking, this neither detaches handlers nor recalculates totals.
		/// </summary>
		public void ClearBookingsList()
		{
			_BookingsList.Clear();
		}

		public void ChangeBookingsType(string bookingTypeName)
		{
			ClearBookingsList();
			AddRangeBookings(BookingsLoader.LoadBookings(voucherTypeSchema, bookingTypeName));
		}

		public virtual bool TryPrepareBookingsList()
		{
			// Returns false and changes nothing when no booking has a nonzero BookAmount, which
			// includes an empty list.
			if (_BookingsList.Count(booking => booking.BookAmount != 0) == 0)
				return false;

			// Handlers are detached from all bookings, kept ones too, before the zero-amount
			// bookings are dropped.
			foreach (var item in _BookingsList)
			{
				item.PropertyChanged -= booking_PropertyChanged;
			}

			_BookingsList.RemoveAll(booking => booking.BookAmount == 0);

			return true;
		}
		
		public virtual void Book()
		{
			Vouchers.VoucherStoringStrategy.IVoucherStoringStrategy strategy;
			
			// The open-invoice stamps 1100 and 2000 (AufRechnungStamps) book on account.
			if (Alviro.Common.Constants.StampAccountConstants.AufRechnungStamps.Split(' ').Contains(StampAccountNumber))
			{
				strategy = ObjectFactory.GetNamedInstance<Vouchers.VoucherStoringStrategy.IVoucherStoringStrategy>("AufRechnung");
			}
			else
			{
				
				// A stamp number outside the on-account list must parse as an integer; Int32.Parse
				// throws otherwise.
				var stampAccountNumber = Int32.Parse(this.StampAccountNumber);

				// Accounts 2020–2029 always, and 1030–1039 unless VoucherTypeID is 26, use the
				// credit-card strategy; e.g. 1035 on type 26 falls through to the per-type lookup.
				if ((stampAccountNumber >= 2020 && stampAccountNumber <= 2029) 
					|| (stampAccountNumber >=1030 && stampAccountNumber <= 1039 && this.voucher.VoucherTypeID != 26))
				{
					strategy = ObjectFactory.GetNamedInstance<Vouchers.VoucherStoringStrategy.IVoucherStoringStrategy>("KreditKarten");
				}
				else
				{
					// A strategy registered under the schema Ref takes precedence; otherwise the
					// default registration is used.
					strategy = ObjectFactory.TryGetInstance<Vouchers.VoucherStoringStrategy.IVoucherStoringStrategy>(voucherTypeSchema.Ref);
					if (strategy == null)
						strategy =	ObjectFactory.GetInstance<Vouchers.VoucherStoringStrategy.IVoucherStoringStrategy>();
				}
			}
			
			VoucherID = StoreVoucherData(strategy);
			_IsBooked = true;
		}

		public void SaveAsTemplate()
		{
			VoucherID = StoreVoucherData(new Vouchers.VoucherStoringStrategy.BookTemplateVoucherStrategy());
		}
		
		protected int StoreVoucherData(Vouchers.VoucherStoringStrategy.IVoucherStoringStrategy storingStrategy)
		{
			// Requires at least one booking; the first one's class decides the Brutto and with-VAT
			// flags.
			var voucherTypeBooking = BookingsList[0];

			voucher.IsBrutto = typeof(BruttoBooking).IsInstanceOfType(voucherTypeBooking);
			voucher.IsWithMwst = !typeof(OhneSteuerBooking).IsInstanceOfType(voucherTypeBooking);
			IsBooked = true;

			return storingStrategy.Store(voucher, StampAccountNumber, TotalAmount, IsStampAccountOnSoll, BookingsList);
		}
	}
}
