using OpenTK.Graphics.OpenGL;
using System;

namespace MultiScreen.velvilix.renderwindow.newsolution {
    /// <summary>
    /// One GL buffer, filled once at creation and never changed. Bind binds it to the target it
    /// was created for.
    /// </summary>
    public class BufferObject<T> : IDisposable where T : unmanaged {
        private uint mHandle;
        private BufferTarget mTarget;

        public BufferObject(T[] data, BufferTarget target) {
            mTarget = target;
            uint[] params1 = new uint[1];
            GL.GenBuffers(1, params1);
            mHandle = params1[0];
            Bind();
            unsafe {
                GL.BufferData(target, (IntPtr)(data.Length * sizeof(T)), data, BufferUsageHint.StaticDraw);
            }
        }

        public void Bind() {
            GL.BindBuffer(mTarget, mHandle);
        }

        public void Dispose() {
            uint[] params1 = new uint[] { mHandle };
            GL.DeleteBuffers(1, params1);
        }
    }
}
