using System;
using System.IO;
using System.Resources;

namespace SoftProtectPro.Special
{
    public class ResourcesCreator
    {
        /// <summary>
        /// Singleton. The constructor is hide.
        /// </summary>
        private ResourcesCreator()
        {

        }

        /// <summary>
        /// Write the license information into "LicenseInfo.resources" in the folder
        /// </summary>
        /// <returns>Path to the resources file</returns>
        public static string CreateResource(string folder, LicenseInfo info)
        {
            return create(Path.Combine(folder, "LicenseInfo.resources"), "LicenseInfo", info.ToBytes());
        }

        /// <summary>
        /// Write a source text into "(type).resources" in the folder
        /// </summary>
        /// <returns>Path to the resources file</returns>
        public static string CreateResource(string folder, string text, SourceType type)
        {
            return create(Path.Combine(folder, type + ".resources"), type.ToString(), text);
        }

        /// <summary>
        /// Put the license information in place of the old one inside a compiled program.
        /// Both have the same length (all fields of ToBytes() are aligned).
        /// </summary>
        /// <param name="programPath">Program with the old license information in its resources</param>
        /// <param name="oldInfo">The old license information, as ToBytes() gave it</param>
        /// <param name="info">The new license information; its ContentInfoPosition is the length of the program part</param>
        /// <returns>The old license information was found and replaced</returns>
        public static bool UpdateResource(string programPath, byte[] oldInfo, LicenseInfo info)
        {
            byte[] newInfo = info.ToBytes();
            if (newInfo.Length != oldInfo.Length)
            {
                return false;
            }

            using (FileStream program = File.Open(programPath, FileMode.Open, FileAccess.ReadWrite))
            {
                byte[] data = new byte[info.ContentInfoPosition];
                program.Read(data, 0, data.Length);

                for (int i = 0; i + oldInfo.Length <= data.Length; i++)
                {
                    int j = 0;
                    while (j < oldInfo.Length && data[i + j] == oldInfo[j])
                    {
                        j++;
                    }
                    if (j == oldInfo.Length)
                    {
                        program.Seek(i, SeekOrigin.Begin);
                        program.Write(newInfo, 0, newInfo.Length);
                        return true;
                    }
                }
            }
            return false;
        }

        private static string create(string path, string name, object value)
        {
            using (ResourceWriter writer = new ResourceWriter(path))
            {
                writer.AddResource(name, value);
            }
            return path;
        }

        public enum SourceType
        {
            Editor,
            Template
        }
    }
}
