/*
 * Packs one file into a gzip archive whose decompressed content begins with a fixed-width ASCII
 * header holding the file's extension, and unpacks such archives with that extension restored.
 * Process names the archive after the source without its extension, so the header is the only
 * place the extension survives. Decompress first calls readExtension to learn the output name,
 * then skips the same header in its own stream before copying the rest. Both sides share
 * maxFileExtensionLength and filling as the header layout.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.IO;
using System.IO.Compression;

namespace SoftProtectPro.Special
{
    public class GZipper
    {
        private static String fileExtension = string.Empty;
        /// <summary>
        /// Header width in bytes, used by both the writer and the reader. An archive written with
        /// one width cannot be read with another.
        /// </summary>
        private static int maxFileExtensionLength = 10;
        private static char filling = '*';

        /// <summary>
        /// Singleton. The constructor is hide.
        /// </summary>
        private GZipper()
        {

        }

        /// <summary>
        /// Compresses or decompresses file or directory
        /// </summary>
        /// <param name="pathToResFileFolder">Path to folder where should keep archive</param>
        /// <param name="fileOrDirectory">File that need to compress or decompress</param>
        /// <param name="mode">Compress or decompress</param>
        /// <returns>Path to the output file (gz file) in pathToResFileFolder.</returns>
        public static string Process(string pathToResFileFolder, string fileOrDirectory, CompressMode mode)
        {
            // For example, source "C:\in\report.txt" and folder "C:\out" give "C:\out\report.gz".
            // File.Create below overwrites any existing file at that path.
            string pathToCompressedFile = Path.Combine(pathToResFileFolder, System.IO.Path.GetFileNameWithoutExtension(fileOrDirectory) + ".gz");

            DirectoryInfo dirToCompress = new DirectoryInfo(fileOrDirectory);
            FileInfo fileToCompress = new FileInfo(fileOrDirectory);

            if (dirToCompress.Exists)
            {
                return pathToCompressedFile;
            }

            if (fileToCompress.Exists)
            {
                using (FileStream originalFileStream = fileToCompress.OpenRead())
                {
                    using (FileStream compressedFileStream = File.Create(pathToCompressedFile))
                    {
                        GZipStream compressionStream;

                        switch (mode)
                        {
                            case CompressMode.Compress:
                                // Create compress file

                                compressionStream = new GZipStream(compressedFileStream, CompressionMode.Compress);
                                try
                                {
                                    byte[] buffer = new byte[1024];
                                    int nRead;

                                    // The extension keeps its dot and is padded, so ".txt" is
                                    // written as the 10 bytes ".txt******" ahead of the file data.
                                    byte[] extBytes = Encoding.ASCII.GetBytes(alignByMaxFileExtensionLength(fileToCompress.Extension));
                                    compressionStream.Write(extBytes, 0, extBytes.Length);

                                    // Copies the source in 1024-byte chunks until Read returns 0
                                    // at end of file.
                                    while ((nRead = originalFileStream.Read(buffer, 0, buffer.Length)) > 0)
                                    {
                                        compressionStream.Write(buffer, 0, nRead);
                                    }
                                }
                                finally
                                {
                                    // Disposing flushes the last compressed block and the gzip
                                    // trailer into compressedFileStream before the outer using
                                    // closes it.
                                    if (compressionStream != null)
                                        compressionStream.Dispose();
                                }
                                break;

                            case CompressMode.Decompress:

                                compressionStream = new GZipStream(compressedFileStream, CompressionMode.Decompress);
                                try
                                {
                                    byte[] buffer = new byte[1024];
                                    int nRead;

                                    while ((nRead = originalFileStream.Read(buffer, 0, buffer.Length)) > 0)
                                    {
                                        compressionStream.Write(buffer, 0, nRead);
                                    }
                                }
                                finally
                                {
                                    if (compressionStream != null)
                                        compressionStream.Dispose();
                                }
                                break;

                            default:
                                break;
                        }
                        
                    }
                }
            }

            return pathToCompressedFile;
        }

        /// <summary>
        /// Writes the contents next to the archive under the restored extension, so
        /// "C:\out\report.gz" holding ".txt" becomes "C:\out\report.txt". Any file of that name is
        /// replaced.
        /// </summary>
        public static void Decompress(FileInfo fileToDecompress)
        {
            using (FileStream originalFileStream = fileToDecompress.OpenRead())
            {
                string fileName = fileToDecompress.FullName;
                string decompressedFileName = fileName.Remove(fileName.Length - fileToDecompress.Extension.Length)
                    + readExtension(fileToDecompress.FullName);

                using (FileStream decompressedFileStream = File.Create(decompressedFileName))
                {
                    using (GZipStream decompressionStream = new GZipStream(originalFileStream, CompressionMode.Decompress))
                    {
                        byte[] buffer = new byte[1024];
                        int nRead;

                        // Consumes the padded header so that only the original file bytes reach
                        // the output.
                        new BinaryReader(decompressionStream).ReadBytes(maxFileExtensionLength);

                        while ((nRead = decompressionStream.Read(buffer, 0, buffer.Length)) > 0)
                        {
                            decompressedFileStream.Write(buffer, 0, nRead);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Appends filling until the length reaches maxFileExtensionLength. Strings that are
        /// already that long or longer come back unchanged.
        /// </summary>
        private static string alignByMaxFileExtensionLength(string extension)
        {
            while (extension.Length < maxFileExtensionLength)
                extension += filling;

            return extension;
        }

        /// <summary>
        /// Reads the first maxFileExtensionLength decompressed bytes through its own stream as
        /// ASCII. It then trims filling from both ends, turning ".txt******" back into ".txt".
        /// </summary>
        private static string readExtension(string pathToGZfile)
        {
            BinaryReader br = new BinaryReader(new GZipStream(File.OpenRead(pathToGZfile), CompressionMode.Decompress));
            string ext = Encoding.ASCII.GetString(br.ReadBytes(maxFileExtensionLength));
            ext = ext.Trim(filling);

            // Closing the reader also closes the GZipStream and the file handle opened above.
            br.Close();

            return ext;
        }
        /// <summary>
        /// Selects which branch Process takes.
        /// </summary>
        public enum CompressMode
        {
            Compress,
            Decompress
        }
    }
}
