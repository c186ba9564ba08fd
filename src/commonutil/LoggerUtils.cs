/*
 * Sets up the process-wide log4net logger once, from a config file beside the executable or from
 * an embedded resource, and offers static wrappers that skip work when a level is disabled.
 * Loading the type configures logging and then starts a background thread that prunes old dated
 * log files from each rolling-file appender's folder, and old files from its crash subfolder.
 * Debug and Info tag each message with the calling type's name, read from the stack.
 */
using System.Threading;
using System.Xml;
using log4net;
using log4net.Appender;
using log4net.Config;
using System.Diagnostics;
using System.IO;
using System;
using System.Text;
using MultiScreen.Properties;

namespace MultiScreen.velvilix.commonutil
{
    public sealed class LoggerUtils
    {
        /// <summary>
        /// Age limit in whole days for dated log files; cleanup raises it to 10 when the config's
        /// log4net element carries attributes.
        /// </summary>
        private static int outdate_days = 7;

        /// <summary>
        /// Age limit in whole days for files under a crash folder, judged by creation time.
        /// </summary>
        private static int crash_outdate_days = 2;

        public static bool RecordLog = false;

        private static readonly ILog log;

        /// <summary>
        /// Runs once, before any member is first used. The logger is assigned first because the
        /// cleanup thread and every wrapper read it, and cleanup starts only after configuration so
        /// that the appenders it inspects exist.
        /// </summary>
        static LoggerUtils()
        {
            log = LogManager.GetLogger("MultiScreen");
            GlobalContext.Properties["processId"] = Process.GetCurrentProcess().Id;
            string configPath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "LogSettings.config");
            if (File.Exists(configPath))
            {
                // ConfigureAndWatch also reapplies the file if it is edited while the program
                // runs.
                XmlConfigurator.ConfigureAndWatch(new FileInfo(configPath));
            }
            else
            {
                // Without the file, the XML comes from the Resources string, encoded to bytes for
                // the stream overload.
                using (MemoryStream stream = new MemoryStream(Encoding.Default.GetBytes(Resources.LogSettings)))
                {
                    XmlConfigurator.Configure(stream);
                }
            }
            DeleteOutdatedFiles();
        }

        private static void DeleteOutdatedFiles()
        {
            // Runs on its own thread so directory scans and deletions don't hold up the first use
            // of the logger.
            new Thread((ThreadStart)delegate
            {
                try
                {
                    string configPath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "LogSettings.config");
                    bool fileExists = File.Exists(configPath);
                    // Passes either the file path or the XML text itself; the flag tells
                    // DeleteOutdatefiles which load method to use.
                    DeleteOutdatefiles(log, fileExists ? configPath : Resources.LogSettings, fileExists);
                }
                catch (Exception ex)
                {
                    Error("An error occurred while deleting outdated log files: " + ex.Message);
                }
            })
            {
                // As a background thread, it does not keep the process alive at exit.
                IsBackground = true
            }.Start();
        }

        private static void DeleteOutdatefiles(ILog log, string cfgfile, bool isPath)
        {
            // Skips cleanup entirely unless both Info and Error are enabled.
            if (log == null || !log.IsInfoEnabled || !log.IsErrorEnabled)
            {
                return;
            }
            try
            {
                XmlDocument doc = new XmlDocument();
                if (isPath)
                {
                    doc.Load(cfgfile);
                }
                else
                {
                    doc.LoadXml(cfgfile);
                }
                XmlNode rootNode = doc.SelectSingleNode("log4net");
                if (rootNode != null && rootNode.Attributes != null && rootNode.Attributes.Count > 0)
                {
                    // Any attribute on the root element, whatever its name or value, sets the
                    // limit to 10; without one, the earlier value stays.
                    outdate_days = 10;
                }
                IAppender[] appenders = log.Logger.Repository.GetAppenders();
                if (appenders.Length == 0)
                {
                    return;
                }
                DateTime currentDate = DateTime.Now;
                foreach (var item in appenders)
                {
                    if (!(item is RollingFileAppender))
                    {
                        continue;
                    }
                    RollingFileAppender fileAppender = item as RollingFileAppender;
                    string logDirectory = Path.GetDirectoryName(fileAppender.File);
                    // Only names containing ".log." are scanned; a name ending in plain ".log"
                    // does not match.
                    string[] files = Directory.GetFiles(logDirectory, "*.log.*");
                    string mainuiPrefix = "yyyyMMdd-mainui.log";
                    string distributePrefix = "yyyyMMdd-distributebusiness.log";
                    foreach (var filePath in files)
                    {
                        string fileName = Path.GetFileName(filePath);
                        // Because of the OR, the shorter template's 19 characters are the
                        // effective minimum, which also ensures the eight characters that
                        // Substring reads exist.
                        if (fileName.Length >= mainuiPrefix.Length || fileName.Length >= distributePrefix.Length)
                        {
                            DateTime fileDate;
                            // The parsed date is midnight of that day; a name whose first eight
                            // characters are not a valid yyyyMMdd date is kept.
                            bool result = DateTime.TryParseExact(fileName.Substring(0, 8), "yyyyMMdd", System.Globalization.CultureInfo.InvariantCulture, System.Globalization.DateTimeStyles.None, out fileDate);
                            // Days truncates: with the 7-day limit, a file dated seven days back
                            // is deleted at any time today, while one dated six days back survives
                            // until tomorrow.
                            if (result && (currentDate - fileDate).Days >= outdate_days)
                            {
                                File.Delete(filePath);
                            }
                        }
                    }
                    string[] directories = Directory.GetDirectories(logDirectory);
                    foreach (string directory in directories)
                    {
                        // The match is exact and case-sensitive, so a folder named Crash is left
                        // alone.
                        if (Path.GetFileName(directory).Equals("crash"))
                        {
                            Debug("Delete directs direct:" + Path.GetFileName(directory));
                            string[] crashFiles = Directory.GetFiles(directory);
                            foreach (string crashFile in crashFiles)
                            {
                                // Crash files are aged by creation time, not by name; with a limit
                                // of 2, a file created 47 hours ago stays and one created 48 hours
                                // ago goes.
                                DateTime fileDate = File.GetCreationTime(crashFile);
                                if ((currentDate - fileDate).Days >= crash_outdate_days)
                                {
                                    File.Delete(crashFile);
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Error("An error occurred while deleting outdated log files: " + ex.Message);
            }
        }

        /// <summary>
        /// Error adds no caller prefix, unlike Debug and Info.
        /// </summary>
        public static void Error(string message)
        {
            if (log.IsErrorEnabled)
            {
                log.Error(message);
            }
        }

        public static void Error(string message, Exception err)
        {
            if (log.IsErrorEnabled)
            {
                log.Error(message, err);
            }
        }

        public static void Debug(string message)
        {
            if (log.IsDebugEnabled)
            {
                // Frame 1 is the caller of Debug, so a call from LoginRequest is logged as
                // "[LoginRequest] message"; a frame with no declaring type gives "[]".
                string prefix = new StackTrace().GetFrame(1).GetMethod().DeclaringType?.Name;
                log.Debug("[" + prefix + "] " + message);
            }
        }

        /// <summary>
        /// Logs the managed thread id and name, e.g. "currentThread:5,"; an unnamed thread leaves
        /// nothing after the comma.
        /// </summary>
        public static void DebugThread()
        {
            if (log.IsDebugEnabled)
            {
                int threadId = Thread.CurrentThread.ManagedThreadId;
                string threadName = Thread.CurrentThread.Name;
                log.Debug("currentThread:" + threadId + "," + threadName);
            }
        }

        public static void Info(string message)
        {
            if (log.IsInfoEnabled)
            {
                // Same caller lookup as Debug, at Info level.
                string prefix = new StackTrace().GetFrame(1).GetMethod().DeclaringType?.Name;
                log.Info("[" + prefix + "] " + message);
            }
        }

        /// <summary>
        /// Logs every frame of the current stack at Debug level, starting with PrintStackTrace
        /// itself at frame 0; with Debug disabled, the stack is still captured but nothing is
        /// written.
        /// </summary>
        public static void PrintStackTrace()
        {
            StackTrace stackTrace = new StackTrace();
            log.Debug("Current call stack:");
            for (int i = 0; i < stackTrace.FrameCount; i++)
            {
                StackFrame frame = stackTrace.GetFrame(i);
                log.Debug($"{frame.GetMethod()} at {frame.GetFileName()}:{frame.GetFileLineNumber()}");
            }
        }
    }
}
