using System;
using System.Linq;
using Alviro.Common.Controls.Adresses;
using Alviro.Common.DbConnection;
using Alviro.Common.Utils;
using DataAccess.Persistence;

namespace DataAccess.Adressen
{
    /// <summary>
    /// The addresses and their contact history in the open company (the "finanz" connection). The
    /// connection is looked up on each call, so one storage serves whichever company is open.
    /// The lists are queries: they are read when the grid binds them.
    /// </summary>
    public class AdressesStorage : IAdressesStorage
    {
        private readonly IIntegrityRules integrityRules;

        public AdressesStorage(IIntegrityRules integrityRules)
        {
            this.integrityRules = integrityRules;
        }

        private static AlviroDataContext NewContext()
        {
            return new AlviroDataContext(ConnectionPool.GetConnection(ConnectionNames.Finanz));
        }

        #region IAdressesStorage Members

        public IQueryable<IAdress> GetAdresses()
        {
            return NewContext()._addresses;
        }

        public IQueryable<IAdress> GetCustomers()
        {
            return NewContext()._addresses.Where(a => a.IsCustomer);
        }

        public IQueryable<IAdress> GetEmployees()
        {
            return NewContext()._addresses.Where(a => a.IsEmployee);
        }

        public IQueryable<IAdress> GetSuppliers()
        {
            return NewContext()._addresses.Where(a => a.IsSupplier);
        }

        public IQueryable<IAdress> GetMarkedAddress()
        {
            return NewContext()._addresses.Where(a => a.IsMarked);
        }

        /// <summary>
        /// null when no address has the ID.
        /// </summary>
        public IAdress GetAdressByID(int ID)
        {
            using (AlviroDataContext dc = NewContext())
            {
                return dc._addresses.SingleOrDefault(a => a.AddressID == ID);
            }
        }

        /// <summary>
        /// Stores a new address (one from GetEmptyAdress); false when it could not be stored.
        /// </summary>
        public bool AddAdress(IAdress adress)
        {
            try
            {
                using (AlviroDataContext dc = NewContext())
                {
                    dc._addresses.InsertOnSubmit((_address)adress);
                    dc.SubmitChanges();
                }
                return true;
            }
            catch (Exception exception)
            {
                Logger.LogException(exception);
                return false;
            }
        }

        /// <summary>
        /// A new address, not stored until AddAdress.
        /// </summary>
        public IAdress GetEmptyAdress()
        {
            return new _address();
        }

        /// <summary>
        /// Returns the ID of the new history entry.
        /// </summary>
        public int? AddContactHistory(int adressId, string contactType, string message, DateTime date)
        {
            _contactHistory history = new _contactHistory
                                      {
                                          AddressID = adressId,
                                          ContactType = contactType,
                                          Description = message,
                                          ContactDate = date
                                      };
            using (AlviroDataContext dc = NewContext())
            {
                dc._contactHistories.InsertOnSubmit(history);
                dc.SubmitChanges();
            }
            return history.ContactHistoryID;
        }

        public void DeleteContactHistory(int contactHistoryId)
        {
            using (AlviroDataContext dc = NewContext())
            {
                dc._contactHistories.DeleteAllOnSubmit(dc._contactHistories.Where(h => h.ContactHistoryID == contactHistoryId));
                dc.SubmitChanges();
            }
        }

        #endregion

        #region IDisposable Members

        /// <summary>
        /// Holds no connection of its own, so there is nothing to release.
        /// </summary>
        public void Dispose()
        {
        }

        #endregion
    }
}
