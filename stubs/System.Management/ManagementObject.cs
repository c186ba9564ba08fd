// Stand-in for System.Management's ManagementObject, which Mono does not implement: one WMI
// instance whose properties GameKeyUtil reads by name.
using System.Collections.Generic;

namespace System.Management
{
    public class ManagementObject
    {
        private readonly Dictionary<string, object> mProperties;

        internal ManagementObject(string name, object value)
        {
            mProperties = new Dictionary<string, object> { { name, value } };
        }

        // An unknown property gives null.
        public object this[string propertyName]
        {
            get
            {
                mProperties.TryGetValue(propertyName, out var value);
                return value;
            }
        }
    }
}
