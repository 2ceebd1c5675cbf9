/*
 * Reads hardware identifiers and removable-drive details through WMI queries from
 * System.Management. Each public method runs its own query and catches any exception by showing
 * its message in a message box. It then returns whatever it had gathered, so callers get an empty
 * or partial result rather than an exception.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Management;
using System.Windows.Forms;

namespace SoftProtectPro.Special
{
    /// <summary>
    /// Provide info about computer
    /// </summary>
    public class PC
    {
        /// <summary>
        /// Get ID of USB flash. 
        /// It's useful if you want to lock some code to its ID.
        /// And when user inserts USB flash, your code will compares user's available USB flash ID with certain ID.
        /// </summary>
        /// <returns>string[]</returns>
        public static string[] GetUsbId()
        {
            List<string> ids = new List<string>();

            try
            {
                // Keeps only disk drives whose InterfaceType is "USB". Each PNPDeviceID is cut to
                // the part after its last backslash and before its first ampersand, so
                // "USBSTOR\DISK&VEN_X\ABC123&0" gives "ABC123".
                ManagementObjectSearcher drives = new ManagementObjectSearcher("SELECT * FROM Win32_DiskDrive");
                foreach (ManagementObject drive in drives.Get())
                {
                    // A drive with no InterfaceType value makes ToString throw, which ends the
                    // loop through the catch and returns the ids found up to then.
                    if (drive["InterfaceType"].ToString() == "USB")
                    {
                        string s4 = drive["PNPDeviceID"].ToString();
                        string[] array1 = s4.Split('\\');

                        // first try
                        int indx = array1.Length - 1;
                        string[] array2 = array1[indx].Split('&');
                        string usb_id = array2[0];
                        ids.Add(usb_id);
                    }
                }
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message);
            }
            return ids.ToArray();
        }

        /// <summary>
        /// Get machine ID.
        /// The same as GetCPUId()
        /// </summary>
        /// <returns>string</returns>
        public static string GetMachineId()
        {
            return GetCPUId();
        }

        /// <summary>
        /// Concatenates the ProcessorId of every processor instance with no separator, so two
        /// processors yield both ids back to back. Returns an empty string when none is read.
        /// </summary>
        private static string GetCPUId()
        {
            string id = string.Empty;

            try
            {
                ManagementClass managClass = new ManagementClass("Win32_Processor");
                ManagementObjectCollection managCollec = managClass.GetInstances();

                foreach (ManagementObject managObj in managCollec)
                {
                    managObj.Get();
                    id += managObj.Properties["ProcessorId"].Value.ToString();
                }
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message);
            }

            return id;
        }

        /// <summary>
        /// Getting the list of names of connected USB flash.
        /// </summary>
        /// <returns>string[]</returns>
        public static string[] GetUSBFlashDriveNames()
        {
            List<string> res = new List<string>();

            try
            {
                ManagementObjectSearcher drives = new ManagementObjectSearcher("SELECT * FROM Win32_LogicalDisk");
                foreach (ManagementObject drive in drives.Get())
                {
                    // Keeps logical disks whose DriveType reads "2", except the names "A:" and
                    // "B:". Entries are bare drive names such as "E:".
                    if (drive["DriveType"].ToString() == "2" && drive["Name"].ToString() != "A:" && drive["Name"].ToString() != "B:")
                    {
                        res.Add(drive["Name"].ToString());
                    }
                }
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message);
            }

            return res.ToArray();
        }

        /// <summary>
        /// Returns the FreeSpace value of the disk whose name plus the directory separator equals
        /// name, so on Windows "E:\" matches and "E:" does not. Returns 0 when nothing matches or
        /// the query fails, including when FreeSpace is empty.
        /// </summary>
        public static long getFreeSpaceOnDisk(string name)
        {
            long result = 0;
            try
            {
                ManagementObjectSearcher drives = new ManagementObjectSearcher("SELECT * FROM Win32_LogicalDisk");
                foreach (ManagementObject drive in drives.Get())
                {
                    if (drive["Name"].ToString() + System.IO.Path.DirectorySeparatorChar == name)
                        return result = Convert.ToInt64(drive["FreeSpace"].ToString());
                }
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message);
            }

            return result;
        }
    }
}
