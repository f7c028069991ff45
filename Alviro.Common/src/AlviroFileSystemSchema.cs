/*
 * Builds the application's folder layout under the executable's base directory and tracks which
 * company database is current. The static constructor derives the data, app, db, logs and modules
 * paths, creates the data, app, db and logs folders when missing, then selects the demo database
 * and sets the appdata database path. SetCurrentDatabasePath resolves a database path against the
 * db folder and refreshes the backup folder beside it. CreateFolderForNewCompany adds the next
 * free numbered "firma" folder under the db folder, and ExtractDbFolderName turns such a full path
 * back into a db-relative name.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;

namespace Alviro.Common
{
    public static class AlviroFileSystemSchema
    {
        public const string DemoCompanySdf = @"demo/demo.sdf";

        public static readonly string ApplicationRoot = AppDomain.CurrentDomain.BaseDirectory;
        public static readonly string DataDirectory;
        public static readonly string ApplicationDataDirectory;
        public static readonly string ApplicationDatabaseDirecroty;
        public static readonly string ApplicationLogsDirectory;
        private static string _CurrentCompanyBackupDirectory;
        public static string CurrentCompanyBackupDirectory
        {
            get { return _CurrentCompanyBackupDirectory; }
        }
        //current workin company database
        private static string _CurrentCompanyDatabasePath;
        public static string CurrentCompanySdf
        {
            get { return _CurrentCompanyDatabasePath; }
        }
        public static readonly string ModulesDirectory;

        //contains appdata file
        public static readonly string AppdataSdf;

        static AlviroFileSystemSchema()
        {
            DataDirectory = System.IO.Path.Combine(ApplicationRoot, "data");
            ApplicationDataDirectory = DataDirectory + "\\app";
            ApplicationDatabaseDirecroty = DataDirectory + "\\db";
            ApplicationLogsDirectory = System.IO.Path.Combine(ApplicationRoot, "logs");
            ModulesDirectory = System.IO.Path.Combine(DataDirectory, "modules");
            //init directoryes
            if (!Directory.Exists(DataDirectory))
            {
                Directory.CreateDirectory(DataDirectory);
            }
            if (!Directory.Exists(ApplicationDataDirectory))
            {
                Directory.CreateDirectory(ApplicationDataDirectory);
            }
            if (!Directory.Exists(ApplicationDatabaseDirecroty))
            {
                Directory.CreateDirectory(ApplicationDatabaseDirecroty);
            }
            if (!Directory.Exists(ApplicationLogsDirectory))
            {
                Directory.CreateDirectory(ApplicationLogsDirectory);
            }

            // This runs after the db folder exists, so the demo database resolves to
            // db\demo/demo.sdf and its backup folder db\demo\backup can be created.
            SetCurrentDatabasePath(AlviroFileSystemSchema.DemoCompanySdf);

            AppdataSdf = Path.Combine(ApplicationDataDirectory, "appdata.sdf");
        }

        public static void SetCurrentDatabasePath(string dbPath)
        {
            // Path.Combine returns dbPath unchanged when it is rooted, so an absolute path is used
            // as given instead of being placed under the db folder.
            _CurrentCompanyDatabasePath = System.IO.Path.Combine(AlviroFileSystemSchema.ApplicationDatabaseDirecroty, dbPath);
            UpdateCurrentCompanyBackupPath();

        }

        private static void UpdateCurrentCompanyBackupPath()
        {
            // The backup folder sits next to the database file, for example db\firma002\x.sdf
            // gives db\firma002\backup, and it is created on every path change.
            _CurrentCompanyBackupDirectory = Path.Combine(Path.GetDirectoryName(CurrentCompanySdf), "backup");
            if (!Directory.Exists(CurrentCompanyBackupDirectory))
            {
                Directory.CreateDirectory(CurrentCompanyBackupDirectory);
            }
        }

        public static string CreateFolderForNewCompany()
        {
            string[] existingCompanies = Directory.GetDirectories(AlviroFileSystemSchema.ApplicationDatabaseDirecroty, "firma*");
            existingCompanies = existingCompanies.OrderBy(item => item).ToArray();
            // With exactly one folder, numbering starts at that folder's number, otherwise at 1.
            // The loop then walks the sorted folders and stops at the first gap. For firma001,
            // firma002 and firma004 it gives firma003. A single firma005 gives firma006, and no
            // folders give firma001. A suffix that is not a number makes int.Parse throw.
            int compNumber = existingCompanies.Length == 1 ? int.Parse(existingCompanies[0].Remove(0, existingCompanies[0].LastIndexOf(@"firma") + 5)) : 1;
            string nextCompanyFolder = string.Empty;
            foreach (string item in existingCompanies)
            {
                var x = item.Remove(0, item.LastIndexOf(@"firma") + 5);
                int folderIndex = int.Parse(x);
                if (folderIndex != compNumber)
                {
                    break;
                }
                compNumber++;
            }
            nextCompanyFolder = Path.Combine(AlviroFileSystemSchema.ApplicationDatabaseDirecroty, string.Format("firma{0:000}", compNumber));
            Directory.CreateDirectory(nextCompanyFolder);
            return nextCompanyFolder;
        }
        public static string ExtractDbFolderName(string fullPath)
        {
            // Strips the db folder path and one separator, so db\firma003 becomes "firma003". The
            // input must start with that folder path.
            return fullPath.Remove(0, AlviroFileSystemSchema.ApplicationDatabaseDirecroty.Length + 1);
        }
    }
}
