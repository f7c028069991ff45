/*
 * Data contract for one voucher: text, number, date, totals, open amount, stamp account and side,
 * IDs, booked and closed state, payment days, its bookings and its type schema.
 */
using System;
using System.Collections.Generic;
using DataAccess.Buchhaltung.Buchen;
using Alviro.Common.Interfaces;


namespace Alviro.Buchhaltung.Interfaces
{
    public interface IVoucherItem
    {
        string VoucherText { get; set;}
        decimal TotalMWST { get;set;}
        int VoucherNumber { get;set;}
        decimal TotalAmount { get; set;}
        decimal OpenAmount { get; set; }
        DateTime VoucherDate { get; set;}
        bool IsStampAccountOnSoll { get; set;}
        string StampAccountNumber { get; set;}
        Alviro.Common.Enums.StampCodes StampCode { get; }
        int VoucherID { get; set;}
        int AddressID { get; set;}
        bool IsBooked { get; set;}
        byte ZahlungszielTage { get; set; }
        /// <summary>
        /// The property cannot be reassigned through this interface; bookings are added through
        /// AddBooking or AddRangeBookings, or through the returned IList.
        /// </summary>
        IList< IBooking > BookingsList { get; }
        bool IsClosed{ get; }
        void AddRangeBookings(IEnumerable<IBooking> bookings);
        void AddBooking(IBooking booking);
        IVoucherTypeSchema voucherTypeSchema
        {
            get;
            set;
        }
        bool IsCreatedFromTemplate
        {
            get;
            set;
        }
    }
}
