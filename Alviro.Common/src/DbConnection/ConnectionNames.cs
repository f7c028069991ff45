/*
 * Pool keys for the company, application-data and test connections in ConnectionPool.
 */
using System;

namespace Alviro.Common.DbConnection
{
    public sealed class ConnectionNames
    {
        public const String Finanz = "finanz";
        public const String AppData = "appdata";
        public const String TestDb = "testdb";
    }
}
