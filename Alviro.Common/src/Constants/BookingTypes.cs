/*
 * Names of booking types, kept as string constants, including the Saldosatz net variant.
 */
namespace Alviro.Common.Constants
{
    public class BookingTypes
    {
        public const string Brutto = "Brutto";
        public const string Netto = "Netto";
        public const string OhneSteuer = "Ohne Steuer";
        public const string SaldosatzNetto = "SaldosatzNetto";
    }
}
