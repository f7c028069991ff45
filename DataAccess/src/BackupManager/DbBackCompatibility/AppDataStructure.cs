using System;
using System.IO;
using Alviro.Common;
using Alviro.Common.DbConnection;

namespace DataAccess.BackupManager.DbBackCompatibility
{
    /// <summary>
    /// The schema of AppData (data\app\appdata.sdf): the registered companies and the modules with
    /// their versions.
    /// </summary>
    public static class AppDataStructure
    {
        /// <summary>
        /// Creates AppData if the file is missing, then its missing tables, columns and the
        /// module row. False when the file can't be opened.
        /// </summary>
        public static bool Check()
        {
            if (!File.Exists(AlviroFileSystemSchema.AppdataSdf))
                DbStructure.CreateFile(AlviroFileSystemSchema.AppdataSdf);
            var connection = AppDataConnection.GetConnection();
            if (connection != null)
                DbStructure.Check(connection, DbStructure.LoadXml("AppData.xml"), null);
            return connection != null;
        }
    }
}
