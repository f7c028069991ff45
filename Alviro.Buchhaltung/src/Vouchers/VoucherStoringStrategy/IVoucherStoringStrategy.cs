/*
 * Strategy contract with one Store method, which takes a _Voucher, the stamp account number, the
 * total amount, the soll flag and the bookings, and returns an int.
 */
using System.Collections.Generic;

using DataAccess.Buchhaltung.Buchen;

using Alviro.Buchhaltung.Vouchers.Classes;

namespace Alviro.Buchhaltung.Vouchers.VoucherStoringStrategy
{
    public interface IVoucherStoringStrategy
    {
        int Store(DataAccess._Voucher voucher, string stampAccountNumber, decimal totalAmount, bool isStampAccountOnSoll, IEnumerable<IBooking> bookingsList);
    }
}
