using System;
using System.Globalization;
using System.IO;
using System.Threading;
using SoftProtectPro.Additional;
using SoftProtectPro.AddPossibilities;
using SoftProtectPro.Special;

namespace SoftProtectPro
{
    static class Program
    {
        private const string usage = "Usage:\n" +
            "  SoftProtectPro protect <file or folder> <output folder> [none|workstation|usb] [PIN] [restrict]\n" +
            "  SoftProtectPro unprotect <protected .exe> <output folder>";

        [STAThread]
        static int Main(string[] args)
        {
            // The protected programs keep their license information in one length, whatever the culture
            Thread.CurrentThread.CurrentCulture = CultureInfo.InvariantCulture;

            if (args.Length >= 3 && args.Length <= 6 && args[0] == "protect")
            {
                return protect(args);
            }

            if (args.Length == 3 && args[0] == "unprotect")
            {
                string folder = Path.GetFullPath(args[2]);
                bool unprotected = Worker.RemoveFileEncryption(Path.GetFullPath(args[1]), folder);
                Console.WriteLine(unprotected ? "Unprotected into " + folder : "Nothing was unprotected.");
                return unprotected ? 0 : 1;
            }

            Console.WriteLine(usage);
            return 2;
        }

        private static int protect(string[] args)
        {
            LicenseInfo.IdentityType type = LicenseInfo.IdentityType.None;
            string identity = args.Length > 3 ? args[3] : "none";
            if (identity == "workstation")
                type = LicenseInfo.IdentityType.WorkStation;
            else if (identity == "usb")
                type = LicenseInfo.IdentityType.USB;
            else if (identity != "none")
            {
                Console.WriteLine(usage);
                return 2;
            }

            string pin = args.Length > 4 ? args[4] : string.Empty;

            TimeUsing restriction = null;
            if (args.Length > 5)
            {
                if (args[5] != "restrict")
                {
                    Console.WriteLine(usage);
                    return 2;
                }
                restriction = new TimeUsing();
                restriction.ShowDialog();
                if (!restriction.btnSetPressed)
                {
                    Console.WriteLine("Nothing was protected.");
                    return 1;
                }
            }

            string file = Path.GetFullPath(args[1]);
            string folder = Path.GetFullPath(args[2]);
            if (!Worker.CreateEXE(folder, file, type, pin, restriction))
            {
                Console.WriteLine("Nothing was protected.");
                return 1;
            }

            string name = Path.GetFileNameWithoutExtension(Directory.Exists(file) ? file + ".zip" : file);
            Console.WriteLine("Protected program: " + Path.Combine(folder, name.Replace(' ', '_') + ".exe"));
            return 0;
        }
    }
}
