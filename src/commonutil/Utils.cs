/*
 * Holds static helpers: the primary screen size, a memory log line, the system proxy lookup and
 * the per-package picture values. Each picture value picks one of two fixed numbers by whether the
 * package is a game, so every caller gets the same profile for the same package.
 */
using System;
using System.Diagnostics;
using System.Net;
using System.Windows;

namespace MultiScreen.velvilix.commonutil
{
    public class Utils
    {
        public const double M_PI = Math.PI;

        /// <summary>
        /// The primary screen's size in WPF units.
        /// </summary>
        public static Size computerScreenSize()
        {
            return new Size(SystemParameters.PrimaryScreenWidth, SystemParameters.PrimaryScreenHeight);
        }

        public static void printMeminfo(string tag)
        {
            Process process = Process.GetCurrentProcess();
            // Integer division truncates to whole megabytes, e.g. 157286399 bytes / 1024 / 1024
            // gives 149. `GetTotalMemory(false)` reads the managed heap without forcing a
            // collection.
            LoggerUtils.Info(tag + " memory: workingSet=" + process.WorkingSet64 / 1024 / 1024 + "MB, private="
                + process.PrivateMemorySize64 / 1024 / 1024 + "MB, managed=" + GC.GetTotalMemory(false) / 1024 / 1024 + "MB");
        }

        /// <summary>
        /// The system's proxy when one is configured for web addresses, else null.
        /// </summary>
        public static IWebProxy GetSystemProxy()
        {
            // Returns the proxy that Windows' settings pick for web requests.
            IWebProxy proxy = WebRequest.GetSystemWebProxy();
            Uri probe = new Uri("http://www.example.com/");
            // A sample web address is checked: if the proxy would bypass it, requests go direct
            // and null is returned.
            return proxy == null || proxy.IsBypassed(probe) ? null : proxy;
        }

        // Picture values for a package: games get the enhancement profile, the rest stay neutral.
        public static float currentPackageSharperness(string packageName, int width, int height)
        {
            // For example, a game package gets sharpness 0.3 and any other package gets 0.
            return isGame(packageName) ? 0.3f : 0f;
        }

        public static double currentPackageSaturation(string packageName, int width, int height)
        {
            // Unlike the other values, non-games get a nonzero saturation of 0.35, against 0.5 for
            // games.
            return isGame(packageName) ? 0.5 : 0.35;
        }

        public static float currentPackageBrightness(string packageName)
        {
            return isGame(packageName) ? 0.02f : 0f;
        }

        public static float currentPackageExposure(string packageName)
        {
            return isGame(packageName) ? 0.05f : 0f;
        }

        public static float currentPackageContrast(string packageName, int width, int height)
        {
            return isGame(packageName) ? 0.2f : 0f;
        }

        internal static bool isGame(string packageName)
        {
            // A membership test in GameApp's list, so a package not in that list is treated as not
            // a game.
            return GameApp.LOCAL_GAME_IMAGE_MAP.Contains(packageName);
        }
    }
}
