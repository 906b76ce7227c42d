// Stand-in for System.Management: Windows' device manager is a host these machines lack.
// It lists the serial devices of the working folder as Windows would name them: each entry
// COM<n> (a link to a serial device or a pseudo-terminal) is a USB CP210x bridge, and the
// query's Like pattern is applied to its PNPDeviceID.
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Text.RegularExpressions;

namespace System.Management
{
    public class ManagementObjectSearcher : IDisposable
    {
        private string query;

        public ManagementObjectSearcher(string queryString)
        {
            query = queryString;
        }

        public ManagementObjectCollection Get()
        {
            // WQL: '\\' stands for '\', '%' for any run of characters, '_' for one.
            Match like = Regex.Match(query, "Like '([^']*)'", RegexOptions.IgnoreCase);
            Regex pattern = null;
            if (like.Success)
            {
                string wql = like.Groups[1].Value.Replace("\\\\", "\\");
                pattern = new Regex("^" + Regex.Escape(wql).Replace("%", ".*").Replace("_", ".") + "$",
                    RegexOptions.IgnoreCase);
            }

            ManagementObjectCollection result = new ManagementObjectCollection();
            foreach (string path in Directory.GetFileSystemEntries(Environment.CurrentDirectory, "COM*"))
            {
                string name = Path.GetFileName(path);
                if (!Regex.IsMatch(name, "^COM[0-9]+$") || Directory.Exists(path))
                    continue;
                ManagementObject device = new ManagementObject();
                device.properties["Caption"] = "Silicon Labs CP210x USB to UART Bridge (" + name + ")";
                device.properties["PNPDeviceID"] = "USB\\VID_10C4&PID_EA60\\" + name;
                if (pattern == null || pattern.IsMatch((string)device.properties["PNPDeviceID"]))
                    result.objects.Add(device);
            }
            return result;
        }

        public void Dispose()
        {
        }
    }

    public class ManagementObjectCollection : IEnumerable, IDisposable
    {
        internal List<ManagementObject> objects = new List<ManagementObject>();

        public IEnumerator GetEnumerator()
        {
            return objects.GetEnumerator();
        }

        public void Dispose()
        {
        }
    }

    public class ManagementObject
    {
        internal Dictionary<string, object> properties = new Dictionary<string, object>();

        public object GetPropertyValue(string propertyName)
        {
            return properties[propertyName];
        }
    }
}
