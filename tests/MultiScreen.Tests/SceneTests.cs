using MultiScreen.velvilix.renderwindow.newsolution;
using OpenTK;
using OpenTK.Graphics.OpenGL;
using System;
using System.Windows;
using Xunit;

namespace MultiScreen.Tests {
    public class SceneTests {
        private const int Side = 32;

        [Fact]
        public void drawsYuvFramesAsRgbWithFirstRowAtTop() {
            // OpenTK names its X11 window after the entry assembly, which xunit's test domain
            // lacks; failing that it takes a loaded module whose name ends the domain's name.
            AppDomain domain = AppDomain.CreateDomain("MultiScreen.Tests.dll", null,
                new AppDomainSetup { ApplicationBase = AppDomain.CurrentDomain.BaseDirectory });
            try {
                domain.DoCallBack(renderFrames);
                // Mid-grey stays put under the neutral profile, whose contrast pivots on 0.5.
                byte[] grey = (byte[])domain.GetData("grey");
                int centre = pixel(Side / 2, Side / 2);
                Assert.InRange(grey[centre], 126, 130);
                Assert.InRange(grey[centre + 1], grey[centre] - 1, grey[centre] + 1);
                Assert.InRange(grey[centre + 2], grey[centre] - 1, grey[centre] + 1);

                // Top half: V high, so red leads. Bottom half: U high, so blue leads.
                byte[] halves = (byte[])domain.GetData("halves");
                int top = pixel(Side - 5, 4), bottom = pixel(4, 4);
                Assert.True(halves[top] > halves[top + 1] && halves[top] > halves[top + 2]);
                Assert.True(halves[bottom + 2] > halves[bottom] && halves[bottom + 2] > halves[bottom + 1]);
            } finally {
                AppDomain.Unload(domain);
            }
        }

        private static void renderFrames() {
            using (var window = new GameWindow(Side, Side))
            using (var scene = new Scene()) {
                window.MakeCurrent();
                scene.Initialise();
                scene.ReSize(Side, Side);
                scene.setFrameSize(new Size(Side, Side));
                // The first eight frames after a new size fall in Scene's skip window.
                AppDomain.CurrentDomain.SetData("grey", render(scene, 9, 128, 128, 128, 128, 128, 128));
                AppDomain.CurrentDomain.SetData("halves", render(scene, 1, 128, 128, 200, 128, 200, 128));
            }
        }

        /// <summary>
        /// Feeds a frame whose top and bottom halves each have one Y, U and V value, and returns
        /// the window's RGBA bytes, bottom row first as GL reads them.
        /// </summary>
        private static unsafe byte[] render(Scene scene, int calls, byte yTop, byte uTop, byte vTop,
            byte yBottom, byte uBottom, byte vBottom) {
            byte[] y = new byte[Side * Side];
            byte[] u = new byte[Side * Side / 4];
            byte[] v = new byte[Side * Side / 4];
            for (int i = 0; i < y.Length; i++) {
                y[i] = i < y.Length / 2 ? yTop : yBottom;
            }
            for (int i = 0; i < u.Length; i++) {
                u[i] = i < u.Length / 2 ? uTop : uBottom;
                v[i] = i < v.Length / 2 ? vTop : vBottom;
            }
            fixed (byte* pY = y, pU = u, pV = v) {
                for (int i = 0; i < calls; i++) {
                    scene.updateRender(pY, pU, pV, Side, Side / 2, Side / 2);
                }
            }
            GL.Finish();
            byte[] pixels = new byte[Side * Side * 4];
            GL.ReadPixels(0, 0, Side, Side, OpenTK.Graphics.OpenGL.PixelFormat.Rgba, PixelType.UnsignedByte, pixels);
            return pixels;
        }

        private static int pixel(int rowFromBottom, int column) {
            return (rowFromBottom * Side + column) * 4;
        }
    }
}
