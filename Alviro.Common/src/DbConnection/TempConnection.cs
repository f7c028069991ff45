/*
 * Gives a caller a private pooled connection under a name built from the current clock ticks, and
 * removes that name from ConnectionPool when disposed. Each GetConnection call replaces any
 * connection already open under the name with a fresh one, so objects returned earlier end up
 * closed and disposed.
 */
using System;
using System.Data;

namespace Alviro.Common.DbConnection
{
    public class TempConnection : IDisposable
    {
        private Boolean isDisposed;
        private String Password = "";
        private String DbPath = "";
        private String ConnectionName = "temporary";

            public TempConnection(String dbPath, String password)
            {
                Password = password;
                DbPath = dbPath;
                ConnectionName = GenerateName();
            }

            private String GenerateName()
            {
                return "conn" + DateTime.Now.Ticks.ToString();
            }
        public IDbConnection GetConnection()
            {
                IDbConnection connection = ConnectionPool.GetConnection(ConnectionName);
                if (connection != null)
                {
                    // The old connection is removed first, because OpenConnection would fail on a
                    // name that is already pooled.
                    ConnectionPool.KillConnection(ConnectionName);
                    connection = null;
                }
                if (ConnectionPool.OpenConnection(ConnectionName, DbPath, Password))
                    connection = ConnectionPool.GetConnection(ConnectionName);
                return connection;
            }

        public void Dispose()
        {
            // The flag makes repeated Dispose calls do nothing; KillConnection would also ignore a
            // name that is already gone.
            if (!isDisposed)
            {
                ConnectionPool.KillConnection(ConnectionName);
                isDisposed = true;
                GC.SuppressFinalize(this);
            }
        }
    }
}
