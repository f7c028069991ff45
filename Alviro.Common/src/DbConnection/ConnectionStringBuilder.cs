/*
 * Builds a SQL Server CE connection string, Base64-decoding the stored password with the system
 * default encoding before placing it in the string.
 */
using System;
using System.Data.Common;
using System.Text;

namespace Alviro.Common.DbConnection
{
    public static class ConnectionStringBuilder
    {
        public static String BuildConnectionString(String dbPath, String password)
        {
            DbConnectionStringBuilder connectionString = new DbConnectionStringBuilder();
            connectionString["Data Source"] = dbPath;
            connectionString["Password"] = Encoding.Default.GetString(Convert.FromBase64String(password));
            // Exclusive mode keeps other processes from opening the file while this connection
            // holds it.
            connectionString["Mode"] = "Exclusive";
            return connectionString.ConnectionString;
        }
    }
}
