// Stand-in for the GlmNet library, which no registry here serves: only the vec4 that Scene
// builds its hue matrix from.
namespace GlmNet
{
    public struct vec4
    {
        public float x, y, z, w;

        public vec4(float x, float y, float z, float w)
        {
            this.x = x;
            this.y = y;
            this.z = z;
            this.w = w;
        }
    }
}
