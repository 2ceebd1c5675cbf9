using System;
using System.Diagnostics;
using System.IO;

namespace SoftProtectPro.Special
{
    /// <summary>
    /// Provide starting of any process (file) you want
    /// </summary>
    public class ProcessStarter
    {
        /// <summary>
        /// Singleton. The constructor is hide.
        /// </summary>
        ProcessStarter()
        {
        }

        /// <summary>
        /// Start the process: file (any file you want)
        /// </summary>
        /// <param name="path">Program to run or document to open with its program</param>
        /// <param name="waitForExit">Wait until the started process ends</param>
        public static void Start(string path, bool waitForExit)
        {
            start(path, string.Empty, waitForExit);
        }

        /// <summary>
        /// Start a program with a command, the current process goes on
        /// </summary>
        public static void StartWithContinueCurrent(string path, Commands command, bool waitForExit)
        {
            start(path, command.ToString(), waitForExit);
        }

        private static void start(string path, string arguments, bool waitForExit)
        {
            try
            {
                ProcessStartInfo info = new ProcessStartInfo(path, arguments);
                // Mono's shell execute does not reach the desktop's opener here: name it for a document
                if (Environment.OSVersion.Platform == PlatformID.Unix && Path.GetExtension(path).ToLower() != ".exe")
                {
                    info = new ProcessStartInfo("xdg-open", "\"" + path + "\"");
                }
                Process process = Process.Start(info);
                if (waitForExit && process != null)
                {
                    process.WaitForExit();
                }
            }
            catch (Exception ex)
            {
                Logger.Add("ProcessStarter logging:\\\\ ");
                Logger.LogException(ex.Message);
            }
        }

        public enum Commands
        {
            WhatDoYouWantFromMeGiveMeYourLicenseInfoPlease
        }
    }
}
