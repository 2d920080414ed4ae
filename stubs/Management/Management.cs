// Stand-in for System.Management (WMI), which Mono does not implement: the members EvalHelper calls, answering
// Win32_LogicalDisk from the machine's own mounted drives (System.IO.DriveInfo and /proc/self/mountinfo).
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text.RegularExpressions;

namespace System.Management
{
    public class PropertyData
    {
        internal PropertyData(string name, object value)
        {
            Name = name;
            Value = value;
        }

        public string Name { get; private set; }
        public object Value { get; private set; }
    }

    public class PropertyDataCollection : IEnumerable
    {
        internal readonly List<PropertyData> Items = new List<PropertyData>();

        public IEnumerator GetEnumerator() { return Items.GetEnumerator(); }
    }

    public class ManagementObject
    {
        private readonly string path;

        public ManagementObject(string path)
        {
            this.path = path;
            Properties = new PropertyDataCollection();
        }

        public PropertyDataCollection Properties { get; private set; }

        public object this[string propertyName]
        {
            get { return Properties.Items.First(p => string.Equals(p.Name, propertyName, StringComparison.OrdinalIgnoreCase)).Value; }
        }

        // Loads the object the path names, e.g. win32_logicaldisk.deviceid="c:".
        public void Get()
        {
            Match key = Regex.Match(path, "^(\\w+)\\.deviceid=\"(.*)\"$", RegexOptions.IgnoreCase);
            ManagementObject found = key.Success ? LogicalDisk.All(key.Groups[1].Value).FirstOrDefault(
                d => string.Equals((string)d["DeviceID"], key.Groups[2].Value, StringComparison.OrdinalIgnoreCase)) : null;
            if (found == null)
                throw new InvalidOperationException("Not found");
            Properties = found.Properties;
        }
    }

    public class ObjectQuery
    {
        public ObjectQuery(string queryString) { QueryString = queryString; }

        public string QueryString { get; set; }
    }

    public class ManagementObjectSearcher
    {
        private readonly ObjectQuery query;

        public ManagementObjectSearcher(ObjectQuery query) { this.query = query; }

        // Runs "select * from <class>".
        public ManagementObjectCollection Get()
        {
            Match select = Regex.Match(query.QueryString, "^select \\* from (\\w+)$", RegexOptions.IgnoreCase);
            if (!select.Success)
                throw new ArgumentException("Invalid query");
            return new ManagementObjectCollection(LogicalDisk.All(select.Groups[1].Value));
        }
    }

    public class ManagementObjectCollection : IEnumerable
    {
        private readonly List<ManagementObject> items;

        internal ManagementObjectCollection(List<ManagementObject> items) { this.items = items; }

        public IEnumerator GetEnumerator() { return items.GetEnumerator(); }
    }

    // Win32_LogicalDisk: one object per drive Mono reports mounted; the one holding "/" is C:, the others D:, E:, ...
    internal static class LogicalDisk
    {
        [DllImport("libc")]
        private static extern int statvfs(string path, [Out] ulong[] buf);

        internal static List<ManagementObject> All(string className)
        {
            if (!string.Equals(className, "Win32_LogicalDisk", StringComparison.OrdinalIgnoreCase))
                throw new ArgumentException("Invalid class");
            // mountinfo lines: id parent major:minor root mountpoint options ... - fstype source superoptions
            string[][] mounts = File.ReadAllLines("/proc/self/mountinfo").Select(l => l.Split(' ')).ToArray();
            List<ManagementObject> disks = new List<ManagementObject>();
            char letter = 'D';
            foreach (DriveInfo drive in DriveInfo.GetDrives().Where(d => d.IsReady).OrderBy(d => d.Name != "/"))
            {
                string name = drive.Name == "/" ? "C:" : (letter++) + ":";
                string[] mount = mounts.LastOrDefault(m => Regex.Replace(m[4], "\\\\([0-7]{3})", o => ((char)Convert.ToInt32(o.Groups[1].Value, 8)).ToString()) == drive.Name);
                ManagementObject disk = new ManagementObject("Win32_LogicalDisk.DeviceID=\"" + name + "\"");
                disk.Properties.Items.Add(new PropertyData("DeviceID", name));
                disk.Properties.Items.Add(new PropertyData("FileSystem", mount != null ? mount[Array.IndexOf(mount, "-") + 1] : drive.DriveFormat));
                disk.Properties.Items.Add(new PropertyData("FreeSpace", (ulong)drive.AvailableFreeSpace));
                disk.Properties.Items.Add(new PropertyData("Name", name));
                disk.Properties.Items.Add(new PropertyData("Size", (ulong)drive.TotalSize));
                disk.Properties.Items.Add(new PropertyData("VolumeName", drive.VolumeLabel));
                disk.Properties.Items.Add(new PropertyData("VolumeSerialNumber", Serial(drive.Name, mount != null ? mount[2] : "0:0")));
                disks.Add(disk);
            }
            return disks;
        }

        // 8 hex digits from the filesystem's own identity: the fsid the kernel gives it (for ext2/3/4 and btrfs made from
        // the filesystem's UUID, for others from its device), else its device number major:minor.
        private static string Serial(string path, string majorMinor)
        {
            ulong[] buf = new ulong[16]; // struct statvfs of 64-bit Linux; f_fsid is its 9th field
            ulong id = statvfs(path, buf) == 0 ? buf[8] : 0;
            if (id == 0)
            {
                string[] device = majorMinor.Split(':');
                id = ulong.Parse(device[0]) << 20 | ulong.Parse(device[1]);
            }
            return ((uint)(id >> 32) ^ (uint)id).ToString("X8");
        }
    }
}
