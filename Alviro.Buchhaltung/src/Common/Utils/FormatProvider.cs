/*
 * Converts between decimal amounts and their Swiss text form. The two shared NumberFormatInfo
 * objects set a point before the decimals and an apostrophe between thousands. StringToDecimal
 * strips apostrophes and turns commas into points before parsing, so either separator may be
 * typed. The two extension methods format with two or four decimals.
 */
using System;
using System.Globalization;

namespace Alviro.Common.Utils
{
    /// <summary>
    /// Swiss amount format: point before the two decimals, apostrophe between the thousands.
    /// </summary>
    public static class FormatProvider
    {
        public static readonly IFormatProvider numberFormat2DigitsAfterDot = new NumberFormatInfo
        {
            NumberDecimalSeparator = ".",
            NumberGroupSeparator = "'",
            NumberDecimalDigits = 2,
            CurrencyDecimalSeparator = ".",
            CurrencyGroupSeparator = "'",
            CurrencyDecimalDigits = 2,
            CurrencySymbol = ""
        };

        public static readonly IFormatProvider numberFormat4DigitsAfterDot = new NumberFormatInfo
        {
            NumberDecimalSeparator = ".",
            NumberGroupSeparator = "'",
            NumberDecimalDigits = 4
        };

        /// <summary>
        /// Reads an amount as the user types it ("1'234.50", "1234,5"); throws FormatException on
        /// anything else.
        /// </summary>
        public static decimal StringToDecimal(string text)
        {
            // Example: " 1'234,5" becomes "1234.5" and parses to 1234.5; blank or null text throws
            // FormatException.
            string plain = (text ?? string.Empty).Trim().Replace("'", "").Replace(",", ".");
            return decimal.Parse(plain, NumberStyles.Number, numberFormat2DigitsAfterDot);
        }

        public static string DecimalToString(this decimal value)
        {
            // N2 rounds and groups: 1234.567m gives "1'234.57".
            return value.ToString("N2", numberFormat2DigitsAfterDot);
        }

        public static string DecimalToString4(this decimal value)
        {
            return value.ToString("N4", numberFormat4DigitsAfterDot);
        }
    }
}
