/*
 * Checks the storing rules and the totals calculators on their own, with no database or screen.
 * Each rule is built from one input, and the test asserts its Check() result and sometimes its
 * ErrorMessage. The totals test passes one list of bookings to four calculators through Totals,
 * which calls SetupData before reading both totals, so every calculator sees the same lines.
 */
using System;
using System.Collections.Generic;
using Alviro.Buchhaltung.Vouchers.TotalsCalculator;
using Alviro.Buchhaltung.Vouchers.VoucherStoringRules;
using Alviro.Common.Enums;
using DataAccess;
using DataAccess.Buchhaltung.Buchen;
using DataAccess.Buchhaltung.Buchen.Bookings;
using Xunit;

namespace Alviro.Tests.Spezial
{
    /// <summary>
    /// The storing rules a voucher must pass before it is booked, and the totals of the voucher
    /// types, where they branch.
    /// </summary>
    public class RulesAndTotalsTests
    {
        /// <summary>
        /// A zero rate gives a booking without tax and any other rate gives a gross booking; the
        /// voucher line, the rate and the amount are then set on it.
        /// </summary>
        private static IBooking Line(AccountLineNumberInVoucher line, decimal amount, float vat = 0f)
        {
            BaseBooking booking = vat == 0f ? (BaseBooking)new OhneSteuerBooking() : new BruttoBooking();
            booking.BelongList = line;
            booking.MWSTPercent = vat;
            booking.BookAmount = amount;
            return booking;
        }

        [Fact]
        public void TheVoucherTextMustBeGivenAndShort()
        {
            // Empty text and null text both fail. 100 characters pass and 101 fail, so the limit
            // of 100 is inclusive.
            var empty = new VoucherTextRule("");
            Assert.False(empty.Check());
            Assert.Equal("Der Buchungstext ist leer.", empty.ErrorMessage);
            Assert.False(new VoucherTextRule(null).Check());
            var tooLong = new VoucherTextRule(new string('x', 101));
            Assert.False(tooLong.Check());
            Assert.Equal("Der Buchungstext darf 100 Zeichen nicht überschreiten.", tooLong.ErrorMessage);
            Assert.True(new VoucherTextRule(new string('x', 100)).Check());
        }

        [Fact]
        public void TheDateMustLieInTheActiveYear()
        {
            int y = DateTime.Today.Year;
            // The year ends at 23:59:59 on 31 December, so a voucher dated that day at midnight
            // still lies inside it. A null year makes Check() return false rather than throw.
            var year = new _viewYear { YearFrom = new DateTime(y, 1, 1), YearTo = new DateTime(y, 12, 31, 23, 59, 59) };
            Assert.True(new VoucherDateShouldBeInTheCurrentYear(new DateTime(y, 12, 31), year).Check());
            Assert.True(new VoucherDateShouldBeInTheCurrentYear(new DateTime(y, 1, 1), year).Check());
            Assert.False(new VoucherDateShouldBeInTheCurrentYear(new DateTime(y - 1, 12, 31), year).Check());
            Assert.False(new VoucherDateShouldBeInTheCurrentYear(new DateTime(y + 1, 1, 1), year).Check());
            Assert.False(new VoucherDateShouldBeInTheCurrentYear(new DateTime(y, 6, 1), null).Check());
        }

        [Fact]
        public void TheStampMustBeAnAccountNumberAndTheTotalBelowTheMaximum()
        {
            // Null, empty and non-numeric stamps fail, and the account number 1000 passes. The
            // amount rule accepts 99999999.99 but rejects the slightly larger four-decimal value.
            Assert.False(new StampAccountShouldBeChecked(null).Check());
            Assert.False(new StampAccountShouldBeChecked("").Check());
            Assert.False(new StampAccountShouldBeChecked("Kasse").Check());
            Assert.True(new StampAccountShouldBeChecked("1000").Check());
            Assert.True(new TotalAmountShouldBeLessThanMaxAccountAmount(99999999.99m).Check());
            Assert.False(new TotalAmountShouldBeLessThanMaxAccountAmount(99999999.9999m).Check());
        }

        [Fact]
        public void APartialPaymentCannotBeMixedWithSkonto()
        {
            // Each list holds one open booking of 500 with 200, 500 or 600 paid, which covers
            // under, exact and over payment.
            var partial = new List<IOpenBooking> { Open(500m, 200m) };
            var full = new List<IOpenBooking> { Open(500m, 500m) };
            var over = new List<IOpenBooking> { Open(500m, 600m) };
            // Check() answers true when the mix is found.
            Assert.True(new IsSkontoMixedWithTeilzahlung(false, over).Check());
            Assert.False(new IsSkontoMixedWithTeilzahlung(true, over).Check());
            Assert.False(new IsSkontoMixedWithTeilzahlung(false, partial).Check());
            Assert.False(new IsSkontoMixedWithTeilzahlung(false, full).Check());
            Assert.False(new IsSkontoMixedWithTeilzahlung(false, null).Check());
        }

        /// <summary>
        /// The decorator carries the invoice amount in VoucherAmount, while BookAmount holds the
        /// amount paid against it.
        /// </summary>
        private static IOpenBooking Open(decimal voucherAmount, decimal paid)
        {
            var booking = new BookedOpenBookingDecorator(new OhneSteuerBooking());
            booking.VoucherAmount = voucherAmount;
            booking.BookAmount = paid;
            return booking;
        }

        [Fact]
        public void TheTotalsAddOrSubtractTheLinesByTheVoucherType()
        {
            // The first line holds 1000, 81 at 8.1% VAT and a zero line that must change no total;
            // the second line holds 200 and the third 50.
            var bookings = new List<IBooking>
            {
                Line(AccountLineNumberInVoucher.FirstLine, 1000m),
                Line(AccountLineNumberInVoucher.FirstLine, 81m, 8.1f),
                Line(AccountLineNumberInVoucher.SecondLine, 200m),
                Line(AccountLineNumberInVoucher.ThirdLine, 50m),
                Line(AccountLineNumberInVoucher.FirstLine, 0m)
            };
            decimal vat = bookings[1].MWSTAmount;
            Assert.NotEqual(0m, vat);

            // Traced: all lines give 1000 + 81 + 200 + 50 = 1331. First minus second still adds
            // the third, 1081 - 200 + 50 = 931. Minus both gives 1081 - 200 - 50 = 831, and plus
            // second minus third gives 1081 + 200 - 50 = 1231. The VAT total is the 8.1% line's
            // MWSTAmount for all four calculators.
            Assert.Equal(new[] { 1331m, vat }, Totals(new SumAllLinesTotalsCalculator(), bookings));
            Assert.Equal(new[] { 931m, vat }, Totals(new FirstLineMinusSecondTotalsCalculator(), bookings));
            Assert.Equal(new[] { 831m, vat }, Totals(new FirstLineMinusSecondMinusThirdTotalsCalculator(), bookings));
            Assert.Equal(new[] { 1231m, vat }, Totals(new FirstLinePlusSecondMinusThirdTotalsCalculator(), bookings));
        }

        /// <summary>
        /// SetupData has to run before the getters. The pair comes back as an array, so one
        /// Assert.Equal compares the amount and the VAT together.
        /// </summary>
        private static decimal[] Totals(ITotalsCalculator calculator, IEnumerable<IBooking> bookings)
        {
            calculator.SetupData(bookings);
            return new[] { calculator.GetTotalAmount(), calculator.GetTotalMWST() };
        }
    }
}
