// Stand-in for System.Management (WMI), which Mono does not implement: answers the one query that
// JalreFen.BlackFilesFolders asks, "select * from Win32_LogicalDisk", from this machine's drives.
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Runtime.InteropServices;

namespace System.Management
{
    public class ManagementObjectSearcher : IDisposable
    {
        private readonly string query;

        public ManagementObjectSearcher(string queryString)
        {
            query = queryString;
        }

        public ManagementObjectCollection Get()
        {
            if (query.IndexOf("Win32_LogicalDisk", StringComparison.OrdinalIgnoreCase) < 0)
                throw new NotSupportedException(query);
            List<ManagementObject> disks = new List<ManagementObject>();
            foreach (DriveInfo drive in DriveInfo.GetDrives())
                disks.Add(new ManagementObject(drive));
            return new ManagementObjectCollection(disks);
        }

        // Holds no WMI connection: nothing to release.
        public void Dispose()
        {
        }
    }

    public class ManagementObjectCollection : IEnumerable, IDisposable
    {
        private readonly List<ManagementObject> items;

        internal ManagementObjectCollection(List<ManagementObject> items)
        {
            this.items = items;
        }

        public int Count { get { return items.Count; } }

        public IEnumerator GetEnumerator()
        {
            return items.GetEnumerator();
        }

        public void Dispose()
        {
        }
    }

    public class ManagementObject
    {
        private readonly Dictionary<string, object> properties = new Dictionary<string, object>();

        // The control makes a drive's folder as Name + "\". On Linux a backslash is part of a file name, so
        // each mount point gets a link named "<Name>\" under a temp folder, and Name is that link less the "\".
        private static readonly string LinkFolder = Path.Combine(Path.GetTempPath(), "drive");

        [DllImport("libc")]
        private static extern int symlink(string target, string linkPath);

        internal ManagementObject(DriveInfo drive)
        {
            string name = drive.Name;
            if (Path.DirectorySeparatorChar == '/')
            {
                name = LinkFolder + name.TrimEnd('/');
                Directory.CreateDirectory(Path.GetDirectoryName(name));
                symlink(drive.Name, name + "\\");
            }
            properties["Name"] = name;
            properties["Description"] = drive.DriveType.ToString();
            // Win32_LogicalDisk.DriveType: 2 removable, 3 local disk, 4 network, 5 CD, 6 RAM disk, 0 unknown.
            int type = 0;
            switch (drive.DriveType)
            {
                case DriveType.Removable: type = 2; break;
                case DriveType.Fixed: type = 3; break;
                case DriveType.Network: type = 4; break;
                case DriveType.CDRom: type = 5; break;
                case DriveType.Ram: type = 6; break;
            }
            properties["DriveType"] = type;
        }

        public object this[string propertyName]
        {
            get { return properties[propertyName]; }
        }
    }
}
