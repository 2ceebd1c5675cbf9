using System;
using System.IO;
using System.Linq;
using SoftProtectPro.AddPossibilities;
using SoftProtectPro.Additional;
using SoftProtectPro.Special;
using Xunit;

namespace SoftProtectPro.Tests
{
    public class WorkerTests
    {
        internal static string protect(string input, LicenseInfo.IdentityType type, string output, TimeUsing restriction = null)
        {
            Assert.True(Worker.CreateEXE(output, input, type, string.Empty, restriction));
            string program = Path.Combine(output, Path.GetFileNameWithoutExtension(input) + ".exe");
            Assert.True(File.Exists(program));
            return program;
        }

        [Fact]
        public void FileComesBackWithIdentityNone()
        {
            string folder = Host.NewFolder(), output = Host.NewFolder(), back = Host.NewFolder();
            byte[] data = Enumerable.Range(0, 300000).Select(i => (byte)(i % 251)).ToArray();
            File.WriteAllBytes(Path.Combine(folder, "data.bin"), data);

            string program = protect(Path.Combine(folder, "data.bin"), LicenseInfo.IdentityType.None, output);

            Assert.True(Worker.RemoveFileEncryption(program, back));
            Assert.Equal(data, File.ReadAllBytes(Path.Combine(back, "data.bin")));
        }

        [Fact]
        public void FolderComesBackWithIdentityNone()
        {
            string folder = Path.Combine(Host.NewFolder(), "docs"), output = Host.NewFolder(), back = Host.NewFolder();
            Directory.CreateDirectory(Path.Combine(folder, "sub"));
            File.WriteAllText(Path.Combine(folder, "a.txt"), "first");
            File.WriteAllBytes(Path.Combine(folder, "sub", "b.bin"), new byte[] { 0, 1, 2, 255 });

            string program = protect(folder, LicenseInfo.IdentityType.None, output);

            // the same process protected it, so it comes back extracted
            Assert.True(Worker.RemoveFileEncryption(program, back));
            Assert.Equal("first", File.ReadAllText(Path.Combine(back, "docs", "a.txt")));
            Assert.Equal(new byte[] { 0, 1, 2, 255 }, File.ReadAllBytes(Path.Combine(back, "docs", "sub", "b.bin")));
        }

        [Fact]
        public void WorkstationIdentityProtectsAndUnprotectsOnThisMachine()
        {
            string folder = Host.NewFolder(), output = Host.NewFolder(), back = Host.NewFolder();
            File.WriteAllText(Path.Combine(folder, "notes.txt"), "tied to this machine");

            string program = protect(Path.Combine(folder, "notes.txt"), LicenseInfo.IdentityType.WorkStation, output);

            Assert.True(Worker.RemoveFileEncryption(program, back));
            Assert.Equal("tied to this machine", File.ReadAllText(Path.Combine(back, "notes.txt")));
        }

        [Fact]
        public void UsbIdentityRefusesWhenTheDriveIsGone()
        {
            string folder = Host.NewFolder(), output = Host.NewFolder(), back = Host.NewFolder();
            File.WriteAllText(Path.Combine(folder, "key.txt"), "on the stick");
            Environment.SetEnvironmentVariable("SOFTPROTECT_USB", "4C5300012311=" + Host.NewFolder());
            string program;
            try
            {
                program = protect(Path.Combine(folder, "key.txt"), LicenseInfo.IdentityType.USB, output);
            }
            finally
            {
                Environment.SetEnvironmentVariable("SOFTPROTECT_USB", null);
            }

            Logger.RestoreDefaultState();
            using (Host.PressWhenShown("SoftProtect", "Return"))
            {
                Assert.False(Worker.RemoveFileEncryption(program, back));
            }
            Assert.Contains("USB identification failed", Logger.LogText);
            Assert.Empty(Directory.GetFiles(back));
        }
    }
}
