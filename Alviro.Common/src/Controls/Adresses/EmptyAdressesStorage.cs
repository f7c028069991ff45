/*
 * Implements IAdressesStorage without any data: each query returns a new empty queryable, lookups
 * return null, adding an address returns false and stores nothing, and contact history calls
 * create and delete nothing.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Alviro.Common.Controls.Adresses
{
    public class EmptyAdressesStorage : IAdressesStorage
    {
        #region IAdressesStorage Members

        /// <summary>
        /// A fresh empty list is wrapped each time, so enumerating or filtering the result yields
        /// no items rather than failing.
        /// </summary>
        public System.Linq.IQueryable<IAdress> GetAdresses()
        {
            var empty = new List<IAdress>();
            return empty.AsQueryable();
        }

        public System.Linq.IQueryable<IAdress> GetCustomers()
        {
            var empty = new List<IAdress>();
            return empty.AsQueryable();
        }

        public System.Linq.IQueryable<IAdress> GetEmployees()
        {
            var empty = new List<IAdress>();
            return empty.AsQueryable();
        }

        public System.Linq.IQueryable<IAdress> GetMarkedAddress()
        {
            var empty = new List<IAdress>();
            return empty.AsQueryable();
        }

        public System.Linq.IQueryable<IAdress> GetSuppliers()
        {
            var empty = new List<IAdress>();
            return empty.AsQueryable();
        }

        public IAdress GetAdressByID(int ID)
        {
            // Callers must handle a null result here and from GetEmptyAdress.
            return null;
        }

        /// <summary>
        /// Returning false reports that the address was not added.
        /// </summary>
        public bool AddAdress(IAdress adress)
        {
            return false;
        }

        public IAdress GetEmptyAdress()
        {
            return null;
        }

        #endregion

        #region IDisposable Members

        /// <summary>
        /// Holds no resources, so there is nothing to release.
        /// </summary>
        public void Dispose()
        {
            
        }

        /// <summary>
        /// Returns null to indicate that no contact history entry was created; DeleteContactHistory
        /// ignores its ID.
        /// </summary>
        public int? AddContactHistory(int adressId, string contactType, string message, DateTime date)
        {
            return null;
        }

        public void DeleteContactHistory(int contactHistoryId)
        {
        }

        #endregion
    }
}
