// Scene prepends the #version and precision lines. Every uniform below must stay in use:
// Scene's SetUniform throws for one the compiler drops.
in vec2 vTexCoord;

out vec4 fragColor;

uniform sampler2D textureY;
uniform sampler2D textureU;
uniform sampler2D textureV;

uniform mat4 hueMatrix;
uniform int openHuntingMode;
uniform int defaultImage;
uniform float imageWidthFactor;
uniform float imageHeightFactor;
uniform float sharpness;
uniform float saturation;
uniform float brightness;
uniform float exposure;
uniform float contrast;

// Full-range BT.601 YUV to RGB.
vec3 yuvToRgb(float y, vec2 uv) {
    return vec3(y + 1.402 * uv.y,
                y - 0.344136 * uv.x - 0.714136 * uv.y,
                y + 1.772 * uv.x);
}

void main() {
    float y = texture(textureY, vTexCoord).r;
    // Chroma is centred at 128 of 255.
    vec2 uv = vec2(texture(textureU, vTexCoord).r, texture(textureV, vTexCoord).r) - 128.0 / 255.0;

    // 1 shows the plain conversion.
    if (defaultImage == 1) {
        fragColor = vec4(clamp(yuvToRgb(y, uv), 0.0, 1.0), 1.0);
        return;
    }

    // Unsharp mask on luma against the mean of the four neighbours; 0 leaves it unchanged.
    float around = texture(textureY, vTexCoord + vec2(imageWidthFactor, 0.0)).r
                 + texture(textureY, vTexCoord - vec2(imageWidthFactor, 0.0)).r
                 + texture(textureY, vTexCoord + vec2(0.0, imageHeightFactor)).r
                 + texture(textureY, vTexCoord - vec2(0.0, imageHeightFactor)).r;
    y += sharpness * (y - around * 0.25);

    // Saturation is centred at 2.0, which keeps the chroma as it is.
    uv *= saturation * 0.5;

    vec3 rgb = yuvToRgb(y, uv);
    rgb *= exp2(exposure);
    rgb += brightness;
    // Contrast pivots on mid-grey, so 0.5 stays 0.5.
    rgb = (rgb - 0.5) * contrast + 0.5;

    // Hue rotation; the matrix is only set while hunting mode is on.
    if (openHuntingMode == 1) {
        rgb = (hueMatrix * vec4(rgb, 1.0)).rgb;
    }
    fragColor = vec4(clamp(rgb, 0.0, 1.0), 1.0);
}
