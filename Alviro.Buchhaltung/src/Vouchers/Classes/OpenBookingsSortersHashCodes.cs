/*
 * Fixed integer codes, 101 to 104, one for each open-bookings sorter kind.
 */
namespace Alviro.Buchhaltung.Vouchers.Classes
{
    enum OpenBookingsSortersHashCodes
    {
        ByOpenVoucherSorter = 101, 
        ByBookingTextSorter = 102,
        ByKreditkartenSorter = 103,
        SortByAdresse = 104
    }
}
