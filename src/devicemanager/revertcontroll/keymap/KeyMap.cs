/*
 * Each KeyMap ties a package name and a layout name to a Script read from that layout's JSON file
 * at construction. `getNodes` hands out the script's own list, so the editor changes the nodes in
 * place. Alpha and sensitivity setters change only memory; nothing reaches disk until `saveKeyMap`
 * or `saveAs`. The add methods keep the rules: at most one mouse-move area, at most one wheel, no
 * key code twice, and W, A, S and D reserved while a wheel exists.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text.Json;
using System.Windows.Forms;
using MultiScreen.velvilix.commonui;
using MultiScreen.velvilix.commonutil;

namespace MultiScreen.velvilix.devicemanager.revertcontroll.keymap
{
    /// <summary>
    /// One key-mapping layout ("script") of one phone package, kept as a JSON file named exactly as
    /// the layout in the package's layout folder.
    /// </summary>
    public class KeyMap
    {
        public enum NodeType
        {
            KEY,
            MOUSE_MOVE,
            STEER_WHEEL
        }

        /// <summary>
        /// Only `SUCCESS_NEW` comes with a node; the failure results leave `node` null.
        /// </summary>
        public enum NodeOperationResult
        {
            SUCCESS_NEW,
            FAIL_KEY_EXIST,
            FAIL_MOUSE_MOVE_EXIST,
            FAIL_STEER_WHEEL_EXIST,
            FAIL_STEER_WHEEL_KEY_EXIST
        }

        /// <summary>
        /// A key, the mouse-move area or the WASD wheel. x and y are relative to the picture, 0..1.
        /// </summary>
        public class KeyNode
        {
            public NodeType type { get; set; }
            public int code { get; set; }
            public double x { get; set; }
            public double y { get; set; }
            public double radius { get; set; }
            public bool isPackage { get; set; }
        }

        public class NodeResult
        {
            public NodeOperationResult res;
            public KeyNode node;
        }

        // The file's contents.
        private class Script
        {
            /// <summary>
            /// A layout with no file, or a file lacking these keys, starts with alpha 70,
            /// sensitivity 70 and editing allowed.
            /// </summary>
            public int keyAlpha { get; set; } = 70;
            public int mouseSensitive { get; set; } = 70;
            public bool allowModify { get; set; } = true;
            public List<KeyNode> nodes { get; set; } = new List<KeyNode>();
        }

        // The steering wheel takes these keys.
        private static readonly int[] WASD = { (int)Keys.W, (int)Keys.A, (int)Keys.S, (int)Keys.D };

        private readonly string mPackageName;
        private string mScriptName;
        private Script mScript;

        public KeyMap(string packageName, string scriptName)
        {
            mPackageName = packageName;
            mScriptName = scriptName;
            // A missing file is not an error: the layout starts empty and the return value is not
            // used here.
            LoadScript();
        }

        public static string getKeyMapPath(string packageName)
        {
            // The folder is created on every call, so any path built from this exists as a
            // directory before a write.
            string path = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "MultiScreen", "keymap", packageName);
            Directory.CreateDirectory(path);
            return path;
        }

        private string getFilePath(string name)
        {
            // The layout name is the file name as given, with no extension added.
            return Path.Combine(getKeyMapPath(mPackageName), name);
        }

        public string getScriptName()
        {
            return mScriptName;
        }

        public string getPackageName()
        {
            return mPackageName;
        }

        public List<KeyNode> getNodes()
        {
            // Returns the script's own list, not a copy, so `PageNFrame.toKeyNode` refilling it
            // changes what the next save writes.
            return mScript.nodes;
        }

        public int gettrack_key_alphaValue()
        {
            return mScript.keyAlpha;
        }

        public void settrack_key_alphaValue(int value)
        {
            mScript.keyAlpha = value;
        }

        public int gettrack_mouse_sensitiveValue()
        {
            return mScript.mouseSensitive;
        }

        public void settrack_mouse_sensitiveValue(int value)
        {
            mScript.mouseSensitive = value;
        }

        public bool isAllowModify()
        {
            return mScript.allowModify;
        }

        /// <summary>
        /// Reads the file again, dropping unsaved changes; false when the file is gone.
        /// </summary>
        public bool LoadScript()
        {
            string path = getFilePath(mScriptName);
            bool exists = File.Exists(path);
            // Replaces the Script object, so node lists handed out earlier no longer belong to
            // this layout.
            mScript = exists ? JsonSerializer.Deserialize<Script>(File.ReadAllText(path)) : new Script();
            return exists;
        }

        /// <summary>
        /// Writes the layout under name; the file of the old name goes when the name changed.
        /// </summary>
        public void saveKeyMap(string name)
        {
            // The new file is written before the old one is deleted, so a failing write leaves the
            // old layout on disk.
            File.WriteAllText(getFilePath(name), JsonSerializer.Serialize(mScript));
            // Saving under the same name only overwrites that file.
            if (name != mScriptName)
            {
                File.Delete(getFilePath(mScriptName));
            }
            mScriptName = name;
        }

        /// <summary>
        /// Writes a copy under name and keeps the old file; this KeyMap then names the copy.
        /// </summary>
        public void saveAs(string name)
        {
            // Unlike `saveKeyMap`, the old file stays, so both layouts exist afterwards.
            File.WriteAllText(getFilePath(name), JsonSerializer.Serialize(mScript));
            mScriptName = name;
        }

        public void deleteKeyboard()
        {
            // Only the file goes; `mScript` and the name stay in memory.
            File.Delete(getFilePath(mScriptName));
        }

        private bool hasNode(NodeType type)
        {
            return mScript.nodes.Exists(n => n.type == type);
        }

        private bool isMapped(int code)
        {
            // For example, once a wheel exists, adding W fails even with no W key node, because
            // the wheel owns W, A, S and D.
            return mScript.nodes.Exists(n => n.type == NodeType.KEY && n.code == code)
                || (hasNode(NodeType.STEER_WHEEL) && Array.IndexOf(WASD, code) >= 0);
        }

        private NodeResult add(KeyNode node)
        {
            mScript.nodes.Add(node);
            return new NodeResult { res = NodeOperationResult.SUCCESS_NEW, node = node };
        }

        public NodeResult addKeyMapNode(int code, double x, double y, bool isPackage)
        {
            if (isMapped(code))
            {
                return new NodeResult { res = NodeOperationResult.FAIL_KEY_EXIST };
            }
            return add(new KeyNode { type = NodeType.KEY, code = code, x = x, y = y, isPackage = isPackage });
        }

        public NodeResult addMouseMove()
        {
            if (hasNode(NodeType.MOUSE_MOVE))
            {
                return new NodeResult { res = NodeOperationResult.FAIL_MOUSE_MOVE_EXIST };
            }
            // The area starts at the centre of the picture.
            return add(new KeyNode { type = NodeType.MOUSE_MOVE, x = 0.5, y = 0.5 });
        }

        public NodeResult addSteerWheel()
        {
            if (hasNode(NodeType.STEER_WHEEL))
            {
                return new NodeResult { res = NodeOperationResult.FAIL_STEER_WHEEL_EXIST };
            }
            // Each of W, A, S and D is checked against existing key nodes. Since no wheel exists
            // at this point, only key nodes can block it.
            if (Array.Exists(WASD, isMapped))
            {
                return new NodeResult { res = NodeOperationResult.FAIL_STEER_WHEEL_KEY_EXIST };
            }
            // The wheel starts in the lower left; its radius is relative to the picture width, as
            // in `PageNFrame.addSteerWheel`.
            return add(new KeyNode { type = NodeType.STEER_WHEEL, x = 0.2, y = 0.7, radius = 0.1 });
        }

        /// <summary>
        /// After a save: a layout with a mouse-move area tells how to use it, in a modal dialog.
        /// </summary>
        public void checkMouseControlTip()
        {
            if (hasNode(NodeType.MOUSE_MOVE))
            {
                AlertDialog alertDialog = new AlertDialog(AlertDialog.Type.TYPE_NOTIRY);
                alertDialog.changeNoticeDescription(ResourceCluture.GetString("mouse_check_tip"));
                // Modal, so the save flow waits until the notice is confirmed or closed.
                alertDialog.ShowDialog();
            }
        }
    }
}
