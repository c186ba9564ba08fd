// Stand-in for the GlmNet library, which no registry here serves: a 4x4 matrix built from four
// columns, as Scene builds it, and flattened column after column for glUniformMatrix4.
namespace GlmNet
{
    public struct mat4
    {
        private readonly vec4[] mCols;

        public mat4(vec4 a, vec4 b, vec4 c, vec4 d)
        {
            mCols = new[] { a, b, c, d };
        }

        public float[] to_array()
        {
            var values = new float[16];
            for (int i = 0; i < 4; i++)
            {
                values[i * 4] = mCols[i].x;
                values[i * 4 + 1] = mCols[i].y;
                values[i * 4 + 2] = mCols[i].z;
                values[i * 4 + 3] = mCols[i].w;
            }
            return values;
        }
    }
}
