// Stand-in for the WMI classes of System.Management that the agent calls. Windows Defender's WMI
// provider is not on this machine: the instances come from the JSON file that the environment
// variable WMI_STANDIN_DATA names, laid out as
// { "<namespace path>": { "<class>": [ { "<property>": value } ] } }.
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using Newtonsoft.Json.Linq;

namespace System.Management
{
    /// <summary>
    /// A WMI namespace, such as root\Microsoft\Windows\Defender.
    /// </summary>
    public class ManagementScope
    {
        public ManagementScope(string path)
        {
            Path = path;
        }

        internal string Path { get; }
    }

    /// <summary>
    /// A query over one WMI class.
    /// </summary>
    public class ObjectQuery
    {
        internal string ClassName { get; set; }
    }

    /// <summary>
    /// Selects every instance of a class.
    /// </summary>
    public class SelectQuery : ObjectQuery
    {
        public SelectQuery(string className)
        {
            ClassName = className;
        }
    }

    /// <summary>
    /// Finds the instances that a query selects in a namespace.
    /// </summary>
    public class ManagementObjectSearcher : IDisposable
    {
        private readonly ManagementScope scope;
        private readonly ObjectQuery query;

        public ManagementObjectSearcher(ManagementScope scope, ObjectQuery query)
        {
            this.scope = scope;
            this.query = query;
        }

        /// <summary>
        /// Reads the data file anew and returns the class's instances; with no data file set, the
        /// namespace holds none.
        /// </summary>
        public IEnumerable<ManagementObject> Get()
        {
            string dataFile = Environment.GetEnvironmentVariable("WMI_STANDIN_DATA");
            if (string.IsNullOrEmpty(dataFile))
            {
                return Enumerable.Empty<ManagementObject>();
            }

            JArray instances = JObject.Parse(File.ReadAllText(dataFile))[scope.Path]?[query.ClassName] as JArray;
            if (instances == null)
            {
                return Enumerable.Empty<ManagementObject>();
            }

            return instances.OfType<JObject>().Select(x => new ManagementObject(x.Properties().ToDictionary(p => p.Name, p => ToValue(p.Value)))).ToList();
        }

        public void Dispose()
        {
        }

        private static object ToValue(JToken token)
        {
            switch (token.Type)
            {
                case JTokenType.Array:
                    return token.Select(x => (string)x).ToArray();
                case JTokenType.Integer:
                    return (long)token;
                case JTokenType.Boolean:
                    return (bool)token;
                case JTokenType.Null:
                    return null;
                default:
                    return (string)token;
            }
        }
    }

    /// <summary>
    /// One WMI instance and its properties.
    /// </summary>
    public class ManagementObject
    {
        private readonly IDictionary<string, object> properties;

        internal ManagementObject(IDictionary<string, object> properties)
        {
            this.properties = properties;
        }

        public object this[string propertyName]
        {
            get
            {
                return GetPropertyValue(propertyName);
            }
        }

        /// <summary>
        /// Returns the property's value, or null when the instance has none.
        /// </summary>
        public object GetPropertyValue(string propertyName)
        {
            object value;
            properties.TryGetValue(propertyName, out value);
            return value;
        }
    }

    /// <summary>
    /// Converts between DateTime and the DMTF form "yyyyMMddHHmmss.ffffff+UUU", where UUU is the
    /// offset from UTC in minutes.
    /// </summary>
    public static class ManagementDateTimeConverter
    {
        /// <summary>
        /// Returns the local time that a DMTF date stands for.
        /// </summary>
        public static DateTime ToDateTime(string dmtfDate)
        {
            DateTime value;
            int offset;
            if (dmtfDate == null || dmtfDate.Length != 25 || dmtfDate[14] != '.' || (dmtfDate[21] != '+' && dmtfDate[21] != '-')
                || !DateTime.TryParseExact(dmtfDate.Substring(0, 21), "yyyyMMddHHmmss.ffffff", CultureInfo.InvariantCulture, DateTimeStyles.None, out value)
                || !int.TryParse(dmtfDate.Substring(22), NumberStyles.None, CultureInfo.InvariantCulture, out offset))
            {
                throw new ArgumentOutOfRangeException(nameof(dmtfDate));
            }

            if (dmtfDate[21] == '-')
            {
                offset = -offset;
            }

            return DateTime.SpecifyKind(value.AddMinutes(-offset), DateTimeKind.Utc).ToLocalTime();
        }

        /// <summary>
        /// Returns the DMTF form of a date, with the offset of the local time zone unless the date
        /// is UTC.
        /// </summary>
        public static string ToDmtfDateTime(DateTime date)
        {
            TimeSpan offset = date.Kind == DateTimeKind.Utc ? TimeSpan.Zero : TimeZone.CurrentTimeZone.GetUtcOffset(date);
            int minutes = (int)offset.TotalMinutes;
            return date.ToString("yyyyMMddHHmmss.ffffff", CultureInfo.InvariantCulture) + (minutes < 0 ? "-" : "+") + Math.Abs(minutes).ToString("000", CultureInfo.InvariantCulture);
        }
    }
}
