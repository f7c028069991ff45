/*
 * Holds only text properties that the statistics report binds to. Nothing here computes or formats
 * a value, so each one must arrive already formatted and is printed as given.
 */
using System;

namespace DataAccess
{
    /// <summary>
    /// The figures of the statistics screen as it shows them (formatted texts), for its report.
    /// </summary>
    public class StatistikData
    {
        /// <summary>
        /// Every property is a plain auto-property with no default value, so one left unset stays
        /// null.
        /// </summary>
        public String Abschreibungen { get; set; }

        public String AmLager { get; set; }

        public String Anlagen { get; set; }

        public String Bargeld { get; set; }

        public String Betriebsaufwand { get; set; }

        public String Buero { get; set; }

        public String Erfolg { get; set; }

        public String Ertrag { get; set; }

        public String Ertragsminderungen { get; set; }

        public String Finanzaufwand { get; set; }

        public String Kapital { get; set; }

        public String Kunden { get; set; }

        public String Lieferanten { get; set; }

        public String Lohn { get; set; }

        public String Mehrwertsteuer { get; set; }

        public String Miete { get; set; }

        public String Nebenerfolge { get; set; }

        public String NettoErtrag { get; set; }

        public String Schulden { get; set; }

        public String Sozialbeitraege { get; set; }

        public String TotalAufwand { get; set; }

        public String TotalErtrag { get; set; }

        /// <summary>
        /// Nothing here ties TotalLeft to TotalRight, or any total to its parts; the code that
        /// fills the object must keep them consistent.
        /// </summary>
        public String TotalLeft { get; set; }

        public String TotalRight { get; set; }

        public String TotalSchulden { get; set; }

        public String TotalVermogen { get; set; }

        public String Unterhalt { get; set; }

        public String Vermoegen { get; set; }

        public String Wareneinkauf { get; set; }

        public String Werbung { get; set; }
    }
}
