/*
 * Exercises KeyMap storage for one package: saving a layout and reading it back, renaming through
 * saveKeyMap, copying with saveAs, deleting, reloading with LoadScript, and refusing repeated
 * nodes. Each test instance gets a package name with a fresh GUID, so its layout files sit in a
 * folder of their own. Dispose removes that folder with everything in it.
 */
using System;
using System.IO;
using MultiScreen.velvilix.devicemanager.revertcontroll.keymap;
using Xunit;
using Result = MultiScreen.velvilix.devicemanager.revertcontroll.keymap.KeyMap.NodeOperationResult;

namespace MultiScreen.Tests
{
    public class KeyMapTests : IDisposable
    {
        /// <summary>
        /// The GUID in "N" format is 32 hex digits without dashes, which gives each test its own
        /// key map folder.
        /// </summary>
        private readonly string mPackage = "multiscreen.tests." + Guid.NewGuid().ToString("N");

        public void Dispose()
        {
            Directory.Delete(KeyMap.getKeyMapPath(mPackage), true);
        }

        private string[] files()
        {
            return Directory.GetFiles(KeyMap.getKeyMapPath(mPackage));
        }

        [Fact]
        public void SavedLayoutReadsBackEqual()
        {
            var keyMap = new KeyMap(mPackage, "layout_1");
            keyMap.addKeyMapNode(81, 0.25, 0.75, true);
            keyMap.addKeyMapNode(1048576, 0.5, 0.5, false);
            keyMap.addMouseMove();
            keyMap.addSteerWheel();
            keyMap.settrack_key_alphaValue(55);
            keyMap.settrack_mouse_sensitiveValue(90);
            keyMap.saveKeyMap("layout_1");

            var read = new KeyMap(mPackage, "layout_1");
            Assert.True(read.isAllowModify());
            Assert.Equal(55, read.gettrack_key_alphaValue());
            Assert.Equal(90, read.gettrack_mouse_sensitiveValue());
            // Two key nodes plus the mouse-move node plus the steer wheel make four.
            Assert.Equal(4, read.getNodes().Count);
            for (int i = 0; i < 4; i++)
            {
                // Nodes are compared by index, so saving and loading must keep their order.
                KeyMap.KeyNode a = keyMap.getNodes()[i], b = read.getNodes()[i];
                Assert.Equal((a.type, a.code, a.x, a.y, a.radius, a.isPackage), (b.type, b.code, b.x, b.y, b.radius, b.isPackage));
            }

            // LoadScript drops what was not saved.
            read.addKeyMapNode(69, 0.1, 0.1, false);
            // LoadScript rereads the saved file and replaces the nodes in memory, so the unsaved
            // fifth node is gone.
            Assert.True(read.LoadScript());
            Assert.Equal(4, read.getNodes().Count);
        }

        [Fact]
        public void RenameSaveAsAndDeleteKeepOneFilePerLayout()
        {
            var keyMap = new KeyMap(mPackage, "first");
            keyMap.saveKeyMap("first");
            // Saving under a new name replaces the old file, so only "second" is left on disk.
            keyMap.saveKeyMap("second");
            Assert.Equal(new[] { "second" }, Array.ConvertAll(files(), Path.GetFileName));

            // saveAs writes a copy under the new name and makes it the current script, so "second"
            // and "third" both exist.
            keyMap.saveAs("third");
            Assert.Equal("third", keyMap.getScriptName());
            Assert.Equal(2, files().Length);

            // deleteKeyboard removes the current layout, "third"; "second" is removed through a
            // KeyMap opened on it.
            keyMap.deleteKeyboard();
            new KeyMap(mPackage, "second").deleteKeyboard();
            Assert.Empty(files());
        }

        [Fact]
        public void RepeatedNodesFail()
        {
            var keyMap = new KeyMap(mPackage, "layout");
            Assert.Equal(Result.SUCCESS_NEW, keyMap.addKeyMapNode(87, 0.3, 0.3, false).res);
            // The same code at another position is not added as a new node.
            Assert.NotEqual(Result.SUCCESS_NEW, keyMap.addKeyMapNode(87, 0.6, 0.6, false).res);
            Assert.Equal(Result.SUCCESS_NEW, keyMap.addMouseMove().res);
            Assert.NotEqual(Result.SUCCESS_NEW, keyMap.addMouseMove().res);
            // W is mapped, so the wheel waits until it goes.
            Assert.NotEqual(Result.SUCCESS_NEW, keyMap.addSteerWheel().res);
            // getNodes returns the live list, so removing W here changes what addSteerWheel
            // checks.
            keyMap.getNodes().RemoveAll(n => n.code == 87);
            Assert.Equal(Result.SUCCESS_NEW, keyMap.addSteerWheel().res);
            // A second steer wheel is refused, just like the second mouse-move node.
            Assert.NotEqual(Result.SUCCESS_NEW, keyMap.addSteerWheel().res);
        }
    }
}
