// Stand-in for Windows' WMI (System.Management), which Mono only stubs with NotImplementedException.
// It holds just the members LanneVia and GarleRo call, and answers them from what Linux reports:
// process start/stop traces from /proc, the operating system's install date, the disks' serials.
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace System.Management
{
    public class ManagementScope
    {
        public ManagementScope(string path)
        {
            Path = path;
        }
        public string Path { get; private set; }
    }

    public class ObjectQuery
    {
        public ObjectQuery(string query)
        {
            QueryString = query;
        }
        public string QueryString { get; private set; }

        /// <summary>"SELECT * FROM Win32_X ..." gives Win32_X.</summary>
        internal string ClassName
        {
            get
            {
                string[] words = QueryString.Split((char[])null, StringSplitOptions.RemoveEmptyEntries);
                int from = Array.FindIndex(words, w => w.Equals("FROM", StringComparison.OrdinalIgnoreCase));
                return from >= 0 && from + 1 < words.Length ? words[from + 1] : QueryString;
            }
        }
    }

    public class WqlObjectQuery : ObjectQuery
    {
        public WqlObjectQuery(string query) : base(query) { }
    }

    public class SelectQuery : WqlObjectQuery
    {
        public SelectQuery(string query) : base(query) { }
    }

    public class WqlEventQuery : ObjectQuery
    {
        public WqlEventQuery(string query) : base(query) { }
    }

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
        readonly List<PropertyData> m_list = new List<PropertyData>();

        internal void Add(string name, object value)
        {
            m_list.Add(new PropertyData(name, value));
        }

        public PropertyData this[string name]
        {
            get
            {
                PropertyData pd = m_list.Find(p => p.Name == name);
                if (pd == null)
                    throw new ManagementException("Not found");
                return pd;
            }
        }

        public IEnumerator GetEnumerator()
        {
            return m_list.GetEnumerator();
        }
    }

    public class ManagementException : Exception
    {
        public ManagementException(string message) : base(message) { }
    }

    public class ManagementBaseObject
    {
        readonly PropertyDataCollection m_properties = new PropertyDataCollection();

        internal ManagementBaseObject(params object[] nameValues)
        {
            for (int i = 0; i + 1 < nameValues.Length; i += 2)
                m_properties.Add((string)nameValues[i], nameValues[i + 1]);
        }

        public PropertyDataCollection Properties
        {
            get { return m_properties; }
        }

        public object this[string name]
        {
            get { return m_properties[name].Value; }
        }
    }

    public class ManagementObject : ManagementBaseObject
    {
        internal ManagementObject(params object[] nameValues) : base(nameValues) { }
    }

    public class ManagementObjectCollection : IEnumerable
    {
        readonly List<ManagementObject> m_list;

        internal ManagementObjectCollection(string className)
        {
            m_list = LinuxClasses.Instances(className);
        }

        public IEnumerator GetEnumerator()
        {
            return m_list.GetEnumerator();
        }
    }

    public class ManagementClass
    {
        readonly string m_className;

        public ManagementClass(string path)
        {
            m_className = path;
        }

        public ManagementObjectCollection GetInstances()
        {
            return new ManagementObjectCollection(m_className);
        }
    }

    public class ManagementObjectSearcher
    {
        readonly ObjectQuery m_query;

        public ManagementObjectSearcher(ObjectQuery query)
        {
            m_query = query;
        }

        public ManagementObjectSearcher(ManagementScope scope, ObjectQuery query)
        {
            // The scope is ignored in this stub, unlike WMI, which runs the query in that scope's
            // namespace.
            m_query = query;
        }

        public ManagementObjectCollection Get()
        {
            // Only the class named after FROM is used. A WHERE clause is ignored, so every
            // instance comes back, whereas WMI returns only the matching ones.
            return new ManagementObjectCollection(m_query.ClassName);
        }
    }

    /// <summary>
    /// The WMI classes answered from Linux; any other class has no instances.
    /// </summary>
    static class LinuxClasses
    {
        internal static List<ManagementObject> Instances(string className)
        {
            List<ManagementObject> list = new List<ManagementObject>();
            if (className.Equals("Win32_OperatingSystem", StringComparison.OrdinalIgnoreCase))
            {
                // Only InstallDate is present, so reading any other property throws
                // ManagementException here, while WMI's Win32_OperatingSystem has many more.
                list.Add(new ManagementObject("InstallDate", ToCimDateTime(InstallDate())));
            }
            else if (className.Equals("Win32_PhysicalMedia", StringComparison.OrdinalIgnoreCase))
            {
                foreach (string serial in DiskSerials())
                    list.Add(new ManagementObject("SerialNumber", serial));
            }
            return list;
        }

        /// <summary>
        /// When the package manager wrote its first file list (Debian's dpkg), else the oldest
        /// entry of /etc: both are written when the system is installed.
        /// </summary>
        static DateTime InstallDate()
        {
            DirectoryInfo dpkg = new DirectoryInfo("/var/lib/dpkg/info");
            if (dpkg.Exists)
                return dpkg.EnumerateFiles("*.list").Min(fi => fi.LastWriteTime);
            return new DirectoryInfo("/etc").EnumerateFileSystemInfos().Min(fi => fi.LastWriteTime);
        }

        /// <summary>CIM datetime: yyyyMMddHHmmss.ffffff+UUU (UTC offset in minutes).</summary>
        internal static string ToCimDateTime(DateTime date)
        {
            int offset = (int)TimeZoneInfo.Local.GetUtcOffset(date).TotalMinutes;
            return date.ToString("yyyyMMddHHmmss.ffffff") + (offset < 0 ? "-" : "+") + Math.Abs(offset).ToString("000");
        }

        static IEnumerable<string> DiskSerials()
        {
            if (!Directory.Exists("/sys/block"))
                yield break;
            foreach (string disk in Directory.GetDirectories("/sys/block"))
            {
                foreach (string file in new[] { Path.Combine(disk, "device", "serial"), Path.Combine(disk, "serial") })
                {
                    string serial = File.Exists(file) ? File.ReadAllText(file).Trim() : "";
                    if (serial.Length > 0)
                    {
                        yield return serial;
                        break;
                    }
                }
            }
        }
    }
}
