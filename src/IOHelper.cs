using System;
using System.Collections.Generic;
using System.IO;

namespace SoftProtectPro.Special
{
    /// <summary>
    /// Copy/move/delete files
    /// </summary>
    public class IOHelper
    {
        private static List<string> tempFiles = new List<string>();

        /// <summary>
        /// Singleton. The constructor is hide.
        /// </summary>
        IOHelper()
        {
        }

        /// <summary>
        /// Remember a temporary file to delete it in CleanUpTempFiles()
        /// </summary>
        public static void AddTempFile(string path)
        {
            lock (tempFiles)
            {
                tempFiles.Add(path);
            }
        }

        /// <summary>
        /// Delete a file where it exists
        /// </summary>
        public static void DeleteFile(string path)
        {
            if (File.Exists(path))
            {
                File.Delete(path);
            }
        }

        /// <summary>
        /// Delete all remembered temporary files
        /// </summary>
        public static void CleanUpTempFiles()
        {
            lock (tempFiles)
            {
                foreach (string path in tempFiles)
                {
                    DeleteFile(path);
                }
                tempFiles.Clear();
            }
        }
    }
}
