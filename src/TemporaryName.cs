/*
 * Builds a path in the temp folder from a fresh Path.GetTempFileName file, which is also passed to
 * IOHelper.AddTempFile. The ".tmp" in that path is replaced by the hex MD5 of the current time,
 * and the extension is appended.
 */
using System;
using System.Text;
using System.IO;
using System.Security.Cryptography;

namespace SoftProtectPro.Special
{
    public class TemporaryName
    {
        /// <summary>
        /// Singleton. The constructor is hide.
        /// </summary>
        TemporaryName()
        {

        }

        /// <summary>
        /// Generate a temporary file
        /// </summary>
        /// <param name="extension">Extension for file</param>
        /// <returns>Generated file path</returns>
        public static string Generate(string extension)
        {
            string filenameTmp = DateTime.Now.ToString();

            byte[] tmpSource = ASCIIEncoding.ASCII.GetBytes(filenameTmp);
            MD5 md5 = new MD5CryptoServiceProvider();
            byte[] tmpHash = md5.ComputeHash(tmpSource, 0, tmpSource.Length);
            md5.Dispose();
            filenameTmp = BitConverter.ToString(tmpHash).Replace("-", string.Empty);

            string tempFile = Path.GetTempFileName();
            IOHelper.AddTempFile(tempFile);

            // Because tempFile is already absolute, Path.Combine returns it as is. For example,
            // "C:\Temp\tmp1A.tmp" with ".dat" becomes "C:\Temp\tmp1A" plus 32 hex digits plus
            // ".dat", and that path is not created here.
            return Path.Combine(Path.GetTempPath(), tempFile.Replace(".tmp", filenameTmp) + extension);
        }
    }
}
