using System;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using MultiScreen.velvilix.distributebuswapper;
using Xunit;

namespace MultiScreen.Tests
{
    public class DistributedBusWapperTests
    {
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        private delegate double Cos(double x);

        // The libm this process already runs on, wherever this system keeps it.
        private static string libm()
        {
            return File.ReadLines("/proc/self/maps").Where(l => l.EndsWith("/libm.so.6"))
                .Select(l => l.Substring(l.IndexOf('/'))).First();
        }

        [Fact]
        public void LoadsLibraryCallsExportAndReleasesIt()
        {
            var handle = DistributedBusWapper.LoadSDK(libm());
            Assert.NotEqual(IntPtr.Zero, handle);

            var cos = (Cos)DistributedBusWapper.GetFunctionAddress(handle, "cos", typeof(Cos));
            Assert.Equal(1.0, cos(0.0));

            // ReleaseSDK gets the handle's low 32 bits and frees only when they read as positive.
            var low = unchecked((int)handle.ToInt64());
            Assert.Equal(low > 0 ? 0 : -1, DistributedBusWapper.ReleaseSDK(low));
        }

        [Fact]
        public void MissingLibraryExportOrHandleGivesNothing()
        {
            Assert.Equal(IntPtr.Zero, DistributedBusWapper.LoadSDK("/no/such/library.so"));
            var notLibrary = Path.GetTempFileName();
            try
            {
                Assert.Equal(IntPtr.Zero, DistributedBusWapper.LoadSDK(notLibrary));
            }
            finally
            {
                File.Delete(notLibrary);
            }

            var handle = DistributedBusWapper.LoadSDK(libm());
            Assert.Null(DistributedBusWapper.GetFunctionAddress(handle, "no_such_export", typeof(Cos)));
            DistributedBusWapper.ReleaseSDK(unchecked((int)handle.ToInt64()));

            Assert.Equal(-1, DistributedBusWapper.ReleaseSDK(0));
        }
    }
}
