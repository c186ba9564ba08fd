/*
 * Runs DistributedBusWapper's native library calls against the system's own libm and
 * libBrokenLocale. A load gives a non-zero handle, an export becomes a callable delegate and a
 * release returns 0. A bad path, a bad file, a missing export or a zero handle gives a zero
 * handle, null or -1 instead.
 */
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
        /// <summary>
        /// Cdecl matches the C calling convention of libm's cos, which takes and returns a double.
        /// </summary>
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        private delegate double Cos(double x);

        // The libm this process already runs on, wherever this system keeps it.
        private static string libm()
        {
            // Each maps line ends with the mapped file's path, and the text from the first slash
            // on is that path. First throws if libm is not mapped.
            return File.ReadLines("/proc/self/maps").Where(l => l.EndsWith("/libm.so.6"))
                .Select(l => l.Substring(l.IndexOf('/'))).First();
        }

        [Fact]
        public void LoadsLibraryCallsExportAndReleasesIt()
        {
            var handle = DistributedBusWapper.LoadSDK(libm());
            Assert.NotEqual(IntPtr.Zero, handle);

            var cos = (Cos)DistributedBusWapper.GetFunctionAddress(handle, "cos", typeof(Cos));
            // cos(0) is exactly 1, so exact equality is sound here.
            Assert.Equal(1.0, cos(0.0));

            Assert.Equal(0, DistributedBusWapper.ReleaseSDK(handle));

            // A library that nothing else holds leaves the process once its whole handle is freed.
            string brokenLocale = Path.Combine(Path.GetDirectoryName(libm()), "libBrokenLocale.so.1");
            // libBrokenLocale is looked up in the same directory as libm.
            var other = DistributedBusWapper.LoadSDK(brokenLocale);
            Assert.Contains(File.ReadLines("/proc/self/maps"), l => l.EndsWith("/libBrokenLocale.so.1"));
            Assert.Equal(0, DistributedBusWapper.ReleaseSDK(other));
            Assert.DoesNotContain(File.ReadLines("/proc/self/maps"), l => l.EndsWith("/libBrokenLocale.so.1"));
        }

        [Fact]
        public void MissingLibraryExportOrHandleGivesNothing()
        {
            Assert.Equal(IntPtr.Zero, DistributedBusWapper.LoadSDK("/no/such/library.so"));
            // The temp file is created empty, so it exists but is no loadable library.
            var notLibrary = Path.GetTempFileName();
            try
            {
                Assert.Equal(IntPtr.Zero, DistributedBusWapper.LoadSDK(notLibrary));
            }
            finally
            {
                File.Delete(notLibrary);
            }

            // The failed load above left its error behind; this load still succeeds.
            var handle = DistributedBusWapper.LoadSDK(libm());
            Assert.NotEqual(IntPtr.Zero, handle);
            Assert.Null(DistributedBusWapper.GetFunctionAddress(handle, "no_such_export", typeof(Cos)));
            DistributedBusWapper.ReleaseSDK(handle);

            // A zero handle is refused with -1, not 0.
            Assert.Equal(-1, DistributedBusWapper.ReleaseSDK(IntPtr.Zero));
        }
    }
}
