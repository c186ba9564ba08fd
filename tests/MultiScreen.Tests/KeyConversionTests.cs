/*
 * Checks that GameKeyUtil and KeyCodeUtils turn a Windows Forms key event (ZEvent) into an Android
 * keycode and meta state. The tests cover letters, digits, punctuation, editing keys, an unmapped
 * key, the rule that Alt blocks character keys, and how modifier flags combine. A final test feeds
 * the same events to both converters and requires identical keycodes and meta states, so either
 * class can be changed only together with the other.
 */
using System.Windows.Forms;
using MultiScreen.velvilix.commonutil;
using MultiScreen.velvilix.keyboard;
using Xunit;

namespace MultiScreen.Tests
{
    public class KeyConversionTests
    {
        /// <summary>
        /// Builds an event that sets only the key and the three modifier flags; every other ZEvent
        /// field keeps its default.
        /// </summary>
        private static ZEvent key(Keys k, bool alt = false, bool shift = false, bool control = false)
        {
            return new ZEvent { Key = k, Alt = alt, Shift = shift, Control = control };
        }

        [Fact]
        public void CharacterKeysMapToAndroidCodes()
        {
            Assert.Equal(AndroidKeycode.AKEYCODE_A, GameKeyUtil.ConvertKeyCode(key(Keys.A)));
            Assert.Equal(AndroidKeycode.AKEYCODE_7, GameKeyUtil.ConvertKeyCode(key(Keys.D7)));
            Assert.Equal(AndroidKeycode.AKEYCODE_SLASH, GameKeyUtil.ConvertKeyCode(key(Keys.OemQuestion)));
            // The equals key sends '=', and Shift turns it into '+' on the phone.
            Assert.Equal(AndroidKeycode.AKEYCODE_EQUALS, GameKeyUtil.ConvertKeyCode(key(Keys.Oemplus)));
            Assert.Equal(AndroidKeycode.AKEYCODE_EQUALS, KeyCodeUtils.convertKeyCode(key(Keys.Oemplus)));
            Assert.Equal(AndroidKeycode.AKEYCODE_DEL, GameKeyUtil.ConvertKeyCode(key(Keys.Back)));
            // F5 has no mapping, so the converter falls back to AKEYCODE_UNKNOWN instead of
            // throwing.
            Assert.Equal(AndroidKeycode.AKEYCODE_UNKNOWN, GameKeyUtil.ConvertKeyCode(key(Keys.F5)));
        }

        [Fact]
        public void AltBlocksCharacterKeysButNotEditingKeys()
        {
            // With Alt held, a letter gives AKEYCODE_UNKNOWN, while Enter and the arrow keys still
            // convert.
            Assert.Equal(AndroidKeycode.AKEYCODE_UNKNOWN, GameKeyUtil.ConvertKeyCode(key(Keys.A, alt: true)));
            Assert.Equal(AndroidKeycode.AKEYCODE_ENTER, GameKeyUtil.ConvertKeyCode(key(Keys.Enter, alt: true)));
            Assert.Equal(AndroidKeycode.AKEYCODE_DPAD_LEFT, GameKeyUtil.ConvertKeyCode(key(Keys.Left, alt: true)));
        }

        [Fact]
        public void MetastateCombinesModifierBits()
        {
            // Shift plus Control gives the OR of the Android meta bits for Shift (0x1) and Control
            // (0x1000).
            Assert.Equal((AndroidMetastate)0x1001, GameKeyUtil.ConvertMetastate(key(Keys.A, shift: true, control: true)));
            Assert.Equal(AndroidMetastate.AMETA_ALT_ON, GameKeyUtil.ConvertMetastate(key(Keys.A, alt: true)));
            Assert.Equal(AndroidMetastate.AMETA_NONE, GameKeyUtil.ConvertMetastate(key(Keys.A)));
        }

        [Fact]
        public void BothConvertersAgree()
        {
            foreach (Keys k in new[] { Keys.Z, Keys.D0, Keys.Space, Keys.Oemtilde, Keys.Escape, Keys.PageDown, Keys.Insert })
            {
                foreach (bool alt in new[] { false, true })
                {
                    // Control follows alt, so each key is tried with Shift alone and with Shift,
                    // Alt and Control together.
                    ZEvent e = key(k, alt, shift: true, control: alt);
                    Assert.Equal(GameKeyUtil.ConvertKeyCode(e), KeyCodeUtils.convertKeyCode(e));
                    Assert.Equal(GameKeyUtil.ConvertMetastate(e), KeyCodeUtils.convertMetastate(e));
                }
            }
        }
    }
}
