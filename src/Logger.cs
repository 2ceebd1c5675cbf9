using System;
using System.IO;
using System.Threading;

namespace SoftProtectPro.Special
{
    /// <summary>
    /// Implement logging Add(string text)
    /// </summary>
    public class Logger
    {
        private static string log = string.Empty;
        private static string logFileDirectory = Path.GetTempPath();
        private static string logFileName = "Log.txt";

        /// <summary>
        /// Singleton. The constructor is hide.
        /// </summary>
        private Logger()
        {

        }

        public static void RestoreDefaultState()
        {
            log = string.Empty;
        }

        /// <summary>
        /// Add string to log object.
        /// </summary>
        /// <param name="text"></param>
        public static void Add(string text)
        {
            Add(text, false);
        }

        /// <summary>
        /// Add string to log object.
        /// </summary>
        /// <param name="text"></param>
        /// <param name="insertNextItemWithNewLine"></param>
        public static void Add(string text, bool insertNextItemWithNewLine)
        {
            Thread.BeginCriticalRegion();
            log += text +
                (insertNextItemWithNewLine ? Environment.NewLine : string.Empty);
            Thread.EndCriticalRegion();
        }

        /// <summary>
        /// Logging error
        /// </summary>
        /// <param name="error">Error text, for example: error.Message</param>
        public static void LogError(string error)
        {
            Add(Environment.NewLine + "# Error: " + error);
        }

        /// <summary>
        /// Logging warning
        /// </summary>
        /// <param name="warning">Warning text</param>
        public static void LogWarning(string warning)
        {
            Add(Environment.NewLine + "# Warning: " + warning);
        }

        /// <summary>
        /// Logging exception
        /// </summary>
        /// <param name="exception">Exception text</param>
        public static void LogException(string exception)
        {
            Add(Environment.NewLine + "# Exception: " + exception);
        }

        /// <summary>
        /// Write current logging data to log file
        /// </summary>
        /// <returns>Writing done without errors</returns>
        public static bool writeToFile()
        {
            return writeToFile(false);
        }

        /// <summary>
        /// Write current logging data to log file
        /// </summary>
        /// <param name="clearFile">Before writing clear file</param>
        /// <returns>Writing done without errors</returns>
        public static bool writeToFile(bool clearFile)
        {
            try
            {
                Thread.BeginCriticalRegion();

                if (clearFile)
                    if (File.Exists(logFileDirectory + logFileName))
                        File.Delete(logFileDirectory + logFileName);

                StreamWriter sw = new StreamWriter(File.OpenWrite(logFileDirectory + logFileName));
                sw.BaseStream.Seek(0, SeekOrigin.End);
                sw.Write(Environment.NewLine + LogText);
                sw.Close();

                RestoreDefaultState();
                Thread.EndCriticalRegion();
            }
            catch (Exception)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Delete log file.
        /// </summary>
        public static void Delete()
        {
            if (File.Exists(System.IO.Path.Combine(logFileDirectory, logFileName)))
            {
                File.Delete(System.IO.Path.Combine(logFileDirectory, logFileName));
            }
        }

        /// <summary>
        /// Get log text.
        /// </summary>
        public static string LogText
        {
            get
            {
                return log;
            }
        }
    }
}
