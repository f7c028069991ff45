/*
 * Tests the address storage on a company database created in a temporary folder. TempCompany
 * creates that database, opens it as the current company connection and builds the storage. xUnit
 * creates a new instance for each test and calls Dispose afterwards, so every test starts from an
 * empty file. Tests store addresses through Add and read them back through the role lists, lookup
 * by ID and the formatted strings; contact history is read through a separate data context.
 */
using System;
using System.Linq;
using Alviro.Common.Controls.Adresses;
using Alviro.Common.DbConnection;
using DataAccess;
using DataAccess.Adressen;
using DataAccess.BackupManager.DbBackCompatibility;
using DataAccess.Persistence;
using Xunit;

namespace Alviro.Tests.Adressen
{
    /// <summary>
    /// The address storage on a new company file, opened as the current company.
    /// </summary>
    public abstract class TempCompany : IDisposable
    {
        private readonly TempFolder folder = new TempFolder();
        protected readonly AdressesStorage storage;

        protected TempCompany()
        {
            string path = folder.File("firma.sdf");
            FinanzDbStructure.CreateCompanyDb(path, null);
            // The storage works through the current company connection, so the connection must be
            // open before any storage call; AddAdress fails without it, as a test below shows.
            Assert.True(CompanyDBConnectionManagement.TryOpenConnectionTo(path));
            storage = new AdressesStorage(new IntegrityCenter());
        }

        public void Dispose()
        {
            // Closes the company connection before the folder is removed, so the database file is
            // no longer the open company when it is deleted.
            CompanyDBConnectionManagement.CloseCurrentCompanyDBConnection();
            folder.Dispose();
        }

        /// <summary>
        /// Starts from the storage's empty template (ID 0), lets the caller fill it and requires
        /// the insert to succeed; the returned object then carries the ID assigned on insert.
        /// </summary>
        protected _address Add(Action<_address> fill)
        {
            var address = (_address)storage.GetEmptyAdress();
            fill(address);
            Assert.True(storage.AddAdress(address));
            return address;
        }
    }

    public class AdressesStorageTests : TempCompany
    {
        private static string[] Names(IQueryable<IAdress> addresses)
        {
            // Materialises the query first, names each entry by company or, for a person without
            // one, by surname, and sorts so the checks do not depend on query order.
            return addresses.ToList().Cast<_address>().Select(a => a.CompanyName ?? a.Name).OrderBy(n => n).ToArray();
        }

        [Fact]
        public void AddedAddressesAreListedByTheirRoles()
        {
            IAdress empty = storage.GetEmptyAdress();
            Assert.Equal(0, empty.AddressID);
            Assert.Empty(storage.GetAdresses());

            _address muster = Add(a => { a.IsCompany = a.IsCustomer = true; a.CompanyName = "Muster AG"; a.Vorname = "Hans"; a.Name = "Muster"; a.Strasse = "Bahnhofstrasse"; a.Num = "5"; a.PLZ = "8001"; a.Ort = "Zürich"; });
            // The post box is flagged as main, so both formatted strings below use the post box
            // lines and the post office town instead of Ort.
            Add(a => { a.IsCompany = a.IsSupplier = true; a.CompanyName = "Holz GmbH"; a.Postfach = "Postfach 12"; a.PostPLZ = "3000"; a.PostOrt = "Bern"; a.Ort = "Köniz"; a.IsPostfactMain = true; });
            Add(a => { a.IsEmployee = a.IsMarked = true; a.Anrede = "Frau"; a.Vorname = "Anna"; a.Name = "Meier"; a.Ort = "Basel"; });

            Assert.Equal(new[] { "Holz GmbH", "Meier", "Muster AG" }, Names(storage.GetAdresses()));
            Assert.Equal(new[] { "Muster AG" }, Names(storage.GetCustomers()));
            Assert.Equal(new[] { "Holz GmbH" }, Names(storage.GetSuppliers()));
            Assert.Equal(new[] { "Meier" }, Names(storage.GetEmployees()));
            Assert.Equal(new[] { "Meier" }, Names(storage.GetMarkedAddress()));

            var found = (_address)storage.GetAdressByID(muster.AddressID);
            Assert.True(muster.AddressID > 0);
            Assert.Equal("Bahnhofstrasse", found.Strasse);
            // The full string joins company, first and last name, street with number, and postcode
            // with town; the simple one keeps company, name and town.
            Assert.Equal("Muster AG, Hans Muster, Bahnhofstrasse 5, 8001 Zürich", found.GetFormatedAddressString());
            Assert.Equal("Muster AG, Hans Muster, Zürich", found.GetSimpleFormatedAddressString());
            // An unknown ID gives null rather than an exception.
            Assert.Null(storage.GetAdressByID(muster.AddressID + 100));

            IAdress holz = storage.GetSuppliers().Single();
            Assert.Equal("Holz GmbH, Postfach 12, 3000 Bern", holz.GetFormatedAddressString());
            Assert.Equal("Holz GmbH, Bern", holz.GetSimpleFormatedAddressString());
        }

        [Fact]
        public void AddAdressReportsFalseWhenNoCompanyIsOpen()
        {
            // Without a current company connection AddAdress answers false instead of throwing.
            CompanyDBConnectionManagement.CloseCurrentCompanyDBConnection();

            Assert.False(storage.AddAdress(storage.GetEmptyAdress()));
        }

        [Fact]
        public void ContactHistoryIsAddedAndDeleted()
        {
            _address muster = Add(a => { a.IsCustomer = true; a.CompanyName = "Muster AG"; });
            var date = new DateTime(2024, 3, 14, 10, 30, 0);

            int? id = storage.AddContactHistory(muster.AddressID, "Telefon", "Offerte besprochen", date);
            int? other = storage.AddContactHistory(muster.AddressID, "Schriftlich", "Offerte gesandt", date.AddDays(1));

            // A fresh data context on the pooled connection shows what the database holds, apart
            // from the storage.
            using (var dc = new AlviroDataContext(ConnectionPool.GetConnection(ConnectionNames.Finanz)))
            {
                _contactHistory history = dc._contactHistories.Single(h => h.ContactHistoryID == id.Value);
                Assert.Equal(muster.AddressID, history.AddressID);
                Assert.Equal("Telefon", history.ContactType);
                Assert.Equal("Offerte besprochen", history.Description);
                Assert.Equal(date, history.ContactDate);
            }

            // Only the given entry is removed; the second one stays, as the next read proves.
            storage.DeleteContactHistory(id.Value);

            using (var dc = new AlviroDataContext(ConnectionPool.GetConnection(ConnectionNames.Finanz)))
                Assert.Equal(new[] { other.Value }, dc._contactHistories.Select(h => h.ContactHistoryID).ToArray());
        }
    }
}
