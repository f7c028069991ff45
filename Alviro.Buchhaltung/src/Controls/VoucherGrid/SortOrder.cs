/*
 * Two-value sort direction, ascending or descending, reported by ISortOpenBookings.GetSortOrder.
 */
namespace Alviro.Buchhaltung.Controls.VoucherGrid
{
    public enum SortOrder
    {
        ASC,
        DESC
    }
}
