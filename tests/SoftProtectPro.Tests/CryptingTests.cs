using System;
using System.IO;
using System.Linq;
using SoftProtectPro.Special;
using Xunit;

namespace SoftProtectPro.Tests
{
    public class CryptingTests
    {
        private static bool process(string from, string to, string password, Crypting.cryptoMode mode)
        {
            FileStream input = File.OpenRead(from);
            FileStream output = File.OpenWrite(to);
            try
            {
                return Crypting.Process(ref input, ref output, password, mode, Crypting.cryptoProvider.DESCryptoServiceProvider);
            }
            finally
            {
                input.Close();
                output.Close();
            }
        }

        [Fact]
        public void GivesBackTheBytesWithTheRightPasswordOnly()
        {
            string plain = Path.GetTempFileName(), encrypted = Path.GetTempFileName(), decrypted = Path.GetTempFileName();
            byte[] data = Enumerable.Range(0, 100000).Select(i => (byte)(i * 7)).ToArray();
            File.WriteAllBytes(plain, data);

            Assert.True(process(plain, encrypted, "usb-id1234", Crypting.cryptoMode.Encrypt));
            Assert.NotEqual(data, File.ReadAllBytes(encrypted).Take(data.Length).ToArray());

            Assert.False(process(encrypted, decrypted, "usb-id1235", Crypting.cryptoMode.Decrypt));
            Assert.False(process(encrypted, decrypted, string.Empty, Crypting.cryptoMode.Decrypt));
            Assert.True(process(encrypted, decrypted, "usb-id1234", Crypting.cryptoMode.Decrypt));
            Assert.Equal(data, File.ReadAllBytes(decrypted));
        }

        [Fact]
        public void WrongPasswordLeavesBothStreamsForTheNextTry()
        {
            // Worker tries one USB id after another on the same two streams
            string plain = Path.GetTempFileName(), encrypted = Path.GetTempFileName(), decrypted = Path.GetTempFileName();
            File.WriteAllText(plain, "some text");
            Assert.True(process(plain, encrypted, string.Empty, Crypting.cryptoMode.Encrypt));

            FileStream input = File.OpenRead(encrypted);
            FileStream output = File.OpenWrite(decrypted);
            Assert.False(Crypting.Process(ref input, ref output, "wrong", Crypting.cryptoMode.Decrypt, Crypting.cryptoProvider.DESCryptoServiceProvider));
            Assert.True(Crypting.Process(ref input, ref output, string.Empty, Crypting.cryptoMode.Decrypt, Crypting.cryptoProvider.DESCryptoServiceProvider));
            Assert.False(input.CanRead);
            Assert.False(output.CanWrite);
            Assert.Equal("some text", File.ReadAllText(decrypted));
        }
    }
}
