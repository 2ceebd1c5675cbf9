using System;
using System.Collections.Generic;
using System.Text;
using SoftProtectPro.Special;
using SoftProtectPro.AddPossibilities;
using System.IO;
using System.Windows.Forms;
using System.Threading;
using System.Diagnostics;

namespace SoftProtectPro.Additional
{
    public class Worker
    {
        private static string protectedFile = Path.Combine(Path.GetTempPath(), "Res.protected");

        private static int programSpace = 256000;

        static private Ionic.Zip.ZipFile zip = null;
        static private string dirZipRoot = string.Empty;

        private static bool checkFreeSpaceFor(string filePath, string destanationFolderPath)
        {
            FileInfo fi1 = new FileInfo(filePath);
            if (fi1.Exists)
            {
                long fileSize = fi1.Length;
                DirectoryInfo dinf = new DirectoryInfo(destanationFolderPath);
                long freeSp1 = PC.getFreeSpaceOnDisk(dinf.Root.Name);
                DirectoryInfo dinf1 = new DirectoryInfo(Path.GetTempPath());
                long freeSp2 = PC.getFreeSpaceOnDisk(dinf1.Root.Name);

                if ((fileSize + programSpace < freeSp2) &&
                   (fileSize + programSpace < freeSp1))
                {
                    return true;
                }
                else
                {
                    Messenger.Show("There is no enough free space on disk.", Messenger.MessengerType.Warning);
                    return false;
                }
            }
            else
            {
                Messenger.Show("File \"" + filePath + "\" not found.", Messenger.MessengerType.Error);
                return false;
            }         
        }

        private static void fillRecursive(TreeNode node)
        {
            foreach (TreeNode n in node.Nodes)
            {
                if (n.Nodes.Count == 0)
                {
                    string path = node.Name;
                    string file = n.Text;
                    
                    TreeNode temp = node;
                    string pathName = temp.Text.Remove(0, temp.Text.LastIndexOf("\\") + 1);
                    if (pathName != "root")
                    {
                        while (temp.Parent.Text != "root")
                        {
                            temp = temp.Parent;
                            pathName = temp.Text.Remove(0, temp.Text.LastIndexOf("\\") + 1) + "\\" + pathName;
                        }
                    }
                    else
                    {
                        pathName = string.Empty;
                    }

                    zip.AddFile(Path.Combine(path,file) , pathName);
                    
                }
                else
                {
                    fillRecursive(n);                    
                }
            }
        }

        private static void addToZip(string pathToFolder)
        {
            string[] dirs = Directory.GetDirectories(pathToFolder);
            foreach (string dir in dirs)
            {
                addToZip(dir);

                string[] files = Directory.GetFiles(dir);

                foreach (string file in files)
                {
                    DirectoryInfo dinf = new DirectoryInfo(dir);
                    string subName = dinf.FullName.Replace(dirZipRoot, Path.GetFileNameWithoutExtension(dirZipRoot));

                    zip.AddFile(file, subName);
                }
            }
        }


        public static string createZIP(string pathToFolder)
        {
            DirectoryInfo dinf = new DirectoryInfo(pathToFolder);
            if (!dinf.Exists)
            {
                FileInfo file = new FileInfo(pathToFolder);
                if (file.Exists)
                {
                    return file.FullName;
                }
                return string.Empty;
            }
            
            string path = Path.Combine(Path.GetTempPath() , dinf.Name + ".zip");

            using (zip = new Ionic.Zip.ZipFile(path, Encoding.ASCII))
            {
                zip.CompressionLevel = Ionic.Zlib.CompressionLevel.Default;
                zip.TempFileFolder = Path.GetTempPath();

                dirZipRoot = pathToFolder;

                addToZip(pathToFolder);

                string[] files = Directory.GetFiles(pathToFolder);

                foreach (string file in files)
                {
                    zip.AddFile(file, Path.GetFileNameWithoutExtension(pathToFolder));
                }

                zip.Save();
            }

            return path;
        }
        
        
        public static bool CreateEXE(string pathToFolder, string file, 
                                     LicenseInfo.IdentityType type, string additionalPin, TimeUsing restriction)
        {
            if (Directory.Exists(file))
            {
                file = createZIP(file);
            }
            else
            {
                dirZipRoot = string.Empty;
            }

            if (!checkFreeSpaceFor(file, pathToFolder))
            {
                return false;
            }

            FileStream input;
            try
            {
                input = File.OpenRead(file);
            }
            catch (Exception ex)
            {
                Messenger.Show(ex.Message, Messenger.MessengerType.Error);
                return false;
            }

            FileStream temp = File.Open(protectedFile, FileMode.Create, FileAccess.Write);
            
            LicenseInfo li = new LicenseInfo();

            li.Extension = Path.GetExtension(file);
            li.PinCode = additionalPin;
            li.FileName = Path.Combine(pathToFolder, Path.GetFileNameWithoutExtension(file).Replace(' ' , '_') + ".exe");
            
            if (restriction != null)
            {
                li.EndDateOfUsing = restriction.EndDateOfUsing;
                li.MaxCountOfOpenTimes = restriction.TimesCount;
                li.RestrictionPin = restriction.Pin;
            }

            bool success = false;
            switch (type)
            {
                case LicenseInfo.IdentityType.USB:
                    string[] usbs = PC.GetUsbId();
                    foreach (string usb in usbs)
                    {
                        if (Crypting.Process(ref input,
                            ref temp,
                            usb + li.PinCode,
                            Crypting.cryptoMode.Encrypt,
                            Crypting.cryptoProvider.DESCryptoServiceProvider))
                        {
                            success = true;
                            li.IdType = LicenseInfo.IdentityType.USB;
                            
                            break;
                        }
                    }
                    break;
                case LicenseInfo.IdentityType.WorkStation:
                    string id = PC.GetMachineId();

                    if (Crypting.Process(ref input,
                            ref temp,
                            id + li.PinCode,
                            Crypting.cryptoMode.Encrypt,
                            Crypting.cryptoProvider.DESCryptoServiceProvider))
                    {
                        success = true;
                        li.IdType = LicenseInfo.IdentityType.WorkStation;
                        break;
                    }
                    break;
                case LicenseInfo.IdentityType.None:
                    if (Crypting.Process(ref input,
                           ref temp,
                            li.PinCode,
                           Crypting.cryptoMode.Encrypt,
                           Crypting.cryptoProvider.DESCryptoServiceProvider))
                    {
                        success = true;
                        li.IdType = LicenseInfo.IdentityType.None;
                        break;
                    }
                    break;
            }


            if (dirZipRoot != string.Empty)
            {
                IOHelper.DeleteFile(file);
            }

            if (!success)
            {
                IOHelper.DeleteFile(protectedFile);
                return false;
            }
            else
            {

                BinaryWriter bw = new BinaryWriter(File.OpenWrite(Path.Combine(Path.GetTempPath(), "end.txt")));
                bw.Write("start");
                bw.Close();

                string filePath = ResourcesCreator.CreateResource(Path.GetTempPath(), li);

                string start = PrepareToCompile.Prepare(PrepareToCompile.SourceType.Starter);
                string source = PrepareToCompile.Prepare(PrepareToCompile.SourceType.Editor);
                string templ = PrepareToCompile.Prepare(PrepareToCompile.SourceType.Template);
                string resource1 = ResourcesCreator.CreateResource(Path.GetTempPath(), File.ReadAllText(source), ResourcesCreator.SourceType.Editor);
                string resource2 = ResourcesCreator.CreateResource(Path.GetTempPath(), File.ReadAllText(templ), ResourcesCreator.SourceType.Template);

                string[] files = new string[] { start, source, templ, filePath, resource1, resource2 };

                string pPath = Path.GetTempPath();
                
                if (Compilator.CompileExecutable(pPath ,
                            start,
                            new string[] { resource1, resource2 , filePath} ))
                {

                    foreach (string cpath in files)
                    {
                        IOHelper.DeleteFile(cpath);
                    }


                    ProcessStarter.Start(Path.Combine(pPath, Path.GetFileNameWithoutExtension(start) + ".exe"), true);
                }

                BinaryReader read = new BinaryReader(File.Open(Path.Combine(Path.GetTempPath(), "end.txt"), FileMode.Open, FileAccess.ReadWrite, FileShare.ReadWrite));

                string res = string.Empty;

                try
                {
                    while ((res = read.ReadString()) != "finish")
                    {
                        if (res == "cancelled")
                            break;

                        Thread.Sleep(1000);
                        read.BaseStream.Seek(0, SeekOrigin.Begin);
                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);
                }
                finally
                {
                    read.Close();
                    try
                    {
                        IOHelper.DeleteFile(Path.Combine(Path.GetTempPath(), "end.txt"));
                    }
                    catch (Exception ex)
                    {
                        Messenger.Show(ex.Message, Messenger.MessengerType.Error);
                    }
                }

                if (res == "cancelled")
                {
                    return false;
                }

                return true;
            }
            
        }

        private static void CheckIfProtected(string protectedFilePath)
        {
            Thread thr = new Thread(new ThreadStart(delegate
            {
                ProcessStarter.StartWithContinueCurrent(protectedFilePath, ProcessStarter.Commands.WhatDoYouWantFromMeGiveMeYourLicenseInfoPlease, true);
            }));

            thr.Start();
            Thread.Sleep(700);

            Process[] processes = Process.GetProcessesByName(Path.GetFileNameWithoutExtension(protectedFilePath));

            foreach (Process proc in processes)
            {
                proc.Kill();
            }
        }

        public static bool RemoveFileEncryption(string protectedFilePath , string pathToDecryptedFolder)
        {
            string res = string.Empty;
            try
            {
                CheckIfProtected(protectedFilePath);
                StreamReader rd = new StreamReader(File.OpenRead(Path.Combine(Path.GetTempPath() ,"ProtectedInfo.txt")));
                res = rd.ReadToEnd();
                rd.Close();

                
            }
            catch (Exception)
            {
                Messenger.Show("\"" + protectedFilePath + "\" is not protected file.", Messenger.MessengerType.Error);
                return false;
            }

            IOHelper.DeleteFile(Path.Combine(Path.GetTempPath(), "ProtectedInfo.txt"));

            LicenseInfo li = new LicenseInfo();
            li.FromString(res);

            if (li.LastAccess > DateTime.Now)
            {
                Messenger.Show("Manipulations with time were made. You can't decrypt this file.", Messenger.MessengerType.Warning);
                return false;
            }

            if ((li.MaxCountOfOpenTimes != 0) && (li.OpenCounter != 0) &&
                (li.OpenCounter > li.MaxCountOfOpenTimes - 1))
            {
                if (li.RestrictionPin != string.Empty)
                {
                    string message = "You can't open this file more than " + li.MaxCountOfOpenTimes.ToString() + " times.\nFor open this file enter restriction password.";

                    if (Messenger.Show(message, Messenger.MessengerType.Information) == DialogResult.OK)
                    {
                        PinCode pin = new PinCode(li.RestrictionPin, "Enter restriction password");

                        pin.ShowDialog();

                        if (pin.btnAcceptClicked)
                            li.RestrictionPin = pin.Password;
                        else
                        {
                            return false;
                        }

                        li.MaxCountOfOpenTimes = 0;
                    }
                    else
                    {
                        return false;
                    }
                }
                else
                {
                    string message = "You can't open this file more than " + li.MaxCountOfOpenTimes.ToString() + " times.";
                    Messenger.Show(message, Messenger.MessengerType.Information);
                    return false;
                }
            }

            if (li.EndDateOfUsing != DateTime.MinValue)
            {
                if (DateTime.Now > li.EndDateOfUsing)
                {
                    if (li.RestrictionPin != string.Empty)
                    {
                        string message = "Time of using this file is over!\nFor open this file enter restriction password.";

                        if (Messenger.Show(message, Messenger.MessengerType.Information) == DialogResult.OK)
                        {
                            PinCode pin = new PinCode(li.RestrictionPin, "Enter restriction password");

                            pin.ShowDialog();

                            if (pin.btnAcceptClicked)
                                li.RestrictionPin = pin.Password;
                            else
                            {
                                return false;
                            }

                            li.EndDateOfUsing = DateTime.MinValue;
                        }
                        else
                        {
                            return false;
                        }
                    }
                    else
                    {
                        Messenger.Show("Time of using this file is over.", Messenger.MessengerType.Information);
                        return false;
                    }
                }
            }

            if (li.PinCode != string.Empty)
            {
                PinCode pin = new PinCode(li.PinCode);

                pin.ShowDialog();

                if (!pin.btnAcceptClicked)
                    return false;
            }

            string filePath = TemporaryName.Generate(".tmp");

            BinaryWriter wtmp = new BinaryWriter(File.OpenWrite(filePath));
            BinaryReader rtmp = new BinaryReader(File.OpenRead(protectedFilePath));

            rtmp.BaseStream.Seek(li.ContentInfoPosition, SeekOrigin.Begin);

            int count = 1048576;
            int info = 0;
            byte[] buffer = new byte[count];

            AutoResetEvent finishWrite = new AutoResetEvent(false);

            double step = rtmp.BaseStream.Length / 100d;
            double limit = 0;

            bool writeToFileSuccess = true;

            Thread threadDecrypt = new Thread(new ThreadStart(delegate
            {
                string cpt = "Reading information from file...";
                ReportProgress rept = new ReportProgress(cpt);

                try
                {
                    while ((info = rtmp.Read(buffer, 0, buffer.Length)) > 0)
                    {
                        if (rept.Cancelled)
                        {
                            Thread.Sleep(300);
                            throw new Exception(cpt + " cancelled.");
                        }
                        wtmp.Write(buffer, 0, info);
                        limit += info;
                        if (limit >= step)
                        {
                            rept.ReportProgressStep();
                            limit -= step;
                        }

                    }

                    rept.Finish();
                }
                catch (Exception ex)
                {
                    writeToFileSuccess = false;

                    if (!rept.Cancelled)
                        rept.Cancel();

                    Logger.Add("Template logging:\\\\ ");
                    Logger.LogException(ex.Message);
                }
                finally
                {
                    try
                    {
                        rtmp.Close();
                    }
                    catch (Exception)
                    { }
                    try
                    {
                        wtmp.Close();
                    }
                    catch (Exception)
                    { }

                    finishWrite.Set();
                }
            }));
            
            threadDecrypt.Start();

            finishWrite.WaitOne();

            threadDecrypt.Abort();

            if (!writeToFileSuccess)
            {
                IOHelper.DeleteFile(filePath);
                return false;
            }

            FileStream aCrypt = File.OpenRead(filePath);

                
            string path = Path.Combine(pathToDecryptedFolder, Path.GetFileNameWithoutExtension(li.FileName) + li.Extension);

            if (File.Exists(path))
            {
                path = Path.Combine(pathToDecryptedFolder, Path.GetFileNameWithoutExtension(li.FileName) + 
                    "_" + DateTime.Now.TimeOfDay.ToString().Replace(":" , "-").Remove(8) + li.Extension);
            }

            FileStream aDecrypt = File.OpenWrite(path);

            bool pwdSuccess = false;

            try
            {


                switch (li.IdType)
                {
                    case LicenseInfo.IdentityType.USB:
                        string[] sUsbs = PC.GetUsbId();
                        foreach (string usb in sUsbs)
                        {
                            if (Crypting.Process(ref aCrypt,
                                ref aDecrypt,
                                usb + li.PinCode,
                                Crypting.cryptoMode.Decrypt,
                                Crypting.cryptoProvider.DESCryptoServiceProvider))
                            {
                                pwdSuccess = true;
                                break;
                            }
                        }
                        break;
                    case LicenseInfo.IdentityType.WorkStation:
                        string idPC = PC.GetMachineId();
                        if (Crypting.Process(ref aCrypt,
                                ref aDecrypt,
                                idPC + li.PinCode,
                                Crypting.cryptoMode.Decrypt,
                                Crypting.cryptoProvider.DESCryptoServiceProvider))
                        {
                            pwdSuccess = true;
                        }
                        break;
                    case LicenseInfo.IdentityType.None:
                        if (Crypting.Process(ref aCrypt,
                                ref aDecrypt,
                                li.PinCode,
                                Crypting.cryptoMode.Decrypt,
                                Crypting.cryptoProvider.DESCryptoServiceProvider))
                        {
                            pwdSuccess = true;
                        }
                        break;
                }

            }
            catch (Exception ex)
            {
                pwdSuccess = false;
                Logger.Add("Worker logging:\\\\ ");
                Logger.LogException(ex.Message);
            }
            finally
            {
                if (aCrypt != null) aCrypt.Close();
                if (aDecrypt != null) aDecrypt.Close();
            }
            IOHelper.DeleteFile(filePath);
            IOHelper.CleanUpTempFiles();
                

            if (!pwdSuccess)
            {
                Logger.Add("Worker logging:\\\\ ");
                Logger.LogError(li.IdType + " identification failed");

                IOHelper.DeleteFile(path);
                Messenger.Show(li.IdType + " identification failed.", Messenger.MessengerType.Error);
                return false;
            }

            if (dirZipRoot != string.Empty)
            {
                using (Ionic.Zip.ZipFile zipFile = new Ionic.Zip.ZipFile(path , Encoding.ASCII))
                {
                    zipFile.CompressionLevel = Ionic.Zlib.CompressionLevel.Default;
                    zipFile.TempFileFolder = Path.GetTempPath();

                    zipFile.ExtractAll(pathToDecryptedFolder , Ionic.Zip.ExtractExistingFileAction.OverwriteSilently);
                }

                IOHelper.DeleteFile(path);
                
            }

            Process.Start("explorer", "\"" + pathToDecryptedFolder + "\"");

            return true;

        }
    }
}
