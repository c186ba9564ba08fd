/*
 * Checks that LoggerUtils writes Debug, Info and Error lines to today's "yyyyMMdd-mainui.log" in
 * the log folder under the base directory. It also checks that the start-up cleanup deletes an
 * 8-day-old dated log and a crash dump last changed 3 days ago. The same cleanup must keep a
 * 2-day-old log, a log whose name has no date prefix, and a fresh dump.
 */
using System;
using System.IO;
using System.Threading;
using MultiScreen.velvilix.commonutil;
using Xunit;

namespace MultiScreen.Tests
{
    public class LoggerUtilsTests
    {
        /// <summary>
        /// Runs inside the new domain, where this first call sets the logger up and starts the
        /// cleanup.
        /// </summary>
        private static void startInFreshDomain()
        {
            LoggerUtils.Info("start");
        }

        /// <summary>
        /// FileShare.ReadWrite lets the read succeed while the logger still holds the file open for
        /// writing.
        /// </summary>
        private static string readShared(string path)
        {
            using (var stream = new FileStream(path, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
            using (var reader = new StreamReader(stream))
            {
                return reader.ReadToEnd();
            }
        }

        [Fact]
        public void LogsLinesAndCleansOutdatedFilesAtStart()
        {
            string baseDir = AppDomain.CurrentDomain.BaseDirectory;
            string logDir = Path.Combine(baseDir, "log");
            string crashDir = Path.Combine(logDir, "crash");
            Directory.CreateDirectory(crashDir);
            // The yyyyMMdd prefix is the date the cleanup reads from a log name; "notadate" tests
            // a name it cannot read.
            string old = Path.Combine(logDir, DateTime.Now.AddDays(-8).ToString("yyyyMMdd") + "-mainui.log.1");
            string recent = Path.Combine(logDir, DateTime.Now.AddDays(-2).ToString("yyyyMMdd") + "-mainui.log.1");
            string undated = Path.Combine(logDir, "notadate-distributebusiness.log.1");
            string oldCrash = Path.Combine(crashDir, "old.dmp");
            string newCrash = Path.Combine(crashDir, "new.dmp");
            foreach (string file in new[] { old, recent, undated, oldCrash, newCrash })
            {
                File.WriteAllText(file, "x");
            }
            // Both the creation time and the write time are moved back, so the dump counts as 3
            // days old whichever one the cleanup checks.
            File.SetCreationTime(oldCrash, DateTime.Now.AddDays(-3));
            File.SetLastWriteTime(oldCrash, DateTime.Now.AddDays(-3));

            // The configuration and the cleanup run once per process domain, so a fresh one starts
            // them; it is unloaded before the lines are written, since only one domain holds the file.
            AppDomain domain = AppDomain.CreateDomain("logger", null, new AppDomainSetup { ApplicationBase = baseDir });
            domain.DoCallBack(startInFreshDomain);
            // The cleanup may finish after Info returns, so this waits up to 100 × 100 ms = 10 s
            // for both old files to go.
            for (int i = 0; i < 100 && (File.Exists(old) || File.Exists(oldCrash)); i++)
            {
                Thread.Sleep(100);
            }
            AppDomain.Unload(domain);
            // A unique tag keeps lines left by earlier runs in the same daily file from satisfying
            // the asserts.
            string tag = Guid.NewGuid().ToString("N");
            LoggerUtils.Debug("debug " + tag);
            LoggerUtils.Info("info " + tag);
            LoggerUtils.Error("error " + tag);
            string log = readShared(Path.Combine(logDir, DateTime.Now.ToString("yyyyMMdd") + "-mainui.log"));

            Assert.Contains("debug " + tag, log);
            Assert.Contains("info " + tag, log);
            Assert.Contains("error " + tag, log);
            Assert.False(File.Exists(old));
            Assert.False(File.Exists(oldCrash));
            Assert.True(File.Exists(recent));
            Assert.True(File.Exists(undated));
            Assert.True(File.Exists(newCrash));
        }
    }
}
