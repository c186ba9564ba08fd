// Stand-in for System.Management's ManagementObjectSearcher, which Mono does not implement. It
// answers the five WMI classes GameKeyUtil queries from this Linux machine; any other class
// yields no objects.
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace System.Management
{
    public class ManagementObjectSearcher : IDisposable
    {
        private readonly string mClassName;

        // Only "SELECT * FROM <class>" queries are understood: the class is the last word.
        public ManagementObjectSearcher(string queryString)
        {
            mClassName = queryString.Substring(queryString.LastIndexOf(' ') + 1);
        }

        public ManagementObjectCollection Get()
        {
            var objects = new List<ManagementObject>();
            switch (mClassName.ToLowerInvariant())
            {
                case "win32_operatingsystem":
                    var pretty = File.ReadLines("/etc/os-release").FirstOrDefault(l => l.StartsWith("PRETTY_NAME="));
                    if (pretty != null)
                    {
                        objects.Add(new ManagementObject("Caption", pretty.Substring("PRETTY_NAME=".Length).Trim('"', '\'')));
                    }
                    break;
                case "win32_processor":
                    // One object per distinct model, not per core.
                    foreach (var model in ReadValues("/proc/cpuinfo", "model name").Distinct())
                    {
                        objects.Add(new ManagementObject("Name", model));
                    }
                    break;
                case "win32_physicalmemory":
                    // MemTotal is in kB; all memory is reported as one module.
                    foreach (var total in ReadValues("/proc/meminfo", "MemTotal"))
                    {
                        objects.Add(new ManagementObject("Capacity", ulong.Parse(total.Split(' ')[0]) * 1024));
                    }
                    break;
                case "win32_diskdrive":
                    // Real disks have a device link; loop, ram and zram devices do not.
                    foreach (var disk in Directory.GetDirectories("/sys/block"))
                    {
                        if (Directory.Exists(Path.Combine(disk, "device")))
                        {
                            var sectors = ulong.Parse(File.ReadAllText(Path.Combine(disk, "size")).Trim());
                            objects.Add(new ManagementObject("Size", sectors * 512));
                        }
                    }
                    break;
                case "win32_videocontroller":
                    // Each DRM card is named by its kernel driver; a machine without any has none.
                    if (Directory.Exists("/sys/class/drm"))
                    {
                        foreach (var card in Directory.GetDirectories("/sys/class/drm", "card*"))
                        {
                            var uevent = Path.Combine(card, "device", "uevent");
                            if (!Path.GetFileName(card).Contains("-") && File.Exists(uevent))
                            {
                                var driver = File.ReadLines(uevent).FirstOrDefault(l => l.StartsWith("DRIVER="));
                                objects.Add(new ManagementObject("Name", driver?.Substring("DRIVER=".Length)));
                            }
                        }
                    }
                    break;
            }
            return new ManagementObjectCollection(objects);
        }

        // The values of "key : value" lines.
        private static IEnumerable<string> ReadValues(string file, string key)
        {
            return File.ReadLines(file)
                .Select(l => l.Split(new[] { ':' }, 2))
                .Where(p => p.Length == 2 && p[0].Trim() == key)
                .Select(p => p[1].Trim());
        }

        // Holds nothing that needs releasing.
        public void Dispose()
        {
        }
    }
}
