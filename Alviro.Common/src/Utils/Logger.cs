using System;
using System.IO;

namespace Alviro.Common.Utils
{
    /// <summary>
    /// Appends messages and exceptions to logs\appLogs.txt, the file the help centre uploads.
    /// </summary>
    public static class Logger
    {
        private static readonly object sync = new object();

        public static string LogFile
        {
            get { return Path.Combine(AlviroFileSystemSchema.ApplicationLogsDirectory, "appLogs.txt"); }
        }

        public static void LogMessage(string message)
        {
            try
            {
                lock (sync)
                {
                    File.AppendAllText(LogFile, string.Format("{0:yyyy-MM-dd HH:mm:ss} {1}{2}", DateTime.Now, message, Environment.NewLine));
                }
            }
            catch (IOException)
            {
                // Logging must never stop the program.
            }
        }

        public static void LogException(Exception exception)
        {
            if (exception != null)
                LogMessage(exception.ToString());
        }
    }
}
