using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace SoftProtectPro.Special
{
    public class Crypting
    {
        /// <summary>
        /// Singleton. The constructor is hide.
        /// </summary>
        Crypting()
        {
        }

        /// <summary>
        /// Encrypts or decrypts the input stream from its current position into the output stream.
        /// On success both streams are closed. A wrong password leaves both streams as they were.
        /// </summary>
        /// <param name="password">Key of the data (may be empty)</param>
        /// <returns>Data processed; false for a wrong password</returns>
        public static bool Process(ref FileStream input, ref FileStream output, string password, cryptoMode mode, cryptoProvider provider)
        {
            // The key and the check block at the head of the encrypted data come from the password
            byte[] keyBytes = MD5.Create().ComputeHash(Encoding.UTF8.GetBytes(password));
            byte[] key = new byte[8];
            byte[] iv = new byte[8];
            Array.Copy(keyBytes, 0, key, 0, 8);
            Array.Copy(keyBytes, 8, iv, 0, 8);

            DESCryptoServiceProvider des = new DESCryptoServiceProvider();
            long inputStart = input.Position;
            long outputStart = output.Position;

            try
            {
                if (mode == cryptoMode.Encrypt)
                {
                    CryptoStream encrypt = new CryptoStream(output, des.CreateEncryptor(key, iv), CryptoStreamMode.Write);
                    encrypt.Write(keyBytes, 0, keyBytes.Length);
                    input.CopyTo(encrypt);
                    encrypt.FlushFinalBlock();
                }
                else
                {
                    CryptoStream decrypt = new CryptoStream(input, des.CreateDecryptor(key, iv), CryptoStreamMode.Read);
                    byte[] check = new BinaryReader(decrypt).ReadBytes(keyBytes.Length);
                    if (Convert.ToBase64String(check) != Convert.ToBase64String(keyBytes))
                    {
                        throw new CryptographicException("Wrong password.");
                    }
                    decrypt.CopyTo(output);
                }
            }
            catch (CryptographicException)
            {
                input.Position = inputStart;
                output.SetLength(outputStart);
                output.Position = outputStart;
                return false;
            }

            input.Close();
            output.Close();
            return true;
        }

        public enum cryptoMode
        {
            Encrypt,
            Decrypt
        }

        public enum cryptoProvider
        {
            DESCryptoServiceProvider
        }
    }

    /// <summary>
    /// Reversible text cipher: gives printable ASCII without '|' for any ASCII text.
    /// </summary>
    public class SpecialCryptoAlgorithm
    {
        private static string key = "SoftProtectPro";

        /// <summary>
        /// Singleton. The constructor is hide.
        /// </summary>
        SpecialCryptoAlgorithm()
        {
        }

        /// <summary>
        /// Encrypts a text into hex digits or decrypts such digits back into the text.
        /// </summary>
        public static byte[] Process(string text, CryptoMode mode)
        {
            byte[] data = new byte[mode == CryptoMode.Encrypt ? text.Length : text.Length / 2];

            for (int i = 0; i < data.Length; i++)
            {
                byte value = mode == CryptoMode.Encrypt ? (byte)text[i] : Convert.ToByte(text.Substring(i * 2, 2), 16);
                data[i] = (byte)(value ^ key[i % key.Length] ^ i);
            }

            if (mode == CryptoMode.Encrypt)
            {
                return Encoding.ASCII.GetBytes(BitConverter.ToString(data).Replace("-", string.Empty));
            }
            return data;
        }

        public enum CryptoMode
        {
            Encrypt,
            Decrypt
        }
    }
}
