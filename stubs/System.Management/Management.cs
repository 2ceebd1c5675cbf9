// Stand-in for the Windows-only WMI classes of System.Management that PC (src/PC.cs) calls.
// It answers from this machine: Win32_LogicalDisk from the mounted file systems, Win32_Processor
// from /etc/machine-id, and Win32_DiskDrive from the USB flash drives that the environment
// variable SOFTPROTECT_USB lists as "serial=folder" pairs separated by ';'.
using System.Collections;
using System.Collections.Generic;
using System.IO;

namespace System.Management
{
    public class ManagementObject
    {
        private Dictionary<string, object> values;

        internal ManagementObject(Dictionary<string, object> values)
        {
            this.values = values;
        }

        public object this[string name]
        {
            get { return values[name]; }
        }

        public PropertyDataCollection Properties
        {
            get { return new PropertyDataCollection(values); }
        }

        /// <summary>
        /// Refreshes the object; the values are read when it is made.
        /// </summary>
        public void Get()
        {
        }
    }

    public class PropertyDataCollection
    {
        private Dictionary<string, object> values;

        internal PropertyDataCollection(Dictionary<string, object> values)
        {
            this.values = values;
        }

        public PropertyData this[string name]
        {
            get { return new PropertyData(values[name]); }
        }
    }

    public class PropertyData
    {
        internal PropertyData(object value)
        {
            Value = value;
        }

        public object Value { get; private set; }
    }

    public class ManagementObjectCollection : IEnumerable
    {
        private List<ManagementObject> objects;

        internal ManagementObjectCollection(List<ManagementObject> objects)
        {
            this.objects = objects;
        }

        public IEnumerator GetEnumerator()
        {
            return objects.GetEnumerator();
        }
    }

    public class ManagementObjectSearcher
    {
        private string className;

        /// <param name="query">"SELECT * FROM (class)"</param>
        public ManagementObjectSearcher(string query)
        {
            className = query.Substring(query.LastIndexOf(' ') + 1);
        }

        public ManagementObjectCollection Get()
        {
            return new ManagementClass(className).GetInstances();
        }
    }

    public class ManagementClass
    {
        private string className;

        public ManagementClass(string path)
        {
            className = path;
        }

        public ManagementObjectCollection GetInstances()
        {
            List<ManagementObject> objects = new List<ManagementObject>();
            Dictionary<string, string> usbDrives = new Dictionary<string, string>();
            foreach (string pair in (Environment.GetEnvironmentVariable("SOFTPROTECT_USB") ?? string.Empty).Split(';'))
            {
                if (pair.Contains("="))
                    usbDrives[pair.Substring(0, pair.IndexOf('='))] = Path.GetFullPath(pair.Substring(pair.IndexOf('=') + 1));
            }

            switch (className)
            {
                case "Win32_Processor":
                    string id = File.Exists("/etc/machine-id") ? File.ReadAllText("/etc/machine-id").Trim() : Environment.MachineName;
                    objects.Add(make("ProcessorId", id));
                    break;
                case "Win32_DiskDrive":
                    foreach (string serial in usbDrives.Keys)
                        objects.Add(make("InterfaceType", "USB", "PNPDeviceID", @"USBSTOR\DISK&VEN_SOFTPROTECT&PROD_FLASH\" + serial + "&0"));
                    break;
                case "Win32_LogicalDisk":
                    foreach (DriveInfo drive in DriveInfo.GetDrives())
                    {
                        try
                        {
                            objects.Add(make("Name", drive.RootDirectory.FullName.TrimEnd(Path.DirectorySeparatorChar), "DriveType", 3, "FreeSpace", (ulong)drive.AvailableFreeSpace));
                        }
                        catch (Exception)
                        {
                            // a mount without a size (such as /proc) is no disk
                        }
                    }
                    foreach (string folder in usbDrives.Values)
                    {
                        if (Directory.Exists(folder))
                            objects.Add(make("Name", folder.TrimEnd(Path.DirectorySeparatorChar), "DriveType", 2, "FreeSpace", (ulong)new DriveInfo(folder).AvailableFreeSpace));
                    }
                    break;
            }
            return new ManagementObjectCollection(objects);
        }

        private static ManagementObject make(params object[] namesAndValues)
        {
            Dictionary<string, object> values = new Dictionary<string, object>();
            for (int i = 0; i < namesAndValues.Length; i += 2)
                values[(string)namesAndValues[i]] = namesAndValues[i + 1];
            return new ManagementObject(values);
        }
    }
}
