/*
 * Checks that AdbDevice equality covers id, address and port. Two devices that match in all three
 * become one set entry, while a different port keeps its own entry.
 */
using System.Collections.Generic;
using MultiScreen.velvilix.rdbprocess;
using Xunit;

namespace MultiScreen.Tests
{
    public class AdbDeviceTests
    {
        [Fact]
        public void EqualDevicesCollapseInASet()
        {
            var devices = new HashSet<AdbDevice>
            {
                new AdbDevice { DeviceId = "phone", IpAddress = "127.0.0.1", Port = 5555 },
                new AdbDevice { DeviceId = "phone", IpAddress = "127.0.0.1", Port = 5555 },
                new AdbDevice { DeviceId = "phone", IpAddress = "127.0.0.1", Port = 5556 }
            };
            Assert.Equal(2, devices.Count);
        }
    }
}
