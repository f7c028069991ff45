/*
 * Keeps opened SQL Server CE connections in a static dictionary keyed by name, so callers across
 * the program share one open connection per name. OpenConnection adds entries, GetConnection looks
 * them up, and KillConnection closes, disposes and removes them. CloseAllConnections and
 * RefreshConnections close and reopen entries without removing them. Open failures are logged and
 * reported through the CanNotConnectToDatabase event instead of being thrown.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlServerCe;
using System.Windows.Forms;
using Alviro.Common.Enums;
using Alviro.Common.Utils;

namespace Alviro.Common.DbConnection
{
    public static class ConnectionPool
    {

        private static Dictionary<String, IDbConnection> pool;

        // Observer pattern. Fire when can't connect to database
        public static event Action<PanicLevel, string> CanNotConnectToDatabase;

        static ConnectionPool()
        {
            pool = new Dictionary<String, IDbConnection>();
        }

        public static IDbConnection GetConnection(String connName)
        {
            IDbConnection connection = null;
            // Returns null when no connection is registered under the name, and callers use that
            // as the signal to open one.
            pool.TryGetValue(connName, out connection);
            return connection;
        }
        public static Boolean OpenConnection(String connName, String dbPath, String password)
        {
            Boolean result = true;
            try
            {
                
                
                String connectionString = ConnectionStringBuilder.BuildConnectionString(dbPath, password);
                SqlCeConnection connection = new SqlCeConnection(connectionString);
                connection.Open();
                
                // The entry is added only after Open succeeds; if the name is already in the pool,
                // Add throws and the catch turns that into false.
                pool.Add(connName, connection);
            }
            catch (Exception exception)
            {
                Logger.LogMessage( "Can not open connection to  database: " + dbPath + "  " + exception.Message);
                Logger.LogException(exception);
                if (CanNotConnectToDatabase != null)
                    CanNotConnectToDatabase( PanicLevel.Critical, dbPath);
                result = false;
            }
            return result;
        }
        public static void KillConnection(String connName)
        {
            IDbConnection connection = null;
            if (pool.TryGetValue(connName, out connection))
            {
                if (connection != null)
                {
                    connection.Close();
                    connection.Dispose();
                    connection = null;
                }
                // The name is removed even when its stored value was null, so the name can be
                // reused.
                pool.Remove(connName);
            }
        }
        internal static void CloseAllConnections()
        {
            foreach (IDbConnection conn in pool.Values)
                conn.Close();
        }
        /// <summary>
        /// Reopens only entries that are not Open, such as those closed by CloseAllConnections.
        /// </summary>
        internal static void RefreshConnections()
        {
            foreach (IDbConnection conn in pool.Values)
                if (conn != null)
                    if (conn.State != ConnectionState.Open)
                        conn.Open();
        }

    }
}
