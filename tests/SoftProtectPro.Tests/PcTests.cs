using System;
using SoftProtectPro.Special;
using Xunit;

namespace SoftProtectPro.Tests
{
    public class PcTests
    {
        [Fact]
        public void UsbIdIsTheSerialOfEachDriveSet()
        {
            string folder = Host.NewFolder();
            Environment.SetEnvironmentVariable("SOFTPROTECT_USB", "4C5300012311=" + folder + ";AA01=" + folder);
            try
            {
                Assert.Equal(new string[] { "4C5300012311", "AA01" }, PC.GetUsbId());
            }
            finally
            {
                Environment.SetEnvironmentVariable("SOFTPROTECT_USB", null);
            }
            Assert.Empty(PC.GetUsbId());
        }
    }
}
