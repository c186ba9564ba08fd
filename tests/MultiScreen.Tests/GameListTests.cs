/*
 * Checks that a package on the game list gets its own picture profile (saturation 0.5 and positive
 * sharpness at 1080×2340), while unlisted names and a listed name in other letter case keep the
 * neutral values.
 */
using MultiScreen.velvilix.commonutil;
using Xunit;

namespace MultiScreen.Tests
{
    public class GameListTests
    {
        [Fact]
        public void ListedGamesGetTheGameProfile()
        {
            // Loads the game list only when the package is missing from the map, so a list already
            // filled earlier in the process is kept.
            if (!GameApp.LOCAL_GAME_IMAGE_MAP.Contains("com.tencent.lolm"))
            {
                GameApp.initGAMEList();
            }
            Assert.Equal(0.5, Utils.currentPackageSaturation("com.tencent.lolm", 1080, 2340));
            Assert.True(Utils.currentPackageSharperness("com.tencent.lolm", 1080, 2340) > 0);
            // Unlisted names, and listed ones in other letter case, stay neutral.
            foreach (string name in new[] { "com.example.notes", "com.tencent.LOLM" })
            {
                Assert.Equal(0.35, Utils.currentPackageSaturation(name, 1080, 2340));
                Assert.Equal(0f, Utils.currentPackageSharperness(name, 1080, 2340));
                Assert.Equal(0f, Utils.currentPackageContrast(name, 1080, 2340));
            }
        }
    }
}
