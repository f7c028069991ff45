/*
 * Hands out the shared application-data connection, opening it in ConnectionPool from the
 * AppdataSdf path on first request and reusing the pooled entry afterwards.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace Alviro.Common.DbConnection
{
    public static class AppDataConnection
    {

        const String Password = "UEhCG6WWC3jSGGO=";
        public static IDbConnection GetConnection()
        {
            IDbConnection connnection = ConnectionPool.GetConnection(ConnectionNames.AppData);
            // If opening fails, the pool has already logged the error and raised its event, and
            // null is returned to the caller.
            if (connnection == null && ConnectionPool.OpenConnection(ConnectionNames.AppData, AlviroFileSystemSchema.AppdataSdf, Password))
                  connnection = ConnectionPool.GetConnection(ConnectionNames.AppData);
            return connnection;
        }
    }
}
