using System;
using System.Globalization;
using System.IO;
using System.Threading;

namespace SoftProtectPro.Special
{
    /// <summary>
    /// Builds the protected program: the Template and the Editor with the license information, then the protected content
    /// </summary>
    public class Starter
    {
        /// <summary>
        /// Singleton. The constructor is hide.
        /// </summary>
        Starter()
        {
        }

        [STAThread]
        static void Main()
        {
            // The license information keeps one length when it is updated in place
            Thread.CurrentThread.CurrentCulture = CultureInfo.InvariantCulture;

            string temp = Path.GetTempPath();
            string protectedFile = Path.Combine(temp, "Res.protected");
            string result = "cancelled";
            LicenseInfo li = new LicenseInfo();

            try
            {
                li.FromBytes((byte[])ResourcesReader.Read("LicenseInfo"));
                li.CreationTime = li.LastAccess = DateTime.Now;

                string source = Path.Combine(temp, Path.GetFileNameWithoutExtension(li.FileName) + ".cs");
                File.WriteAllText(source, (string)ResourcesReader.Read("Template") + (string)ResourcesReader.Read("Editor"));
                string resource = ResourcesCreator.CreateResource(temp, li);
                byte[] compiledInfo = li.ToBytes();

                bool compiled = Compilator.CompileExecutable(Path.GetDirectoryName(li.FileName), source, new string[] { resource });
                IOHelper.DeleteFile(source);
                IOHelper.DeleteFile(resource);

                if (compiled)
                {
                    li.ContentInfoPosition = new FileInfo(li.FileName).Length;
                    if (ResourcesCreator.UpdateResource(li.FileName, compiledInfo, li) && appendContent(protectedFile, li.FileName))
                    {
                        result = "finish";
                    }
                    else
                    {
                        IOHelper.DeleteFile(li.FileName);
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.Add("Starter logging:\\\\ ");
                Logger.LogException(ex.Message);
                IOHelper.DeleteFile(li.FileName);
            }

            IOHelper.DeleteFile(protectedFile);
            using (BinaryWriter bw = new BinaryWriter(File.Open(Path.Combine(temp, "end.txt"), FileMode.Create)))
            {
                bw.Write(result);
            }
            Logger.writeToFile();
        }

        /// <summary>
        /// Copy the protected content to the end of the program
        /// </summary>
        /// <returns>False when the user cancelled</returns>
        private static bool appendContent(string protectedFile, string programPath)
        {
            ReportProgress progress = new ReportProgress("Creating " + Path.GetFileName(programPath) + "...");

            using (FileStream input = File.OpenRead(protectedFile))
            {
                using (FileStream output = new FileStream(programPath, FileMode.Append))
                {
                    byte[] buffer = new byte[Math.Min(input.Length / 100 + 1, 1048576)];
                    int count;
                    while (!progress.Cancelled && (count = input.Read(buffer, 0, buffer.Length)) > 0)
                    {
                        output.Write(buffer, 0, count);
                        progress.ReportProgressStep();
                    }
                }
            }

            progress.Finish();
            return !progress.Cancelled;
        }
    }
}
