/*
 * Renders planar YUV frames with OpenGL: a full-size Y texture and half-size U and V textures are
 * sampled by a shader over a quad that covers the viewport. Initialise builds the quad buffers and
 * the shader once a GL context is current. setFrameSize rebuilds the textures when the size
 * changes, and updateRender uploads each frame's three planes and then calls Draw. Draw pushes
 * colour uniforms, taken from settings on every frame, before drawing. The buffers, vertex array,
 * shader and lock are static, so every Scene instance shares them.
 */
using GlmNet;
using MultiScreen.Properties;
using MultiScreen.velvilix.commonutil;
using OpenTK.Graphics.OpenGL;
using System;
using System.Diagnostics;
using System.Numerics;
using System.Text;
using System.Windows;
using RectangleF = System.Drawing.RectangleF;

namespace MultiScreen.velvilix.renderwindow.newsolution {
    public class Scene : IDisposable {
        /// <summary>
        /// This holds the frame size in pixels. The initial 1x1 truncates to 0x0 for the half-size
        /// U and V textures until a real size arrives through setFrameSize.
        /// </summary>
        public Size mFrameSize = new Size(1, 1);
        /// <summary>
        /// This starts true, so the first Draw creates the textures instead of drawing.
        /// </summary>
        public bool m_needUpdate = true;

        /// <summary>
        /// Each vertex is five floats: x, y and z, then u and v. v is 1 at the bottom and 0 at the
        /// top, so the first row of the uploaded image lands at the top of the quad.
        /// </summary>
        private static readonly float[] Vertices = {
             -1f, -1f, 0.0f, 0f, 1f,   //left bottom
              1f, -1f, 0.0f, 1f, 1f,   // right bottom
              -1f,  1f, 0.0f, 0f, 0f,  //left top
              1f,  1f, 0.0f, 1f, 0f
         };

        /// <summary>
        /// Draw reads these six indices as a triangle strip, giving triangles (0,1,2) and (1,2,3);
        /// the two triples between them are degenerate and draw nothing.
        /// </summary>
        private static readonly uint[] Indices = {
            0, 1, 2,
            1, 2, 3
        };

        /// <summary>
        /// These are static and shared by all instances; Initialise replaces them and Dispose
        /// deletes them.
        /// </summary>
        private static BufferObject<float> Vbo;
        private static BufferObject<uint> Ebo;
        private static VertexArrayObject<float, uint> Vao;

        /// <summary>
        /// These are the GL texture names of the three planes, and they stay 0 until initTextures
        /// runs.
        /// </summary>
        public uint TextureY = 0;
        public uint TextureU = 0;
        public uint TextureV = 0;

        /// <summary>
        /// One lock for all instances serialises texture rebuilds, drawing and disposal.
        /// </summary>
        private static readonly object _locker = new object();
        public bool m_textureInited = false;
        private static Shader _Shader;
        private static readonly Stopwatch _stopwatch = Stopwatch.StartNew();

        /// <summary>
        /// Must run on the thread whose GL context is current, before any Draw; the sampler
        /// uniforms set here pick texture units 0, 1 and 2, matching the ActiveTexture calls in
        /// Draw.
        /// </summary>
        public void Initialise() {
            string vendor = GL.GetString(StringName.Vendor);
            string renderer = GL.GetString(StringName.Renderer);
            string glVersion = GL.GetString(StringName.Version);
            LoggerUtils.Debug("initializeGL version:" + glVersion + "#" + vendor + "#" + renderer);
            CreateVerticesForSquare();

            // The resources are decoded with the system default encoding. The version directive is
            // prepended because GLSL needs it before any other statement, and the fragment source
            // also gets default precision lines.
            string vsh = Encoding.Default.GetString(Resources.verterx_shader);
            string fsh = Encoding.Default.GetString(Resources.fragment_shader);
            string newVsh = vsh.Insert(0, "#version 330 core\r\n");
            fsh = fsh.Insert(0, "#version 330 core\r\nprecision mediump int;\r\nprecision mediump float;\r\n");
            _Shader = new Shader(newVsh, fsh, false);
            // The vertex array is bound here and stays bound; Draw calls DrawElements without
            // binding it again.
            Vao.Bind();
            // Use must precede SetUniform, because glUniform writes to the program currently in
            // use.
            _Shader?.Use();

            _Shader?.SetUniform("textureY", 0);
            _Shader?.SetUniform("textureU", 1);
            _Shader?.SetUniform("textureV", 2);
        }

        public void Draw(float alpha = 1.0f) {
            lock (_locker) {
                // A pending size change only rebuilds the textures on this call and draws nothing.
                if (m_needUpdate) {
                    redraw = true;
                    deInitTextures();
                    initTextures();
                    m_needUpdate = false;
                    skipFrameCount = 0;
                    return;
                }

                // After a rebuild the next eight calls, with skipFrameCount 0 through 7, return
                // early, and the ninth draws. redraw is never cleared in this class, so the gate
                // then depends only on skipFrameCount, which each rebuild resets.
                if (redraw && skipFrameCount <= 7) {
                    skipFrameCount++;
                    return;
                }

                if (m_textureInited) {
                    GL.ClearColor(0.0f, 1.0f, 0.0f, 0.0f);
                    GL.Clear(ClearBufferMask.ColorBufferBit | ClearBufferMask.DepthBufferBit);
                    // Uniforms are recomputed on every drawn frame, so setting changes take effect
                    // without a rebuild.
                    caclHueMatrix();
                    caclOtherPara();
                    GL.ActiveTexture(TextureUnit.Texture0);
                    GL.BindTexture(TextureTarget.Texture2D, TextureY);

                    GL.ActiveTexture(TextureUnit.Texture1);
                    GL.BindTexture(TextureTarget.Texture2D, TextureU);

                    GL.ActiveTexture(TextureUnit.Texture2);
                    GL.BindTexture(TextureTarget.Texture2D, TextureV);

                    GL.DrawElements(OpenTK.Graphics.OpenGL.PrimitiveType.TriangleStrip, Indices.Length, DrawElementsType.UnsignedInt, 0);
                }
            }
        }

        /// <summary>
        /// This allocates a one-byte-per-pixel texture of the given size with no initial data,
        /// using clamped edges and linear filtering. It leaves the texture bound on the active
        /// unit.
        /// </summary>
        private uint EmptyTexture(int width, int height) {
            uint[] texture = new uint[1];
            GL.GenTextures(1, texture);
            GL.BindTexture(TextureTarget.Texture2D, texture[0]);
            OpenTK.Graphics.OpenGL.GL.TexImage2D(TextureTarget.Texture2D, 0, PixelInternalFormat.Luminance, width, height, 0,
                OpenTK.Graphics.OpenGL.PixelFormat.Luminance, PixelType.UnsignedByte, IntPtr.Zero);
            GL.TexParameter(TextureTarget.Texture2D, TextureParameterName.TextureWrapS, (int)TextureWrapMode.ClampToEdge);
            GL.TexParameter(TextureTarget.Texture2D, TextureParameterName.TextureWrapT, (int)TextureWrapMode.ClampToEdge);
            GL.TexParameter(TextureTarget.Texture2D, TextureParameterName.TextureMinFilter, (int)TextureMinFilter.Linear);
            GL.TexParameter(TextureTarget.Texture2D, TextureParameterName.TextureMagFilter, (int)TextureMagFilter.Linear);
            return texture[0];
        }

        private void initTextures() {
            // For example, 1920x1080 gives Y at 1920x1080 and U and V at 960x540; odd sizes
            // truncate, so a width of 1921 gives 960.
            TextureY = EmptyTexture((int)mFrameSize.Width, (int)mFrameSize.Height);
            TextureU = EmptyTexture((int)(mFrameSize.Width / 2), (int)(mFrameSize.Height / 2));
            TextureV = EmptyTexture((int)(mFrameSize.Width / 2), (int)(mFrameSize.Height / 2));
            m_textureInited = true;
        }

        private void deInitTextures() {
            // GL ignores the name 0, so the first rebuild, with all three names still 0, deletes
            // nothing.
            uint[] texturesY = new uint[] { TextureY };
            GL.DeleteTextures(1, texturesY);
            uint[] texturesU = new uint[] { TextureU };
            GL.DeleteTextures(1, texturesU);
            uint[] texturesV = new uint[] { TextureV };
            GL.DeleteTextures(1, texturesV);
            m_textureInited = false;
        }

        /// <summary>
        /// The buffers are created before the vertex array because its constructor binds them while
        /// it is bound, which stores the element buffer in the vertex array's state.
        /// </summary>
        private void CreateVerticesForSquare() {
            Ebo = new BufferObject<uint>(Indices, BufferTarget.ElementArrayBuffer);
            Vbo = new BufferObject<float>(Vertices, BufferTarget.ArrayBuffer);
            Vao = new VertexArrayObject<float, uint>(Vbo, Ebo);
            // Attribute 0 is three floats at offset 0 and attribute 1 is two floats after them;
            // the stride is five floats, which is 20 bytes.
            Vao.VertexAttributePointer(0, 3, VertexAttribPointerType.Float, 5, 0);
            Vao.VertexAttributePointer(1, 2, VertexAttribPointerType.Float, 5, 3);
        }

        /// <summary>
        /// textureType 0 selects the full frame size and any other value selects half size. stride
        /// is the source row length in pixels, which equals bytes here because each pixel is one
        /// byte, so padded rows are skipped correctly.
        /// </summary>
        public unsafe void updateTexture(uint texture, uint textureType, byte* pixels, int stride) {
            if ((IntPtr)pixels == IntPtr.Zero) {
                return;
            }
            int videoWidth = textureType != 0 ? (int)(mFrameSize.Width / 2) : (int)mFrameSize.Width;
            int videoHeight = textureType != 0 ? (int)(mFrameSize.Height / 2) : (int)mFrameSize.Height;

            GL.BindTexture(TextureTarget.Texture2D, texture);
            // The unpack row length stays set after this returns and applies to any later upload.
            GL.PixelStore(PixelStoreParameter.UnpackRowLength, stride);
            // This overwrites the whole texture from its origin, so the source must hold at least
            // stride*(height-1)+width bytes.
            GL.TexSubImage2D(TextureTarget.Texture2D, 0, 0, 0, videoWidth, videoHeight,
                OpenTK.Graphics.OpenGL.PixelFormat.Red, PixelType.UnsignedByte, (IntPtr)pixels);
        }

        //计算色相矩阵
        private void caclHueMatrix() {
            // Outside hunting mode, hueMatrix keeps whatever value it was last given.
            if (!SettingConfig.isHuntingMode()) {
                return;
            }
            float hueValue = SettingConfig.getHueAdjustValue();
            // cosw and sinw use half of the hue value in the angle. With a hue of 0, cosw is 1 and
            // sinw is 0, so the axis terms vanish, sumVector is 0.5, and the matrix below becomes
            // the identity.
            float max = 1f, cosw = (float)Math.Cos(hueValue / 180 * 0.5f * (float)Utils.M_PI);
            float sinw = 0.57735f * (float)Math.Sin((float)(hueValue / 180 * 0.5 * Utils.M_PI));

            var axis = new Vector3(sinw, sinw, sinw);
            Vector3 axisSquared = axis * axis;
            // axisSquaredTwice starts equal to axisSquared and is doubled just below.
            Vector3 axisSquaredTwice = axis * axis;
            Vector3 axisCos = axis * cosw;
            axisSquaredTwice *= 2;
            Vector3 sumVector = new Vector3(0.5f, 0.5f, 0.5f) - axisSquaredTwice;
            Vector3 tmpSumVector = axisSquared + axisCos;
            Vector3 tmpSubVector = axisSquared - axisCos;

            // Each off-diagonal entry uses the sum or difference term, and the fourth row and
            // column leave the fourth component unchanged.
            mat4 matrix = new mat4(new vec4(sumVector.X * 2, tmpSubVector.Z * 2, tmpSumVector.Y * 2, 0.0f),   //此处必须反，RGB颠倒了
                new vec4(tmpSumVector.Z * 2, sumVector.Y * 2, tmpSubVector.X * 2, 0.0f),
                new vec4(tmpSubVector.Y * 2, tmpSumVector.X * 2, sumVector.Z * 2, 0.0f),
                new vec4(0.0f, 0.0f, 0.0f, max));
            _Shader?.SetUniform("hueMatrix", matrix);
        }

        private void caclOtherPara() {
            string mCurPackageName = SettingConfig.getCurrentPackageName();
            _Shader?.SetUniform("openHuntingMode", SettingConfig.isHuntingMode() ? 1 : 0);
            _Shader?.SetUniform("defaultImage", SettingConfig.getDisplayChangeValue());

            // This is one pixel's step in texture coordinates, about 0.00052 for a 1920-wide
            // frame.
            _Shader?.SetUniform("imageWidthFactor", 1.0f / (int)mFrameSize.Width);
            _Shader?.SetUniform("imageHeightFactor", 1.0f / (int)mFrameSize.Height);

            float sharperness = Utils.currentPackageSharperness(mCurPackageName, (int)mFrameSize.Width, (int)mFrameSize.Height);
            _Shader?.SetUniform("sharpness", sharperness);
            // The value is shifted by 0.35 and then scaled on each side. A setting of 0.35 gives
            // 2, 0.65 gives 0.3*5/3+2 = 2.5, and 0.05 gives 3*(-0.3)+2 = 1.1.
            float saturation = (float)(Utils.currentPackageSaturation(mCurPackageName, (int)mFrameSize.Width, (int)mFrameSize.Height) - 0.35);
            saturation = saturation < 0 ? ((3.0f * saturation) + 2) : ((saturation * 5f / 3f) + 2);
            _Shader?.SetUniform("saturation", saturation);

            float brightness = Utils.currentPackageBrightness(mCurPackageName);
            _Shader?.SetUniform("brightness", brightness);

            float exposure = Utils.currentPackageExposure(mCurPackageName);
            _Shader?.SetUniform("exposure", exposure);

            float contrast = Utils.currentPackageContrast(mCurPackageName, (int)mFrameSize.Width, (int)mFrameSize.Height);
            if (!SettingConfig.getIsGame()) {
                // Outside games the contrast is lowered by 0.08 first, so a setting of 0.08
                // becomes 0.
                contrast = contrast - 0.08f;
            }
            // A contrast of 0 maps to 1, 1 maps to 1.87, and -1 maps to 1/1.87, about 0.535, so
            // negative values stay between 0 and 1.
            contrast = (float)(contrast < 0 ? (1 / (-0.87 * contrast + 1)) : (0.87 * contrast + 1));
            _Shader?.SetUniform("contrast", contrast);
        }

        private int skipFrameCount = 0;
        private bool redraw = false;

        /// <summary>
        /// This sets only the viewport; the frame size and textures are unaffected.
        /// </summary>
        public void ReSize(int width, int height) {
            LoggerUtils.Debug("ReSize Viewport :" + width + ",height:" + height);
            GL.Viewport(0, 0, width, height);
        }

        /// <summary>
        /// The uploads are skipped until the textures exist, but Draw still runs so a pending
        /// rebuild can happen. The uploads themselves are not under the lock.
        /// </summary>
        public unsafe void updateRender(byte* dataY, byte* dataU, byte* dataV, int linesizeY, int linesizeU, int linesizeV) {
            if (m_textureInited) {
                updateTexture(TextureY, 0, dataY, linesizeY);
                updateTexture(TextureU, 1, dataU, linesizeU);
                updateTexture(TextureV, 2, dataV, linesizeV);
            }
            Draw();
        }

        public void setFrameSize(Size frameSize) {
            // An equal size does nothing. A new size makes the Draw call below rebuild the
            // textures at once, on the caller's GL context.
            if (mFrameSize != frameSize) {
                mFrameSize = frameSize;
                m_needUpdate = true;
                Draw();
            }
        }

        public void Dispose() {
            lock (_locker) {
                // The shader, vertex array and buffers are static, so disposing any one Scene
                // deletes them for every instance.
                deInitTextures();
                _Shader?.Dispose();
                Vao?.Dispose();
                Ebo?.Dispose();
                Vbo?.Dispose();
            }
        }
    }
    /// <summary>
    /// Wraps one linked GL program, built from a vertex shader and a fragment shader, and sets its
    /// uniforms by name.
    /// </summary>
    public class Shader : IDisposable {
        private int _handle;

        /// <summary>
        /// When isPath is true, both strings are file paths to read; otherwise they are the shader
        /// source itself.
        /// </summary>
        public Shader(string vertexString, string fragmentString, bool isPath) {
            int vertexShader = LoadShader(ShaderType.VertexShader, vertexString, isPath);
            int fragmentShader = LoadShader(ShaderType.FragmentShader, fragmentString, isPath);
            _handle = GL.CreateProgram();
            GL.AttachShader(_handle, vertexShader);
            GL.AttachShader(_handle, fragmentShader);
            GL.LinkProgram(_handle);
            int[] linkStatus = new int[1];
            GL.GetProgram(_handle, GetProgramParameterName.LinkStatus, linkStatus);
            if (linkStatus[0] == 0) {
                throw new Exception($"Program failed to link with error: {GetInfoLog()}");
            }
            // Once linking succeeds, the program keeps the linked code, so the shader objects can
            // be detached and deleted.
            GL.DetachShader(_handle, vertexShader);
            GL.DetachShader(_handle, fragmentShader);
            GL.DeleteShader(vertexShader);
            GL.DeleteShader(fragmentShader);
        }

        public string GetInfoLog() {
            //获取信息日志长度包括空值终止字符
            int[] logLengths = new int[1];
            GL.GetProgram(_handle, GetProgramParameterName.InfoLogLength, logLengths);
            int logLength = logLengths[0];
            int length = 0;
            // The reported length includes the terminating null, and the builder is sized to it.
            StringBuilder infoLog = new StringBuilder(logLength);
            GL.GetProgramInfoLog(_handle, logLength, out length, infoLog);
            return infoLog.ToString();
        }

        /// <summary>
        /// The byte arrays are decoded with the system default encoding before compiling.
        /// </summary>
        public Shader(byte[] vertexString, byte[] fragmentString) {
            int vertexShader = LoadShader(ShaderType.VertexShader, vertexString);
            int fragmentShader = LoadShader(ShaderType.FragmentShader, fragmentString);
            _handle = GL.CreateProgram();
            GL.AttachShader(_handle, vertexShader);
            GL.AttachShader(_handle, fragmentShader);
            GL.LinkProgram(_handle);
            int[] linkStatus = new int[1];
            GL.GetProgram(_handle, GetProgramParameterName.LinkStatus, linkStatus);
            if (linkStatus[0] == 0) {
                throw new Exception($"Program failed to link with error: {GetInfoLog()}");
            }
            GL.DetachShader(_handle, vertexShader);
            GL.DetachShader(_handle, fragmentShader);
            GL.DeleteShader(vertexShader);
            GL.DeleteShader(fragmentShader);
        }

        public void Use() {
            GL.UseProgram(_handle);
        }

        public void SetUniform(string name, int value) {
            int location = GL.GetUniformLocation(_handle, name);
            // -1 means no active uniform has that name. A declared uniform that the compiler drops
            // as unused also reports -1 and makes this throw. The value goes to whichever program
            // is in use.
            if (location == -1) {
                throw new Exception($"{name} uniform not found on shader.");
            }
            GL.Uniform1(location, value);
        }

        public void SetUniform(string name, mat4 value) {
            int location = GL.GetUniformLocation(_handle, name);
            if (location == -1) {
                throw new Exception($"{name} uniform not found on shader.");
            }
            GL.UniformMatrix4(location, 1, false, value.to_array());
        }

        public void SetUniform(string name, float value) {
            int location = GL.GetUniformLocation(_handle, name);
            if (location == -1) {
                throw new Exception($"{name} uniform not found on shader.");
            }
            GL.Uniform1(location, value);
        }

        public void Dispose() {
            GL.DeleteProgram(_handle);
        }

        private int LoadShader(ShaderType type, string shaderString, bool isPath) {
            // Compile failures throw, with the shader ID and its info log in the message.
            string shaderSource = isPath ? System.IO.File.ReadAllText(shaderString) : shaderString;
            int shaderObject = GL.CreateShader(type);
            GL.ShaderSource(shaderObject, shaderSource);
            GL.CompileShader(shaderObject);
            if (!GetCompileStatus(shaderObject)) {
                throw new Exception($"Failed to compile shader with ID {shaderObject}.{GetShaderInfoLog(shaderObject)}");
            }
            return shaderObject;
        }

        public string GetShaderInfoLog(int shaderObject) {
            //获取信息日志长度包括空值终止字符
            int[] logLengths = new int[1];
            GL.GetShader(shaderObject, ShaderParameter.InfoLogLength, logLengths);
            int length = logLengths[0];
            StringBuilder infoLog = new StringBuilder(length);
            int returnLength = 0;
            GL.GetShaderInfoLog(shaderObject, length, out returnLength, infoLog);
            return infoLog.ToString();
        }
        private int LoadShader(ShaderType type, byte[] shaderByte) {
            var shader = GL.CreateShader(type);
            GL.ShaderSource(shader, Encoding.Default.GetString(shaderByte));
            GL.CompileShader(shader);

            if (!GetCompileStatus(shader)) {
                var log = GL.GetShaderInfoLog(shader);
                throw new InvalidOperationException($"Error compiling {type} shader. {log}");
            }
            return shader;
        }

        public bool GetCompileStatus(int shaderObject) {
            int success;
            GL.GetShader(shaderObject, ShaderParameter.CompileStatus, out success);
            // GL reports 1 for a successful compile.
            return success == 1;
        }
    }
    /// <summary>
    /// Owns one vertex array object, which records the element buffer binding and the vertex
    /// attribute layout.
    /// </summary>
    public class VertexArrayObject<TVertexType, TIndexType> : IDisposable
        where TVertexType : unmanaged
        where TIndexType : unmanaged {
        private uint _handle;

        /// <summary>
        /// The array is bound before the buffers so that the element buffer binding is stored in
        /// it. The vertex buffer is recorded later, when attribute pointers are set.
        /// </summary>
        public VertexArrayObject(BufferObject<TVertexType> vbo, BufferObject<TIndexType> ebo) {
            uint[] handles = new uint[1];
            GL.GenVertexArrays(1, handles);
            _handle = handles[0];
            Bind();
            vbo.Bind();
            ebo.Bind();
        }

        /// <summary>
        /// vertexSize and offSet are counted in elements of TVertexType and converted to bytes; for
        /// floats, 5 and 3 become 20 and 12.
        /// </summary>
        public void VertexAttributePointer(int index, int count, VertexAttribPointerType type, uint vertexSize, int offSet) {
            unsafe {
                GL.VertexAttribPointer(index, count, type, false, (int)(vertexSize * sizeof(TVertexType)), (IntPtr)(offSet * sizeof(TVertexType)));
            }
            GL.EnableVertexAttribArray(index);
        }

        public void Bind() {
            GL.BindVertexArray(_handle);
        }

        public void Dispose() {
            uint[] handles = new uint[] { _handle };
            GL.DeleteVertexArrays(1, handles);
        }
    }
}
