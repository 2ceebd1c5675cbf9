using System;
using SoftProtectPro.Special;
using Xunit;

namespace SoftProtectPro.Tests
{
    public class LicenseInfoTests
    {
        private static LicenseInfo sample()
        {
            LicenseInfo li = new LicenseInfo();
            li.CreationTime = new DateTime(2026, 12, 19, 17, 42, 59);
            li.LastAccess = new DateTime(2026, 12, 20, 9, 5, 1);
            li.Extension = ".txt";
            li.OpenCounter = 3;
            li.ContentInfoPosition = 123456789012;
            li.IdType = LicenseInfo.IdentityType.WorkStation;
            li.PinCode = "a1|~";
            li.FileName = "/tmp/out dir/my file|1.exe";
            li.EndDateOfUsing = new DateTime(2027, 1, 18, 23, 59, 0);
            li.MaxCountOfOpenTimes = 10;
            li.RestrictionPin = "Zz9~";
            return li;
        }

        private static void assertSame(LicenseInfo expected, LicenseInfo actual)
        {
            Assert.Equal(expected.CreationTime, actual.CreationTime);
            Assert.Equal(expected.LastAccess, actual.LastAccess);
            Assert.Equal(expected.Extension, actual.Extension);
            Assert.Equal(expected.OpenCounter, actual.OpenCounter);
            Assert.Equal(expected.ContentInfoPosition, actual.ContentInfoPosition);
            Assert.Equal(expected.IdType, actual.IdType);
            Assert.Equal(expected.PinCode, actual.PinCode);
            Assert.Equal(expected.FileName, actual.FileName);
            Assert.Equal(expected.EndDateOfUsing, actual.EndDateOfUsing);
            Assert.Equal(expected.MaxCountOfOpenTimes, actual.MaxCountOfOpenTimes);
            Assert.Equal(expected.RestrictionPin, actual.RestrictionPin);
        }

        [Fact]
        public void ComesBackWholeThroughBytesAndString()
        {
            LicenseInfo li = sample();

            LicenseInfo fromBytes = new LicenseInfo();
            fromBytes.FromBytes(li.ToBytes());
            assertSame(li, fromBytes);

            LicenseInfo fromString = new LicenseInfo();
            fromString.FromString(li.ToString());
            assertSame(li, fromString);

            // empty fields and the least values come back too
            LicenseInfo empty = new LicenseInfo();
            LicenseInfo emptyBack = new LicenseInfo();
            emptyBack.FromString(empty.ToString());
            assertSame(empty, emptyBack);
        }

        [Fact]
        public void BytesKeepTheirLengthWhenTheCountersAndTimesChange()
        {
            // the protected program writes its license information back in place
            LicenseInfo li = sample();
            int length = li.ToBytes().Length;
            li.OpenCounter = 1000;
            li.LastAccess = DateTime.MinValue;
            li.ContentInfoPosition = 5;
            li.MaxCountOfOpenTimes = 0;
            li.RestrictionPin = "1";
            Assert.Equal(length, li.ToBytes().Length);
        }
    }
}
