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
        /// module row.
        /// </summary>
        public static void Check()
        {
            if (!File.Exists(AlviroFileSystemSchema.AppdataSdf))
                DbStructure.CreateFile(AlviroFileSystemSchema.AppdataSdf);
            DbStructure.Check(AppDataConnection.GetConnection(), DbStructure.LoadXml("AppData.xml"), null);
        }
    }
}
