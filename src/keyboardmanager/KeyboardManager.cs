using MultiScreen.velvilix.commonutil;
using MultiScreen.velvilix.devicemanager.revertcontroll.keymap;
using MultiScreen.velvilix.keyboard.keyui;
using MultiScreen.velvilix.mainwindow;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace MultiScreen.velvilix.keyboardmanager
{
    /// <summary>
    /// The layouts of the current package, the one the key-map layer shows, and whether key
    /// mapping is on (the layer shows a layout only then).
    /// </summary>
    public class KeyboardManager
    {
        // key mapping on or off, kept while the program runs
        private static bool mKeyboardEnabled = true;

        private PageNFrame mPageNFrame;
        private VideoContainer mVideoContainer;
        private KeyMap mCurrentKeyMap;  // the layout picked for the layer, or null

        public KeyboardManager(PageNFrame pageNFrame, VideoContainer videoContainer)
        {
            mPageNFrame = pageNFrame;
            mVideoContainer = videoContainer;
        }

        public VideoContainer getVideoContainer()
        {
            return mVideoContainer;
        }

        /// <summary>
        /// The current package's layouts: the files in its layout folder, by name.
        /// </summary>
        public List<string> getKeyboardNames()
        {
            string path = KeyMap.getKeyMapPath(SettingConfig.getCurrentPackageName());
            List<string> names = Directory.GetFiles(path).Select(Path.GetFileName).ToList();
            names.Sort(StringComparer.Ordinal);
            return names;
        }

        public string getCurrentKeyboardName()
        {
            return mCurrentKeyMap == null ? null : mCurrentKeyMap.getScriptName();
        }

        public bool isKeyboardEnabled()
        {
            return mKeyboardEnabled;
        }

        public void setKeyboardEnabled(bool enabled)
        {
            mKeyboardEnabled = enabled;
            showCurrentKeyboard();
        }

        /// <summary>
        /// The layer shows this layout from now on.
        /// </summary>
        public void selectKeyboard(string name)
        {
            mCurrentKeyMap = new KeyMap(SettingConfig.getCurrentPackageName(), name);
            showCurrentKeyboard();
        }

        /// <summary>
        /// The layer shows the current layout as saved while key mapping is on; none when off or
        /// when its file is gone.
        /// </summary>
        public void showCurrentKeyboard()
        {
            if (mCurrentKeyMap != null && !mCurrentKeyMap.LoadScript())
            {
                mCurrentKeyMap = null;
            }
            mPageNFrame.showKeyMap(mKeyboardEnabled ? mCurrentKeyMap : null);
        }

        /// <summary>
        /// Saves a new empty layout under a unique name and opens its editor (the editor deletes
        /// it again when it is closed with no key).
        /// </summary>
        public void addKeyboard()
        {
            string packageName = SettingConfig.getCurrentPackageName();
            string path = KeyMap.getKeyMapPath(packageName);
            // the name must pass the editor's check: CJK, letters, digits, underscore
            string prefix = ResourceCluture.GetString("keyboard_default");
            int index = 1;
            while (File.Exists(Path.Combine(path, prefix + index)))
            {
                index++;
            }
            string name = prefix + index;
            KeyMap keyMap = new KeyMap(packageName, name);
            keyMap.saveKeyMap(name);
            editKeyboard(keyMap);
        }

        public void editKeyboard(string name)
        {
            editKeyboard(new KeyMap(SettingConfig.getCurrentPackageName(), name));
        }

        private void editKeyboard(KeyMap keyMap)
        {
            // the layout edited is the one the layer shows afterwards
            mCurrentKeyMap = keyMap;
            mPageNFrame.editKeyMap(keyMap);
        }
    }
}
