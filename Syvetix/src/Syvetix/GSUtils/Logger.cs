using System;
using System.Configuration;
using System.IO;

namespace Syvetix.GSUtils
{
    /// <summary>
    /// Appends dated lines to the log file named by the "LogFile" setting (Syvetix.log in the
    /// temporary folder when it is not set).
    /// </summary>
    public static class Logger
    {
        private static readonly object sync = new object();

        public static string LogFile
        {
            get { return ConfigurationManager.AppSettings["LogFile"] ?? Path.Combine(Path.GetTempPath(), "Syvetix.log"); }
        }

        public static void WriteToLog(string message)
        {
            try
            {
                lock (sync)
                {
                    File.AppendAllText(LogFile, DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + " " + message + Environment.NewLine);
                }
            }
            catch (IOException) { }
            catch (UnauthorizedAccessException) { }
        }

        public static void WriteToLog(Exception ex, string message)
        {
            WriteToLog(message + Environment.NewLine + ex);
        }

        public static void WriteToLog(string message, Exception ex)
        {
            WriteToLog(ex, message);
        }
    }
}
