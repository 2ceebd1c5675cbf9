using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace SoftProtectPro.Special
{
    public class PrepareToCompile
    {
        /// <summary>
        /// Singleton. The constructor is hide.
        /// </summary>
        PrepareToCompile()
        {

        }

        /// <summary>
        /// Write the source of a generated program, with the classes it uses, into a temporary file
        /// </summary>
        /// <returns>Path to the source file</returns>
        public static string Prepare(SourceType type)
        {
            string[] sources;
            switch (type)
            {
                case SourceType.Starter:
                    sources = new string[] { SpecialResources.Starter, SpecialResources.ResourcesReader, SpecialResources.LicenseInfo,
                        SpecialResources.Crypting, SpecialResources.ResourcesCreator, SpecialResources.Compilator,
                        SpecialResources.ReportProgress, SpecialResources.IOHelper, SpecialResources.Logger };
                    break;
                case SourceType.Editor:
                    sources = new string[] { SpecialResources.Editor };
                    break;
                default:
                    sources = new string[] { SpecialResources.Template, SpecialResources.ResourcesReader, SpecialResources.LicenseInfo,
                        SpecialResources.Crypting, SpecialResources.ResourcesCreator, SpecialResources.PC, SpecialResources.PinCode,
                        SpecialResources.PinCode_designer, SpecialResources.Messenger, SpecialResources.ProcessStarter,
                        SpecialResources.WaitForOpen, SpecialResources.TemporaryName, SpecialResources.IOHelper, SpecialResources.Logger };
                    break;
            }

            // All using directives go to the head of the joined source
            List<string> usings = new List<string>();
            StringBuilder body = new StringBuilder();
            foreach (string source in sources)
            {
                foreach (string line in source.Replace("\r", string.Empty).Split('\n'))
                {
                    if (line.StartsWith("using ") && line.EndsWith(";"))
                    {
                        if (!usings.Contains(line))
                        {
                            usings.Add(line);
                        }
                    }
                    else
                    {
                        body.AppendLine(line);
                    }
                }
            }

            string path = Path.Combine(Path.GetTempPath(), type + ".cs");
            File.WriteAllText(path, string.Join(Environment.NewLine, usings.ToArray()) + Environment.NewLine + body);
            return path;
        }

        public enum SourceType
        {
            Starter,
            Editor,
            Template
        }
    }
}
