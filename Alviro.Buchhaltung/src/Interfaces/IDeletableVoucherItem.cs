/*
 * Contract with one parameterless Delete method for voucher items that can be removed.
 */
namespace Alviro.Buchhaltung.Interfaces
{
    public interface IDeletableVoucherItem
    {
        void Delete();
    }
}
