/*
 * Shortens text longer than 20 characters to its first 17 characters plus "...", exactly 20 in
 * all. Text of 20 characters or fewer is returned unchanged.
 */
namespace Alviro.Buchhaltung.Vouchers.ExtentionMethods
{
    static class StampTextHelper
    {
        public static string CutTextLengthDownTo20Symbols (this string text)
        {
            if(text.Length > 20)
            {
               return text.Substring(0,17) + "...";
            }

            return text;
        }
    }
}
