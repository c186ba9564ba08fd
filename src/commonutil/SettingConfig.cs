/*
 * Keeps one shared Settings object that `get()` loads lazily and `save()` writes out whole. Every
 * getter goes through `get()`, so whichever accessor runs first reads the file. Each setter
 * changes the cached object and then saves. `getIsGame` links the stored package name to
 * `Utils.isGame`, so it needs the game list filled first.
 */
using System;
using System.IO;
using System.Text.Json;

namespace MultiScreen.velvilix.commonutil
{
    /// <summary>
    /// The program's settings, kept in one JSON file in the user's application-data folder. The
    /// file is read on first use; every set writes it again.
    /// </summary>
    public class SettingConfig
    {
        private class Settings
        {
            /// <summary>
            /// These defaults survive when the file is absent or lacks the property, because
            /// deserialization starts from a new Settings and overwrites only the properties
            /// present in the JSON.
            /// </summary>
            public int keyboardAlpha { get; set; } = 70;
            public int mouseSensitivity { get; set; } = 70;
            public bool huntingMode { get; set; }
            public float hueAdjust { get; set; }
            public int displayChange { get; set; }
            public string currentPackageName { get; set; } = "";
        }

        /// <summary>
        /// Sits under the roaming application-data folder, in a MultiScreen subfolder shared with
        /// the key-map files.
        /// </summary>
        private static readonly string mPath = Path.Combine(
            Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "MultiScreen", "setting.json");

        /// <summary>
        /// Null until the first `get()`; from then on it is the instance all accessors read and
        /// change.
        /// </summary>
        private static Settings mSettings;

        private static Settings get()
        {
            if (mSettings == null)
            {
                // The file is read at most once per run, so later edits to it on disk are not seen
                // until restart.
                mSettings = File.Exists(mPath) ? JsonSerializer.Deserialize<Settings>(File.ReadAllText(mPath)) : new Settings();
            }
            return mSettings;
        }

        private static void save()
        {
            // CreateDirectory does nothing when the folder exists, so only the first save on a new
            // machine creates it.
            Directory.CreateDirectory(Path.GetDirectoryName(mPath));
            // The whole object is serialized, so each save rewrites every setting, not just the
            // one changed.
            File.WriteAllText(mPath, JsonSerializer.Serialize(mSettings));
        }

        public static int getKeyboardAlphaValue()
        {
            return get().keyboardAlpha;
        }

        public static void setKeyboardAlphaValue(int value)
        {
            get().keyboardAlpha = value;
            save();
        }

        public static void setMosueControllValue(int value)
        {
            get().mouseSensitivity = value;
            save();
        }

        public static bool isHuntingMode()
        {
            return get().huntingMode;
        }

        public static float getHueAdjustValue()
        {
            return get().hueAdjust;
        }

        public static int getDisplayChangeValue()
        {
            return get().displayChange;
        }

        public static string getCurrentPackageName()
        {
            return get().currentPackageName;
        }

        public static bool getIsGame()
        {
            // `Utils.isGame` checks `GameApp.LOCAL_GAME_IMAGE_MAP`, which `App` fills at startup.
            return Utils.isGame(getCurrentPackageName());
        }
    }
}
