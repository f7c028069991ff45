/*
 * Builds one voucher line through chained calls. Builder gives an empty builder, and one of the
 * two Create methods must run first, because every other setter writes to the booking it makes.
 * Until then the field is null, so a setter called first throws a NullReferenceException.
 * ToBooking hands back that same object.
 */
using Alviro.Common.Constants;

namespace DataAccess.Buchhaltung.Buchen.Helpers
{
    /// <summary>
    /// Builds a voucher line step by step: Builder().CreateBookingByTaxType() (no VAT for a company
    /// without VAT, else gross) or CreateBookingByBookingType(isBrutto), then the values, then
    /// ToBooking().
    /// </summary>
    public class BookingBuilder
    {
        /// <summary>
        /// Stays null until a Create method runs; a second Create call replaces it and drops every
        /// value already put.
        /// </summary>
        private BaseBooking booking;

        public static BookingBuilder Builder()
        {
            return new BookingBuilder();
        }

        public BookingBuilder CreateBookingByTaxType()
        {
            // The company's tax setting alone picks the kind: a company without VAT gets a line
            // without VAT, and any other company gets a gross line.
            booking = @global.CurrentCompany.IsOhneSteuer ? (BaseBooking)new OhneSteuerBooking() : new BruttoBooking();
            return this;
        }

        public BookingBuilder CreateBookingByBookingType(bool isBrutto)
        {
            booking = isBrutto ? (BaseBooking)new BruttoBooking() : new NettoBooking();
            return this;
        }

        public BookingBuilder PutAmount(decimal amount)
        {
            booking.BookAmount = amount;
            return this;
        }

        public BookingBuilder PutVoucherAmount(decimal amount)
        {
            booking.VoucherAmount = amount;
            return this;
        }

        public BookingBuilder ConnectVatCodeID(int? vatCodeID)
        {
            // A null code is stored as VouchersConstants.NullVatCodeID, so the line always holds a
            // number.
            booking.VatCodeID = vatCodeID ?? VouchersConstants.NullVatCodeID;
            return this;
        }

        public BookingBuilder ConnectVatCodeValueID(int? vatCodeValueID)
        {
            booking.VatCodeValueID = vatCodeValueID ?? VouchersConstants.NullVatCodeValueID;
            return this;
        }

        public BookingBuilder ConnectToAccount(int accountID)
        {
            booking.AccountID = accountID;
            return this;
        }

        public BookingBuilder ConnectToVoucher(int voucherID)
        {
            booking.VoucherID = voucherID;
            return this;
        }

        public BookingBuilder WithMWSTPercent(float percent)
        {
            booking.MWSTPercent = percent;
            return this;
        }

        public BookingBuilder MarkAsStamp(bool isStamp)
        {
            booking.IsStampAccount = isStamp;
            return this;
        }

        public BookingBuilder SetIsBookingOnSoll(bool isSoll)
        {
            booking.IsSoll = isSoll;
            return this;
        }

        public IBooking ToBooking()
        {
            // Returns the built object itself, so later calls on this builder still change the
            // line already handed out.
            return booking;
        }
    }
}
