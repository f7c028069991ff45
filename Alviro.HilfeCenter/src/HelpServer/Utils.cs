/*
 * Builds a per-call temp file path named after the current company, later deletes that file and
 * its folder, and formats a Unix seconds string as a short date. A path from GetTempFileName is
 * meant to be passed to CleanTempDir once the file is no longer needed.
 */
using System;
using System.IO;
using Alviro.Common.Utils;
using DataAccess;

namespace Alviro.HilfeCenter.HelpServer
{
    public static class Utils
    {
        public static string GetTempFileName(string ext)
        {
            string company = @global.CurrentCompany.CompanyName.Replace(' ', '_');
            // A new GUID folder per call keeps parallel exports apart. Only the folder is created
            // here, not the file.
            string tempFolder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
            System.IO.Directory.CreateDirectory(tempFolder);

            string filename = Path.Combine(tempFolder, company + ext);

            return filename;
        }


        internal static void CleanTempDir(String backupname)
        {
            if (File.Exists(backupname))
            {
                String folder = Path.GetDirectoryName(backupname);
                try
                {
                    File.Delete(backupname);
                    // Without the recursive flag this throws if the folder still holds other
                    // files. The exception is logged, not rethrown.
                    Directory.Delete(folder);
                }
                catch (Exception ex)
                {
                    Logger.LogException(ex);
                }
            }
        }

        /// <summary>
        /// Converts a given UnixDate into a C# Date
        /// </summary>
        /// <param name="unixDateString">The unix timestamp in a string form</param>
        /// <returns>A date that is based on an unix timestamp</returns>
        public static string ConvertDate(String unixDateString)
        {
            double date = 0;
            // Input that does not parse falls back to today's date. "86400" adds one day to
            // FirstJanuary1970.
            if (double.TryParse(unixDateString, out date))
            {
                DateTime epoch = Controls.SupportTickets.SupportTicket.FirstJanuary1970;
                DateTime finalDate = epoch.AddSeconds(date);
                return finalDate.ToShortDateString();
            }

            return DateTime.Now.ToShortDateString();
        }

    }
}
