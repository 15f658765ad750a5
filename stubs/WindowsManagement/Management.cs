// Stand-in for WMI (System.Management), which Mono ships but does not implement.
// Instances come from an XML file describing the machine, named by the
// environment variable WMI_STANDIN_DATA:
//   <machine>
//     <instance class="Win32_DiskDrive">
//       <property name="DeviceID">\\.\PHYSICALDRIVE0</property>
//       <property name="BytesPerSector" type="UInt32">512</property>
//       <property name="VendorSpecific" type="Byte[]">10 00 01 0B 00 64 ...</property>
//     </instance>
//   </machine>
// A property is a string unless its type says UInt32, UInt64, Boolean or Byte[]
// (hexadecimal bytes); a property the instance lacks reads as null.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Xml.Linq;

namespace System.Management
{
    public class ManagementObjectSearcher
    {
        private readonly string query;

        public ManagementObjectSearcher(string query)
        {
            this.query = query;
        }

        public ManagementObjectSearcher(string scope, string query)
        {
            this.query = query;
        }

        /// <summary>
        /// Returns the instances of the class named after "from" in the query.
        /// </summary>
        public ManagementObjectCollection Get()
        {
            string[] words = query.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
            string className = words[Array.FindIndex(words, word => word.Equals("from", StringComparison.OrdinalIgnoreCase)) + 1];
            XDocument machine = XDocument.Load(Environment.GetEnvironmentVariable("WMI_STANDIN_DATA"));

            return new ManagementObjectCollection(machine.Root.Elements("instance")
                .Where(instance => string.Equals((string)instance.Attribute("class"), className, StringComparison.OrdinalIgnoreCase))
                .Select(instance => new ManagementObject(instance.Elements("property").ToDictionary(property => (string)property.Attribute("name"), ToValue)))
                .ToList());
        }

        private static object ToValue(XElement property)
        {
            string text = property.Value.Trim();
            switch ((string)property.Attribute("type"))
            {
                case "UInt32":
                    return UInt32.Parse(text, CultureInfo.InvariantCulture);
                case "UInt64":
                    return UInt64.Parse(text, CultureInfo.InvariantCulture);
                case "Boolean":
                    return Boolean.Parse(text);
                case "Byte[]":
                    return text.Split((char[])null, StringSplitOptions.RemoveEmptyEntries).Select(pair => Byte.Parse(pair, NumberStyles.HexNumber)).ToArray();
                default:
                    return property.Value;
            }
        }
    }

    public class ManagementObjectCollection : IEnumerable
    {
        private readonly List<ManagementObject> instances;

        internal ManagementObjectCollection(List<ManagementObject> instances)
        {
            this.instances = instances;
        }

        public IEnumerator GetEnumerator()
        {
            return instances.GetEnumerator();
        }
    }

    public class ManagementObject
    {
        private readonly Dictionary<string, object> properties;

        internal ManagementObject(Dictionary<string, object> properties)
        {
            this.properties = properties;
        }

        public object this[string propertyName]
        {
            get
            {
                object value;
                return properties.TryGetValue(propertyName, out value) ? value : null;
            }
        }
    }
}
