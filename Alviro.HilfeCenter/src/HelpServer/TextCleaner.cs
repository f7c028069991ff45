using System;
using System.Collections.Generic;
using Alviro.Common.Utils;

namespace Alviro.HilfeCenter.HelpServer
{
    /// <summary>
    /// Is used for cleaning html entities
    /// </summary>
    internal static class TextCleaner
    {
        private static Dictionary<string, string> specialSymbols;

        /// <summary>
        /// Some special symbols are initialized
        /// </summary>
        static TextCleaner()
        {
            specialSymbols = new Dictionary<string, string>();
            specialSymbols.Add("&uuml;", "ü");
            specialSymbols.Add("&Uuml;", "Ü");

            specialSymbols.Add("&auml;", "ä");
            specialSymbols.Add("&Auml;", "Ä");

            specialSymbols.Add("&ouml;", "ö");
            specialSymbols.Add("&Ouml;", "Ö");

            specialSymbols.Add("&suml;", "ß");


            specialSymbols.Add("&gt;", ">");
            specialSymbols.Add("&lt;", "<");
            specialSymbols.Add("&amp;", "&");
        }

        /// <summary>
        /// Decode HTML entities
        /// </summary>
        /// <param name="dirtyString">The string in which the HTML entities should be removed</param>
        /// <returns>A string with no html entities in it (they have been decoded back to unicode characters)</returns>
        public static string RemoveHtmlEntities(string dirtyString)
        {
            // Input shorter than 14 characters throws here, before any entity is decoded.
            string cleanString = CutOutCDATA(dirtyString);

            // Decode every special symbol
            foreach (KeyValuePair<string, string> p in specialSymbols)
            {
                cleanString = cleanString.Replace(p.Key, p.Value);
            }

            return cleanString;
        }

        /// <summary>
        /// Drops a fixed 12 characters from the start and 2 from the end, whatever they are. Null
        /// input throws.
        /// </summary>
        private static string CutOutCDATA(string dirtyString)
        {
            string cleanString = dirtyString.Remove(0, 12);
            return cleanString.Remove(cleanString.Length - 2);
        }
    }
}
