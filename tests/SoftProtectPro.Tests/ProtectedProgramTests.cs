using System;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using SoftProtectPro.AddPossibilities;
using SoftProtectPro.Special;
using Xunit;

namespace SoftProtectPro.Tests
{
    public class ProtectedProgramTests
    {
        private static LicenseInfo licenseInfo(string program)
        {
            string infoFile = Path.Combine(Path.GetTempPath(), "ProtectedInfo.txt");
            File.Delete(infoFile);
            int exitCode;
            Host.Run(program, ProcessStarter.Commands.WhatDoYouWantFromMeGiveMeYourLicenseInfoPlease.ToString(), out exitCode);
            Assert.Equal(0, exitCode);
            LicenseInfo li = new LicenseInfo();
            li.FromString(File.ReadAllText(infoFile));
            File.Delete(infoFile);
            return li;
        }

        private static void set(TimeUsing dialog, string control, Action<Control> change)
        {
            change((Control)typeof(TimeUsing).GetField(control, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(dialog));
        }

        [Fact]
        public void LicenseInfoCommandGivesTheLicenseInfo()
        {
            string folder = Host.NewFolder(), output = Host.NewFolder();
            File.WriteAllText(Path.Combine(folder, "report.txt"), "text");
            string program = WorkerTests.protect(Path.Combine(folder, "report.txt"), LicenseInfo.IdentityType.WorkStation, output);

            LicenseInfo li = licenseInfo(program);

            Assert.Equal(program, li.FileName);
            Assert.Equal(".txt", li.Extension);
            Assert.Equal(LicenseInfo.IdentityType.WorkStation, li.IdType);
            Assert.Equal(0, li.OpenCounter);
            Assert.True(li.ContentInfoPosition > 0 && li.ContentInfoPosition < new FileInfo(program).Length);
            Assert.True(li.CreationTime > DateTime.Now.AddMinutes(-5) && li.CreationTime <= DateTime.Now);
        }

        [Fact]
        public void UsedUpNumberOfOpensIsRefusedWithoutTheRestrictionPassword()
        {
            string folder = Host.NewFolder(), output = Host.NewFolder();
            File.WriteAllBytes(Path.Combine(folder, "picture.png"), new byte[] { 137, 80, 78, 71, 1, 2, 3 });
            TimeUsing restriction = new TimeUsing();
            set(restriction, "radBtnRestrictUsageTimes", c => ((RadioButton)c).Checked = true);
            set(restriction, "txtBoxUsageTimes", c => c.Text = "1");
            set(restriction, "txtBoxPin", c => c.Text = "ab12");
            string program = WorkerTests.protect(Path.Combine(folder, "picture.png"), LicenseInfo.IdentityType.None, output, restriction);

            // the first start opens the content with the desktop's opener, and counts the open
            int exitCode;
            string shown = Host.Run(program, string.Empty, out exitCode);
            Assert.Equal(0, exitCode);
            Assert.Contains("(7 bytes)", shown);
            Assert.Equal(1, licenseInfo(program).OpenCounter);

            // the second asks for the restriction password: OK on the message, then Cancel there
            using (Host.PressWhenShown("SoftProtect", "Return"))
            using (Host.PressWhenShown("Enter restriction password", "Escape"))
            {
                shown = Host.Run(program, string.Empty, out exitCode);
            }
            Assert.Equal(1, exitCode);
            Assert.DoesNotContain("bytes", shown);
            Assert.Equal(1, licenseInfo(program).OpenCounter);
        }
    }
}
