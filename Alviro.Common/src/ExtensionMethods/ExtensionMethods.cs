using System;

namespace Alviro.Common.ExtensionMethods
{
    /// <summary>
    /// Small conversions the code calls on objects and strings.
    /// </summary>
    public static partial class ExtensionMethods
    {
        /// <summary>
        /// The object as T, or null when it is not one.
        /// </summary>
        public static T As<T>(this object value) where T : class
        {
            return value as T;
        }

        /// <summary>
        /// The number in the text; 0 for an empty or non-numeric text.
        /// </summary>
        public static int ToInt(this string text)
        {
            int result;
            return Int32.TryParse(text, out result) ? result : 0;
        }

        /// <summary>
        /// true for "true" in any case, false for anything else.
        /// </summary>
        public static bool ToBool(this string text)
        {
            bool result;
            return Boolean.TryParse(text, out result) && result;
        }
    }
}
