/*
 * Runs one-off data and schema corrections against a company's finance database and the shared
 * app-data database during an install or upgrade. The methods open their own data context or
 * command on the pooled "finanz" connection or on the app-data connection, apply one correction
 * and commit it. Most of them catch any exception, log it and write a console message, so one
 * failed step does not stop the caller's sequence. Program.Main calls the per-company methods
 * inside its company loop, and calls SetCurrentVersion and CheckAndUpdateAppDataStructure once
 * after the loop.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data.SqlServerCe;
using DataAccess;
using System.Data.Linq.Mapping;
using Alviro.Common.Utils;
using System.Data.Linq;
using DataAccess.BackupManager.DbBackCompatibility;
using DataAccess.Classes;

namespace InstallVersion
{
    public static class CurrentVersion
    {
        /// <summary>
        /// Get Current Version to control user with actual version. Need quick start when version is incorrect
        /// </summary>
        public static Boolean SetCurrentVersion()
        {
            // Parameterized update that writes the version string for the module row whose name
            // matches; both values are bound just below.
            String sqlString = "UPDATE modules SET Version = @Version WHERE Name = @Name";
            // The connection comes from the app-data connection holder rather than the per-company
            // pool, which is why Main calls this once, outside its company loop.
            using (SqlCeCommand command = new SqlCeCommand(sqlString,
                                            (SqlCeConnection)Alviro.Common.DbConnection.AppDataConnection.GetConnection()))
            {
                command.Parameters.AddWithValue("@Version", "6.0.066");
                command.Parameters.AddWithValue("@Name", "Alviro Finanz");
                try
                {
                    // The method returns true only when the reader yields a row; any exception is
                    // logged and turned into false.
                    using (SqlCeDataReader rs = command.ExecuteReader())
                    {
                        if (rs.Read())
                        {
                            return true;
                        }
                        else return false;
                    }
                }
                catch (Exception e)
                {
                    Logger.LogException(e);
                    return false;
                }
            }
        }
    
        public static void UpdateAccountGroupName()
        {
            try
            {
                using (AlviroDataContext dc = new AlviroDataContext(
                               Alviro.Common.DbConnection.ConnectionPool.GetConnection("finanz")))
                {
                    // Looks up account group number 39 only. If that group is absent nothing is
                    // changed, and rerunning just writes the same name again.
                    var gs = dc._accountGroups.FirstOrDefault(item => item.GroupNum == 39);
                    if (gs != null)
                    {
                        gs.GroupName = "Erlösminderung";
                        dc.SubmitChanges();
                    }
                }
            }
            catch (Exception e)
            {
                Logger.LogException(e);
                Console.WriteLine("Can not load assembly of change a group name");
            }
        }

        public static void UpdateYearDateFrom()
        {
            try
            {
                using (AlviroDataContext dc = new AlviroDataContext(
                               Alviro.Common.DbConnection.ConnectionPool.GetConnection("finanz")))
                {
                    // Loads all years into memory first, then strips the time of day from
                    // YearFrom. For example, 2015-01-01 13:45:10 becomes 2015-01-01 00:00:00,
                    // while values already at midnight stay equal.
                    List<_year> years = dc._years.ToList();
                    foreach (_year row in years)
                    {
                        row.YearFrom = new DateTime(row.YearFrom.Year,
                                             row.YearFrom.Month, row.YearFrom.Day, 0, 0, 0);
                        dc.SubmitChanges();
                    }
                }
            }
            catch (Exception e)
            {
                Logger.LogException(e);
                Console.WriteLine("Can not load assembly to change a year date.");
            }
        }

        public static void UpdateYearDateFromAnfangswerte()
        {
            try
            {
                using (AlviroDataContext dc = new AlviroDataContext(
                                        Alviro.Common.DbConnection.ConnectionPool.GetConnection("finanz")))
                {
                    // Selects vouchers whose VoucherNum is 1 and sets their CreatedDate to
                    // midnight, the same way UpdateYearDateFrom does. Count() runs its own query
                    // before ToList loads the rows.
                    var vouchers = dc._vouchers.Where(x => x.VoucherNum.Equals(1));
                    if (vouchers.Count() > 0)
                    {
                        List<_voucher> p = vouchers.ToList();
                        foreach (_voucher row in p)
                        {
                            row.CreatedDate = new DateTime(row.CreatedDate.Year,
                                                 row.CreatedDate.Month, row.CreatedDate.Day, 0, 0, 0);
                            dc.SubmitChanges();
                        }
                    }
                }
            }
            catch (Exception e)
            {
                Logger.LogException(e);
                Console.WriteLine("Can not load assembly to change a voucher date.");
            }
        }

        // 1308: new datatype for outputs
        internal static void AddSchriftlichContactType()
        {
            try
            {
                using (AlviroDataContext dc = new AlviroDataContext(Alviro.Common.DbConnection.ConnectionPool.GetConnection("finanz")))
                {
                    // A row is inserted only when no contact type with exactly this name exists,
                    // so repeated runs add no duplicates.
                    var contactType = dc._contactTypes.FirstOrDefault(item => item.ContactType == "Schriftlich");
                    if (contactType == null)
                    {
                        contactType = new _contactType();
                        contactType.ContactType = "Schriftlich";
                        dc._contactTypes.InsertOnSubmit(contactType);
                        dc.SubmitChanges();
                    }
                }
            }
            catch (Exception e)
            {
                Logger.LogException(e);
                Console.WriteLine("Can not load assembly to change a voucher date.");
            }
        }
        #region Database Change Management 5.0.102

        internal static void CheckAndUpdateFinanzDbStructure()
        {
            // do Database backCopmatibility
            FinanzDbStructure.Check(Alviro.Common.DbConnection.ConnectionPool.GetConnection("finanz"), null);
        }

        #endregion
        #region AppData database backward compatibility

        internal static void CheckAndUpdateAppDataStructure()
        {
            // Like the finance check above, there is no catch here, so an exception from the
            // app-data structure check reaches the caller.
            AppDataStructure.Check();
        }

        #endregion

        #region Performance

        internal static void CheckIndexes()
        {
            try
            {
                // Counts indexes named Indexes on the table and creates the index only when the
                // count is 0, so a rerun does not recreate it. Each table's check sits in its own
                // try with an empty catch: a failure for one table is skipped silently and the
                // next table is still checked.
                int goIndex = PlainSql.ExecuteOn(Alviro.Common.DbConnection.ConnectionPool.GetConnection("finanz"))
                    .Single<int>("SELECT COUNT(*) FROM INFORMATION_SCHEMA.INDEXES WHERE INDEX_Name = N'Indexes' AND TABLE_NAME = N'_vouchers'");
                if (goIndex == 0)
                    PlainSql.ExecuteOn(Alviro.Common.DbConnection.ConnectionPool.GetConnection("finanz"))
                        .Command("CREATE INDEX Indexes ON _vouchers (VoucherID, ClosedMWSTPeriod, IsTemplate, CreatedDate, IsInitial, AccountSollID, AccountHabenID)");
            }
            catch (Exception)
            {
            }
            try
            {
                int goIndex = PlainSql.ExecuteOn(Alviro.Common.DbConnection.ConnectionPool.GetConnection("finanz"))
                    .Single<int>("SELECT COUNT(*) FROM INFORMATION_SCHEMA.INDEXES WHERE INDEX_Name = N'Indexes' AND TABLE_NAME = N'_bookings'");
                if (goIndex == 0)
                    PlainSql.ExecuteOn(Alviro.Common.DbConnection.ConnectionPool.GetConnection("finanz"))
                        .Command("CREATE INDEX Indexes ON _bookings (VoucherID, VatCodeID, AccountID, IsStampAccount)");
            }
            catch (Exception)
            {
            }
            try
            {
                int goIndex = PlainSql.ExecuteOn(Alviro.Common.DbConnection.ConnectionPool.GetConnection("finanz"))
                    .Single<int>("SELECT COUNT(*) FROM INFORMATION_SCHEMA.INDEXES WHERE INDEX_Name = N'Indexes' AND TABLE_NAME = N'_vatCodes'");
                if (goIndex == 0)
                    PlainSql.ExecuteOn(Alviro.Common.DbConnection.ConnectionPool.GetConnection("finanz"))
                        .Command("CREATE INDEX Indexes ON _vatCodes (AccountID, Code)");
            }
            catch (Exception)
            {
            }
            try
            {
                int goIndex = PlainSql.ExecuteOn(Alviro.Common.DbConnection.ConnectionPool.GetConnection("finanz"))
                    .Single<int>("SELECT COUNT(*) FROM INFORMATION_SCHEMA.INDEXES WHERE INDEX_Name = N'Indexes' AND TABLE_NAME = N'_accounts'");
                if (goIndex == 0)
                    PlainSql.ExecuteOn(Alviro.Common.DbConnection.ConnectionPool.GetConnection("finanz"))
                        .Command("CREATE INDEX Indexes ON _accounts (IsMWST)");
            }
            catch (Exception)
            {
            }
        }
        #endregion

        #region Anpassungen für SaldoSatz 2018

        internal static void UpdateVatValidToForSaldosatz2018()
        {
            try
            {
                // Only saldo-type companies are changed. This reads global.CurrentCompany, so it
                // depends on Main loading the company before calling it.
                if (global.CurrentCompany.CompanyType != Alviro.Common.Enums.COMPANY_TYPE.SALDO)
                    return;
                using (AlviroDataContext dc = new AlviroDataContext(
                        Alviro.Common.DbConnection.ConnectionPool.GetConnection("finanz")))
                {
                    // ValidTo values equal to 2018-01-01 00:00:00 are moved back one second, to
                    // 2017-12-31 23:59:59.
                    DateTime wrongValidTo2018 = new DateTime(2018, 1, 1, 0, 0, 0);
                    DateTime rightValidTo2017 = wrongValidTo2018.AddSeconds(-1);

                    var codes = dc._vatCodeValues.Where(item => item.ValidTo != null && item.ValidTo.Value == wrongValidTo2018);
                    foreach(var item in codes)
                        item.ValidTo = rightValidTo2017;

                    // A single SubmitChanges writes all modified rows together; when nothing
                    // matched, there is nothing to write.
                    dc.SubmitChanges();
                }
            }
            catch (Exception e)
            {
                Logger.LogException(e);
                Console.WriteLine("Can not load assembly to change a voucher date.");
            }
        }

        #endregion
    }
}
