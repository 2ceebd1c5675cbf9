using System;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using SoftProtectPro.Special;

namespace SoftProtectPro
{
    /// <summary>
    /// The protected program: checks the license information and shows its content.
    /// The Special classes are compiled with it.
    /// </summary>
    public class Template
    {
        /// <summary>
        /// Singleton. The constructor is hide.
        /// </summary>
        private Template()
        {

        }

        [STAThread]
        static int Main(string[] args)
        {
            // The license information keeps one length when it is updated in place
            Thread.CurrentThread.CurrentCulture = CultureInfo.InvariantCulture;

            byte[] storedInfo = (byte[])ResourcesReader.Read("LicenseInfo");
            LicenseInfo li = new LicenseInfo();
            li.FromBytes(storedInfo);

            if (args.Length > 0 && args[0] == ProcessStarter.Commands.WhatDoYouWantFromMeGiveMeYourLicenseInfoPlease.ToString())
            {
                File.WriteAllText(Path.Combine(Path.GetTempPath(), "ProtectedInfo.txt"), li.ToString());
                return 0;
            }

            bool opened = open(li, storedInfo);
            IOHelper.CleanUpTempFiles();
            Logger.writeToFile();
            return opened ? 0 : 1;
        }

        private static bool open(LicenseInfo li, byte[] storedInfo)
        {
            if (li.LastAccess > DateTime.Now)
            {
                Messenger.Show("Manipulations with time were made. You can't decrypt this file.", Messenger.MessengerType.Warning);
                return false;
            }

            if ((li.MaxCountOfOpenTimes != 0) && (li.OpenCounter != 0) &&
                (li.OpenCounter > li.MaxCountOfOpenTimes - 1))
            {
                if (!restrictionPassed(li, "You can't open this file more than " + li.MaxCountOfOpenTimes.ToString() + " times", "."))
                    return false;

                li.MaxCountOfOpenTimes = 0;
            }

            if ((li.EndDateOfUsing != DateTime.MinValue) && (DateTime.Now > li.EndDateOfUsing))
            {
                if (!restrictionPassed(li, "Time of using this file is over", "!"))
                    return false;

                li.EndDateOfUsing = DateTime.MinValue;
            }

            if (li.PinCode != string.Empty)
            {
                PinCode pin = new PinCode(li.PinCode);
                pin.ShowDialog();

                if (!pin.btnAcceptClicked)
                    return false;
            }

            string programPath = Assembly.GetExecutingAssembly().Location;
            string content = TemporaryName.Generate(li.Extension);
            FileStream aCrypt = File.OpenRead(programPath);
            FileStream aDecrypt = File.OpenWrite(content);
            aCrypt.Seek(li.ContentInfoPosition, SeekOrigin.Begin);

            string[] ids = new string[] { string.Empty };
            if (li.IdType == LicenseInfo.IdentityType.USB)
                ids = PC.GetUsbId();
            else if (li.IdType == LicenseInfo.IdentityType.WorkStation)
                ids[0] = PC.GetMachineId();

            bool pwdSuccess = false;
            foreach (string id in ids)
            {
                if (pwdSuccess = Crypting.Process(ref aCrypt, ref aDecrypt, id + li.PinCode,
                    Crypting.cryptoMode.Decrypt, Crypting.cryptoProvider.DESCryptoServiceProvider))
                    break;
            }
            aCrypt.Close();
            aDecrypt.Close();

            if (!pwdSuccess)
            {
                IOHelper.DeleteFile(content);
                Messenger.Show(li.IdType + " identification failed.", Messenger.MessengerType.Error);
                return false;
            }

            // This open is counted before the content is shown; with a restriction it must be kept
            li.OpenCounter++;
            li.LastAccess = DateTime.Now;
            bool kept;
            try
            {
                kept = ResourcesCreator.UpdateResource(programPath, storedInfo, li);
            }
            catch (Exception ex)
            {
                Logger.LogException(ex.Message);
                kept = false;
            }
            if (!kept && (li.MaxCountOfOpenTimes != 0 || li.EndDateOfUsing != DateTime.MinValue))
            {
                IOHelper.DeleteFile(content);
                Messenger.Show("Can't write to \"" + programPath + "\".", Messenger.MessengerType.Error);
                return false;
            }

            if (li.Extension.ToLower() == ".txt")
            {
                Form window = new Form();
                window.Text = Path.GetFileNameWithoutExtension(li.FileName) + li.Extension;
                window.ClientSize = new System.Drawing.Size(640, 480);
                Editor editor = new Editor();
                editor.Text = File.ReadAllText(content);
                IOHelper.DeleteFile(content);
                window.Controls.Add(editor);
                Application.Run(window);
                return true;
            }

            ProcessStarter.Start(content, true);

            WaitForOpen wait = null;
            while (inUse(content))
            {
                if (wait == null)
                    wait = new WaitForOpen();
                Thread.Sleep(1000);
            }
            if (wait != null && wait.IsHandleCreated)
                wait.Invoke(new MethodInvoker(wait.Close));

            IOHelper.DeleteFile(content);
            return true;
        }

        /// <summary>
        /// Ask for the restriction password where there is one
        /// </summary>
        private static bool restrictionPassed(LicenseInfo li, string message, string ending)
        {
            if (li.RestrictionPin == string.Empty)
            {
                Messenger.Show(message + ".", Messenger.MessengerType.Information);
                return false;
            }

            if (Messenger.Show(message + ending + "\nFor open this file enter restriction password.", Messenger.MessengerType.Information) != DialogResult.OK)
                return false;

            PinCode pin = new PinCode(li.RestrictionPin, "Enter restriction password");
            pin.ShowDialog();

            if (pin.btnAcceptClicked)
                li.RestrictionPin = pin.Password;
            return pin.btnAcceptClicked;
        }

        private static bool inUse(string path)
        {
            try
            {
                File.Open(path, FileMode.Open, FileAccess.ReadWrite, FileShare.None).Close();
                return false;
            }
            catch (IOException)
            {
                return true;
            }
        }
    }
}
