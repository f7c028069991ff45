namespace Alviro.Common.Enums
{
    /// <summary>
    /// Which account list of a voucher line a booking shows in: the important accounts
    /// ("Wichtige Konten"), all accounts ("Alle Konten"), the money accounts of a transfer, or the
    /// accounts with a balance.
    /// </summary>
    public enum AccountListType
    {
        popularAccounts = 0,
        allAccounts = 1,
        PrimaryCashFlow = 2,
        BookingsBalance = 3
    }
}
