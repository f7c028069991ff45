using Alviro.Buchhaltung.Controls.VoucherGrid;

namespace Alviro.Buchhaltung.Vouchers.Classes
{
    /// <summary>
    /// Base of the open-item sorters: each Sort call sorts in nextSortOrder and flips it, so a
    /// second click on a caption sorts the other way. The first sort is descending.
    /// </summary>
    public abstract class BaseSorter
    {
        protected SortOrder nextSortOrder = SortOrder.DESC;

        public SortOrder GetSortOrder()
        {
            return nextSortOrder;
        }
    }
}
