/*
 * Checks GameKeyUtil's console reports against what the machine itself says. The OS name is
 * compared with os-release as the shell reads it, and the CPU models and RAM with /proc. The
 * per-extension file statistics are compared with a temporary folder built for the test.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using MultiScreen.velvilix.commonutil;
using Xunit;

namespace MultiScreen.Tests
{
    public class GameKeyUtilTests
    {
        // Runs action with the console captured and returns the lines it printed.
        private static string[] printed(Action action)
        {
            // The old writer is restored in finally, so a throwing action does not leave later
            // console output captured.
            var old = Console.Out;
            var writer = new StringWriter();
            Console.SetOut(writer);
            try
            {
                action();
            }
            finally
            {
                Console.SetOut(old);
            }
            // Empty entries are dropped, so blank lines and the trailing newline give no element.
            return writer.ToString().Split(new[] { Environment.NewLine }, StringSplitOptions.RemoveEmptyEntries);
        }

        [Fact]
        public void GetVersionReturnsThisMachinesOsName()
        {
            // The shell reads os-release as it is meant to be read.
            var shell = Process.Start(new ProcessStartInfo("sh", "-c '. /etc/os-release; echo \"$PRETTY_NAME\"'")
            {
                RedirectStandardOutput = true,
                UseShellExecute = false
            });
            var expected = shell.StandardOutput.ReadToEnd().Trim();
            shell.WaitForExit();

            // This guards against a blank expected name, which would let a blank result pass.
            Assert.NotEqual("", expected);
            Assert.Equal(expected, GameKeyUtil.GetVersion());
        }

        [Fact]
        public void GetDevicePrintsCpusAndTotalRam()
        {
            var lines = printed(GameKeyUtil.GetDevice);

            var cpus = File.ReadLines("/proc/cpuinfo").Where(l => l.StartsWith("model name"))
                .Select(l => "CPU Model: " + l.Split(new[] { ':' }, 2)[1].Trim()).Distinct();
            Assert.Equal(cpus, lines.Where(l => l.StartsWith("CPU Model: ")));
            var memTotalKb = long.Parse(File.ReadLines("/proc/meminfo").First(l => l.StartsWith("MemTotal:"))
                .Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries)[1]);
            // Example: MemTotal 16384000 kB prints as 16000 MB, because integer division drops any
            // remainder.
            Assert.Contains("Total RAM: " + memTotalKb / 1024 + " MB", lines);
        }

        [Fact]
        public void GetFileTypeMergesExtensionCaseAndSkipsSubfolders()
        {
            var dir = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(Path.Combine(dir, "sub"));
            try
            {
                // a.txt and B.TXT merge into one .txt row of 100 + 50 = 150 bytes. README has no
                // extension, so its row has an empty key. sub/c.txt is not counted, which gives 3
                // files and 100 + 50 + 7 = 157 bytes.
                File.WriteAllBytes(Path.Combine(dir, "a.txt"), new byte[100]);
                File.WriteAllBytes(Path.Combine(dir, "B.TXT"), new byte[50]);
                File.WriteAllBytes(Path.Combine(dir, "README"), new byte[7]);
                File.WriteAllBytes(Path.Combine(dir, "sub", "c.txt"), new byte[9]);

                var lines = printed(() => GameKeyUtil.GetFileType(dir));

                Assert.Contains("File Type Statistics:", lines);
                Assert.Contains(".txt: Count=2, Size=150 bytes", lines);
                Assert.Contains(": Count=1, Size=7 bytes", lines);
                Assert.Contains("Total Files: 3, Total Size: 157 bytes", lines);
            }
            finally
            {
                // The recursive delete removes the subfolder along with the files.
                Directory.Delete(dir, true);
            }
        }
    }
}
