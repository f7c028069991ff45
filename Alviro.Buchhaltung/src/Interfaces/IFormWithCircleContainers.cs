/*
 * Extends ISimpleVoucherForm with two read-write ItemsIterator properties, one named for brutto
 * values and one for the account list.
 */
using Alviro.Buchhaltung.Vouchers.Classes;

namespace Alviro.Buchhaltung.Interfaces
{
    public interface IFormWithCircleContainers : ISimpleVoucherForm
    {
        ItemsIterator bruttoContainer
        {
            get;
            set;
        }
        ItemsIterator accountListContainer
        {
            get;
            set;
        }
    }
}
