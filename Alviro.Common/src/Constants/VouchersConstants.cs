/*
 * Sentinel IDs, account list labels, booking type names and numeric limits for vouchers, plus
 * fixed IDs of particular voucher types.
 */
namespace Alviro.Common.Constants
{
    public sealed class VouchersConstants
    {
        /// <summary>
        /// Several sentinels here share -1, so a check should compare against the constant that is
        /// meant and not the bare value.
        /// </summary>
        public const int NotBookedVoucherID = -1;
        public const int NotSavedBookingID = -1;
        public const int NoPreviousPaymentsForOpenVoucher = -1;
        public const string Full_list = "Alle Konten";
        public const string Short_list = "Wichtige Konten";
        public const string Brutto = "Brutto";
        public const string Netto = "Netto";
        public const string OhneSteuer = "Ohne Steuer";
        public const char SeparatorInBookingText = '/';
        public const int NullVatCodeID = -1;
        public const int NullVatCodeValueID = -1;
        /// <summary>
        /// Unlike the other sentinels, an empty address is marked with 0, not -1.
        /// </summary>
        public const int EmptyAddressID = 0;
        public const int MaxAccountDigitNumber = 6;
        /// <summary>
        /// Allows eight integer digits and four decimal places, matching the four decimals of
        /// HundredPercent.
        /// </summary>
        public const decimal MaxAccountAmount = 99999999.9999m;
        public const decimal HundredPercent = 100.0000m;
    }
    public sealed class VouchersID
    {
        public const int ZahlungsEingangID = 2;
        public const int GutschriftLieferant = 4;
        public const int WirZahlenID = 8;
        public const int GutschriftKunde = 14;
        public const int ImportDienste = 10;
        public const int KKKunden = 29;
        public const int KKFirma = 30;
        public const int GeldTransfer = 26;

    
    }
}
