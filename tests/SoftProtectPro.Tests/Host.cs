using System;
using System.Diagnostics;
using System.IO;
using Xunit;

// Worker and the programs it makes share fixed files in the temp folder
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace SoftProtectPro.Tests
{
    /// <summary>
    /// What the README's start command gives the program: the stand-ins on PATH, System.Management on MONO_PATH;
    /// and the user's hand on the keyboard, through xdotool.
    /// </summary>
    internal static class Host
    {
        static Host()
        {
            string bin = AppDomain.CurrentDomain.BaseDirectory;
            Environment.SetEnvironmentVariable("MONO_PATH", bin);
            string stubs = Path.GetFullPath(Path.Combine(bin, "../../../../../stubs"));
            Environment.SetEnvironmentVariable("PATH", stubs + Path.PathSeparator + Environment.GetEnvironmentVariable("PATH"));
        }

        public static string NewFolder()
        {
            string folder = Path.Combine(Path.GetTempPath(), "spp-test-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            return folder;
        }

        /// <summary>
        /// Waits for a window with this title (a message box is titled "SoftProtect"), then presses the key there
        /// until it is gone (Mono drops a key that comes too early).
        /// Disposing it waits a little for the key press, and ends the wait where the window never came.
        /// </summary>
        public static IDisposable PressWhenShown(string title, string key)
        {
            string search = " --onlyvisible --name \\\"^" + title + "$\\\"";
            return new KeyPress(Process.Start(new ProcessStartInfo("sh", "-c \"window=$(xdotool search --sync" + search + " | head -n 1); while xdotool search" + search
                + " > /dev/null; do xdotool windowfocus --sync $window key " + key + "; sleep 0.5; done\"")
            {
                UseShellExecute = false
            }));
        }

        private class KeyPress : IDisposable
        {
            private Process xdotool;

            public KeyPress(Process xdotool)
            {
                this.xdotool = xdotool;
            }

            public void Dispose()
            {
                if (!xdotool.WaitForExit(5000))
                    xdotool.Kill();
            }
        }

        /// <summary>
        /// Runs a program and gives what it printed
        /// </summary>
        public static string Run(string program, string arguments, out int exitCode)
        {
            Process process = Process.Start(new ProcessStartInfo(program, arguments)
            {
                UseShellExecute = false,
                RedirectStandardOutput = true
            });
            string output = process.StandardOutput.ReadToEnd();
            Assert.True(process.WaitForExit(60000), program + " did not end");
            exitCode = process.ExitCode;
            return output;
        }
    }
}
