/*
 * Manages the company database connection held in ConnectionPool under the Finanz name, plus
 * short-lived test and temporary connections, all opened with the same stored password. Switching
 * companies closes the current Finanz connection, records the new path in AlviroFileSystemSchema
 * and reopens. Repair needs the file free, so it closes the connection, runs the SQL CE repair
 * engine and then reopens the current company file.
 */
using System;
using System.Data.SqlServerCe;
using System.Windows.Forms;
using System.Security.Cryptography;
using Alviro.Common.Utils;

namespace Alviro.Common.DbConnection
{
    public static class CompanyDBConnectionManagement
    {
         private const String DefaultDbPassword = "UEhCG6WWC3jSGGO=";
        

        public static Boolean TryOpenConnectionTo(String dbPath)
        {
            Boolean result = false;
            try
            {
                // Removes the old Finanz entry first, because otherwise OpenConnection would find
                // the name already in the pool and return false.
                CloseCurrentCompanyDBConnection();
                AlviroFileSystemSchema.SetCurrentDatabasePath(dbPath);                
                result = ConnectionPool.OpenConnection(ConnectionNames.Finanz, AlviroFileSystemSchema.CurrentCompanySdf, DefaultDbPassword);
            }
            catch (Exception exception)
            {
                Logger.LogException(exception);
            }
            return result;
        }
        public static Boolean TestDb(String dbPath)
        {
            Boolean result = false;
            try
            {
                
                // The file is opened under the TestDb name only to prove it can be opened, and the
                // entry is removed right away so the name is free for the next test.
                if (ConnectionPool.OpenConnection(ConnectionNames.TestDb, dbPath, DefaultDbPassword))
                {
                    result = true;
                    ConnectionPool.KillConnection(ConnectionNames.TestDb);
                }
            }
            catch (Exception exception)
            {
                Logger.LogException(exception);
            }
            return result;
        }
        public static TempConnection OpenTempConnection(String dbPath)
        {

            return new TempConnection(dbPath, DefaultDbPassword);
        }
        public static void CloseCurrentCompanyDBConnection()
        {
            ConnectionPool.KillConnection(ConnectionNames.Finanz);
        }
        public static TemporaryClosedConnectionsWatcher CloseCurrentConnections()
        {
            // Connections are closed but keep their pool entries, so RefreshConnections can later
            // reopen them in place.
            ConnectionPool.CloseAllConnections();
            return new TemporaryClosedConnectionsWatcher();
        }


        public static void RepairCurrentCompanyDB()
        {
            String connctionString = ConnectionStringBuilder.BuildConnectionString(AlviroFileSystemSchema.CurrentCompanySdf, DefaultDbPassword);
            
            
            CloseCurrentCompanyDBConnection();

            // Repair runs on the closed file and recovers corrupted rows; an exception here
            // reaches the caller, because nothing in this method catches it.
            using (SqlCeEngine engine = new SqlCeEngine(connctionString))
            {
                engine.Repair(connctionString, RepairOption.RecoverCorruptedRows);
            }
            // Passes the current company file back through TryOpenConnectionTo to restore the
            // Finanz connection.
            TryOpenConnectionTo(AlviroFileSystemSchema.CurrentCompanySdf);
        }
    }
}
