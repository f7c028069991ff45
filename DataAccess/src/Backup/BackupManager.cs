using System;
using System.IO;
using System.IO.Compression;
using System.Linq;
using Alviro.Common;
using Alviro.Common.DbConnection;
using Alviro.Common.Utils;

namespace DataAccess.Backup
{
    /// <summary>
    /// Backups of the open company: its database file in a zip.
    /// </summary>
    public static class BackupManager
    {
        /// <summary>
        /// A backup is made after every so many booked vouchers.
        /// </summary>
        public const int VouchersPerBackup = 10;

        /// <summary>
        /// Zips the company file into backupFile (replacing it); the connections are closed meanwhile.
        /// The password is not applied. false when it failed.
        /// </summary>
        public static bool BackupData(string password, string backupFile)
        {
            try
            {
                string database = AlviroFileSystemSchema.CurrentCompanySdf;
                using (CompanyDBConnectionManagement.CloseCurrentConnections())
                {
                    if (File.Exists(backupFile))
                        File.Delete(backupFile);
                    using (ZipArchive zip = ZipFile.Open(backupFile, ZipArchiveMode.Create))
                    {
                        zip.CreateEntryFromFile(database, Path.GetFileName(database));
                    }
                }
                return true;
            }
            catch (Exception exception)
            {
                Logger.LogException(exception);
                return false;
            }
        }

        /// <summary>
        /// When the number of booked vouchers reaches a multiple of VouchersPerBackup, a backup goes
        /// into the company's backup folder, named by the time.
        /// </summary>
        public static void BackupDataByVoucherAmount()
        {
            int count;
            using (AlviroDataContext dc = FinanzData.Context())
            {
                count = dc._vouchers.Count(v => !v.IsTemplate);
            }
            if (count > 0 && count % VouchersPerBackup == 0)
                BackupData(null, Path.Combine(AlviroFileSystemSchema.CurrentCompanyBackupDirectory, "Backup_" + DateTime.Now.ToString("yyyyMMdd_HHmmss") + ".zip"));
        }
    }
}
