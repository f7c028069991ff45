/*
 * Storage of addresses and their contact history, to be disposed after use. It queries all
 * addresses or one role as IQueryable, fetches by id, adds addresses, and adds or deletes history
 * entries.
 */
using System;
using System.Linq;

namespace Alviro.Common.Controls.Adresses
{
    public interface IAdressesStorage : IDisposable
    {
        IQueryable<IAdress> GetAdresses();
        IQueryable<IAdress> GetCustomers();
        IQueryable<IAdress> GetEmployees();
        IQueryable<IAdress> GetSuppliers();
        IQueryable<IAdress> GetMarkedAddress();
        IAdress GetAdressByID(int ID);
        bool AddAdress(IAdress adress);
        IAdress GetEmptyAdress();
        int? AddContactHistory(int adressId, string contactType, string message, DateTime date);
        void DeleteContactHistory(int contactHistoryId);
    }
}
