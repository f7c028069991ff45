/*
 * Account numbers used for stamp, loss, commission and tax bookings, kept as strings, plus integer
 * bounds for the two credit card stamp account ranges.
 */
namespace Alviro.Common.Constants
{
    public sealed class StampAccountConstants
    {
        public const string KreditkartenFirmaKommissionAccount = "6940";
        public const string KreditkartenKundenKommissionAccount = "3908";
        public const string ZahlungsEingangStampAccount = "1100";
        public const string ZahlungsEingangSkontoAccount = "3900";
        public const string WirZahlenStampAccount = "2000";

        /// <summary>
        /// Has the same value, "2000", as WirZahlenStampAccount.
        /// </summary>
        public const string OutgoingOpenStampAccount = "2000";
        /// <summary>
        /// We pay loss account
        /// </summary>
        public const string WirZahlenLossAccount = "4900";
        /// <summary>
        /// Holds two account numbers joined by a space, "3905 4905", so a caller must split or
        /// search the string rather than compare it with a single account.
        /// </summary>
        public static string FullLossAccounts = "3905" + " " + "4905";
        public static string ZahlungsEingangFullLoss = "3905";

        public const string PrivatkontoStampAccount = "2850";
        public const string AbschreibungenStampAccount = "6800";
        public const string ArbeitgeberanteileStampAccount = "5700";
        public const string AndereStampAccount = "0";
        /// <summary>
        /// Like FullLossAccounts, this joins two accounts with a space: "1100 2000".
        /// </summary>
        public const string AufRechnungStamps = "1100" + " " + "2000";
        /// <summary>
        /// Firma credit card stamp accounts span 2020 to 2029 and customer ones 1030 to 1039.
        /// </summary>
        public const int KreditkartenFirmaStampIntervalStart = 2020;
        public const int kreditkartenFirmaStampIntervalEnd = 2029;
        public const int KreditkartenKundenStampIntervalStart = 1030;
        public const int KreditkartenKundenStampIntervalEnd = 1039;

        public  static string SteuerKontenAusbuchenStampAccount = "22009";
    }
}
