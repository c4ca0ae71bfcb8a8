// Stand-in for WMI (System.Management), which Mono does not implement on Linux: the types and
// members that the four programs call, answering from this machine. It knows two classes:
// Win32_BaseBoard, from /sys/class/dmi/id, with the machine's own id (/etc/machine-id) as its serial
// number where the machine gives none; and Win32_LogicalDisk, one instance for each mounted block
// device in /proc/mounts. Any other class has no instances, and no instance has related ones.
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace System.Management
{
    public class ManagementScope
    {
        readonly string path;

        public ManagementScope(string path)
        {
            this.path = path;
        }

        /// <summary>Only this machine's root\cimv2 namespace is served.</summary>
        public void Connect()
        {
            if (!path.EndsWith(@"\root\cimv2", StringComparison.OrdinalIgnoreCase))
            {
                throw new ManagementException("Invalid namespace " + path);
            }
        }
    }

    public class ManagementException : Exception
    {
        public ManagementException(string message) : base(message) { }
    }

    /// <summary>An object path such as Win32_BaseBoard.Tag="Base Board".</summary>
    public class ManagementPath
    {
        internal readonly string className;
        internal readonly string keyName;
        internal readonly string keyValue;

        public ManagementPath(string path)
        {
            int dot = path.IndexOf('.');
            className = dot < 0 ? path : path.Substring(0, dot);
            if (dot >= 0)
            {
                string[] key = path.Substring(dot + 1).Split(new[] { '=' }, 2);
                keyName = key[0];
                keyValue = key.Length > 1 ? key[1].Trim('"') : "";
            }
        }
    }

    public class ObjectGetOptions
    {
    }

    public class PropertyData
    {
        public string Name { get; internal set; }
        public object Value { get; internal set; }
    }

    public class ManagementBaseObject
    {
        internal List<PropertyData> properties;

        internal virtual void bind()
        {
        }

        public List<PropertyData> Properties
        {
            get
            {
                bind();
                return properties;
            }
        }

        public object this[string propertyName]
        {
            get
            {
                PropertyData property = Properties.FirstOrDefault(p => string.Equals(p.Name, propertyName, StringComparison.OrdinalIgnoreCase));
                if (property == null)
                {
                    throw new ManagementException("Not found: " + propertyName);
                }
                return property.Value;
            }
        }
    }

    public class ManagementObject : ManagementBaseObject
    {
        readonly ManagementPath path;

        internal ManagementObject(List<PropertyData> properties)
        {
            this.properties = properties;
        }

        public ManagementObject(string path) : this(null, new ManagementPath(path), null)
        {
        }

        public ManagementObject(ManagementScope scope, ManagementPath path, ObjectGetOptions options)
        {
            this.path = path;
        }

        internal override void bind()
        {
            if (properties == null)
            {
                Get();
            }
        }

        /// <summary>Binds to the instance that the path names.</summary>
        public void Get()
        {
            if (path == null)
            {
                return;
            }
            ManagementObject instance = Machine.instances(path.className).FirstOrDefault(i =>
                path.keyName == null || string.Equals(Convert.ToString(i[path.keyName]), path.keyValue, StringComparison.OrdinalIgnoreCase));
            if (instance == null)
            {
                throw new ManagementException("Not found");
            }
            properties = instance.properties;
        }

        public ManagementObjectCollection GetRelated(string relatedClass)
        {
            return new ManagementObjectCollection(new List<ManagementObject>());
        }
    }

    public class ManagementClass : ManagementObject
    {
        readonly string className;

        public ManagementClass(string className) : base(new List<PropertyData>())
        {
            this.className = className;
        }

        public ManagementObjectCollection GetInstances()
        {
            return new ManagementObjectCollection(Machine.instances(className));
        }
    }

    public class ManagementObjectCollection : IEnumerable
    {
        readonly List<ManagementObject> instances;

        internal ManagementObjectCollection(List<ManagementObject> instances)
        {
            this.instances = instances;
        }

        public int Count
        {
            get { return instances.Count; }
        }

        public IEnumerator GetEnumerator()
        {
            return instances.GetEnumerator();
        }
    }

    /// <summary>A query of the form "select * from Class".</summary>
    public class ManagementObjectSearcher
    {
        readonly string className;

        public ManagementObjectSearcher(string query)
        {
            string[] words = query.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
            int from = Array.FindIndex(words, w => w.Equals("from", StringComparison.OrdinalIgnoreCase));
            className = from >= 0 && from + 1 < words.Length ? words[from + 1] : "";
        }

        public ManagementObjectCollection Get()
        {
            return new ManagementObjectCollection(Machine.instances(className));
        }
    }

    /// <summary>What this machine tells of itself, as WMI's classes.</summary>
    static class Machine
    {
        internal static List<ManagementObject> instances(string className)
        {
            List<ManagementObject> found = new List<ManagementObject>();
            if (className.Equals("Win32_BaseBoard", StringComparison.OrdinalIgnoreCase))
            {
                string serial = dmi("board_serial");
                if (serial == "")
                {
                    serial = read("/etc/machine-id");
                }
                found.Add(instance("Tag", "Base Board", "Manufacturer", dmi("board_vendor"), "Product", dmi("board_name"),
                    "Version", dmi("board_version"), "SerialNumber", serial));
            }
            else if (className.Equals("Win32_LogicalDisk", StringComparison.OrdinalIgnoreCase))
            {
                foreach (string mount in File.ReadAllLines("/proc/mounts"))
                {
                    string[] fields = mount.Split(' ');
                    if (fields.Length > 2 && fields[0].StartsWith("/dev/"))
                    {
                        string mountPoint = fields[1].Replace("\\040", " ");
                        found.Add(instance("DeviceID", mountPoint, "Name", mountPoint, "FileSystem", fields[2],
                            "VolumeName", linkTo("/dev/disk/by-label", fields[0]), "VolumeSerialNumber", linkTo("/dev/disk/by-uuid", fields[0])));
                    }
                }
            }
            return found;
        }

        static ManagementObject instance(params string[] namesAndValues)
        {
            List<PropertyData> properties = new List<PropertyData>();
            for (int i = 0; i < namesAndValues.Length; i += 2)
            {
                properties.Add(new PropertyData { Name = namesAndValues[i], Value = namesAndValues[i + 1] });
            }
            return new ManagementObject(properties);
        }

        [System.Runtime.InteropServices.DllImport("libc", SetLastError = true)]
        static extern int readlink(string path, byte[] buffer, int size);

        static string dmi(string name)
        {
            return read(Path.Combine("/sys/class/dmi/id", name));
        }

        static string read(string path)
        {
            try
            {
                return File.ReadAllText(path).Trim();
            }
            catch (Exception)
            {
                return "";
            }
        }

        /// <summary>The name of the link in folder that points at device (a label or uuid), or null.</summary>
        static string linkTo(string folder, string device)
        {
            if (!Directory.Exists(folder))
            {
                return null;
            }
            foreach (string link in Directory.GetFiles(folder))
            {
                byte[] target = new byte[4096];
                int length = readlink(link, target, target.Length);
                if (length > 0 && Path.GetFullPath(Path.Combine(folder, System.Text.Encoding.UTF8.GetString(target, 0, length))) == device)
                {
                    return Path.GetFileName(link);
                }
            }
            return null;
        }
    }
}
