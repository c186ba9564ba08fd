// Stand-in for System.Management's ManagementObjectCollection, which Mono does not implement:
// the instances a ManagementObjectSearcher found.
using System.Collections;
using System.Collections.Generic;

namespace System.Management
{
    public class ManagementObjectCollection : IEnumerable<ManagementObject>, IDisposable
    {
        private readonly List<ManagementObject> mObjects;

        internal ManagementObjectCollection(List<ManagementObject> objects)
        {
            mObjects = objects;
        }

        public IEnumerator<ManagementObject> GetEnumerator()
        {
            return mObjects.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }

        // Holds nothing that needs releasing.
        public void Dispose()
        {
        }
    }
}
