using System;
using System.Globalization;

namespace MWSTForms
{
    class Formater : System.ICustomFormatter, System.IFormatProvider
    {
        #region Constants

        public const string NumberFormatString = "0.00";
        public const string DateTimeFormatString = "dd.MM.yyyy";
        public const string PercentFormatString = "0.0";

        #endregion

        #region Fields

        private static NumberFormatInfo _nfi;

        #endregion

        #region Properties

        /// <summary>
        /// Each read builds fresh de-CH settings with "." as the decimal separator and 2 decimals,
        /// and stores them in the shared field.
        /// </summary>
        public static System.Globalization.NumberFormatInfo nfi
        {
            get
            {
                _nfi = new CultureInfo("de-CH").NumberFormat;
                _nfi.CurrencySymbol = "";
                _nfi.CurrencyDecimalDigits = 2;
                _nfi.NumberDecimalSeparator = ".";
                _nfi.NumberDecimalDigits = 2;

                return _nfi;
            }
            set
            {
                _nfi = value;
            }
        }

        #endregion

        #region CTORs

        public Formater()
        {
        }

        #endregion

        #region Public static methods

        /// <summary>
        /// Converts a string that is formatted according to settings into a decimal.
        /// </summary>
        /// <param name="_amount">The amount to convert.</param>
        /// <returns>The decimal value of the formatted string.</returns>
        public static decimal StrFormatToDecimal(string _amount)
        {
            // These parse methods read nfi, so they always parse with the de-CH settings above.
            return decimal.Parse(_amount, nfi);
        }


        /// <summary>
        /// Converts a string that is formatted according to settings into a double.
        /// </summary>
        /// <param name="_amount">The amount to convert.</param>
        /// <returns>The double value of the formatted string.</returns>
        public static double StrFormatToDouble(string _amount)
        {
            return double.Parse(_amount, nfi);
        }


        /// <summary>
        /// Converts a string that is formatted according to settings into a integer.
        /// </summary>
        /// <param name="_amount">The amount to convert.</param>
        /// <returns>The integer value of the formatted string.</returns>
        public static int StrFormatToInt(string _amount)
        {
            return int.Parse(_amount, nfi);
        }


        /// <summary>
        /// Converts a decimal into a formatted currency string.
        /// </summary>
        public static string CurFormatToString(decimal _amount)
        {
            // Reading nfi here refreshes the shared field, so the "C" format below always uses the
            // de-CH settings, e.g. 1234.5 gives "1'234.50" without a currency sign.
            nfi.CurrencySymbol = "";
            return _amount.ToString("C", _nfi);
        }

        /// <summary>
        /// Converts a decimal into a formatted decimal string.
        /// </summary>
        public static string DecimalToString(decimal _amount)
        {
            // Reads nfi, so it formats with the de-CH settings, as CurFormatToString does.
            return _amount.ToString("N", nfi);
        }

        #endregion

        #region ICustomFormatter implementation

        public Formater(decimal value)
        {
            decimalValue = value;
        }

        public object GetFormat(Type formatType)
        {
            throw new NotSupportedException();
        }

        public string Format(string format, object arg, IFormatProvider formatProvider)
        {
            throw new NotSupportedException();
        }

        #endregion

        #region

        private decimal decimalValue;

        /// <summary>
        /// Rounds half away from zero, e.g. Round(-2.345m, 2) gives -2.35. The work is done in
        /// double, so values with more precision than double can hold may lose digits.
        /// </summary>
        public static decimal Round(decimal value, int digits)
        {
            double multiple = System.Math.Pow(10, digits);
            double result = System.Math.Floor(System.Math.Abs((double)value) * multiple + 0.5);
            return (decimal)(System.Math.Sign(value) * result / multiple);
        }
        #endregion
    }

}
