/*
 * Converts a Windows Forms key event into the Android key code and the Android meta-state flags
 * that together describe one key press. convertKeyCode picks the key, first from a fixed set of
 * editing and navigation keys that ignore modifiers, then from letters, digits and punctuation,
 * which are dropped while Alt is held. convertMetastate folds Shift, Control, Alt and the current
 * Caps Lock state into one flag set on its own. Neither method keeps state, and for the same event
 * both give the same results as GameKeyUtil.ConvertKeyCode and GameKeyUtil.ConvertMetastate.
 */
using MultiScreen.velvilix.keyboard;

namespace MultiScreen.velvilix.commonutil;

/// <summary>
/// Static helper with no fields, so both methods can be called in either order for a given event.
/// </summary>
internal class KeyCodeUtils
{
    /// <summary>
    /// Returns AKEYCODE_UNKNOWN for anything it cannot map, for example F1 or a numeric-keypad key,
    /// and for every printable key pressed with Alt.
    /// </summary>
    public static AndroidKeycode convertKeyCode(ZEvent keys)
    {
        // The initial AKEYCODE_UNKNOWN is what tells the following check whether this switch found
        // the key.
        var result = AndroidKeycode.AKEYCODE_UNKNOWN;
        // Matching uses keys.Key only, so Shift+Tab still gives AKEYCODE_TAB; the Shift part
        // reaches the device only through convertMetastate.
        switch (keys.Key)
        {
            case System.Windows.Forms.Keys.Enter:
                result = AndroidKeycode.AKEYCODE_ENTER;
                break;
            case System.Windows.Forms.Keys.Escape:
                result = AndroidKeycode.AKEYCODE_ESCAPE;
                break;
            // Back erases to the left of the cursor, matching Android's AKEYCODE_DEL; Delete
            // erases forward and becomes AKEYCODE_FORWARD_DEL.
            case System.Windows.Forms.Keys.Back:
                result = AndroidKeycode.AKEYCODE_DEL;
                break;
            case System.Windows.Forms.Keys.Delete:
                result = AndroidKeycode.AKEYCODE_FORWARD_DEL;
                break;
            case System.Windows.Forms.Keys.Tab:
                result = AndroidKeycode.AKEYCODE_TAB;
                break;
            // Home and End become cursor moves within text (MOVE_HOME, MOVE_END), not the Android
            // home button.
            case System.Windows.Forms.Keys.Home:
                result = AndroidKeycode.AKEYCODE_MOVE_HOME;
                break;
            case System.Windows.Forms.Keys.End:
                result = AndroidKeycode.AKEYCODE_MOVE_END;
                break;
            case System.Windows.Forms.Keys.PageUp:
                result = AndroidKeycode.AKEYCODE_PAGE_UP;
                break;
            case System.Windows.Forms.Keys.PageDown:
                result = AndroidKeycode.AKEYCODE_PAGE_DOWN;
                break;
            case System.Windows.Forms.Keys.Left:
                result = AndroidKeycode.AKEYCODE_DPAD_LEFT;
                break;
            case System.Windows.Forms.Keys.Right:
                result = AndroidKeycode.AKEYCODE_DPAD_RIGHT;
                break;
            case System.Windows.Forms.Keys.Up:
                result = AndroidKeycode.AKEYCODE_DPAD_UP;
                break;
            case System.Windows.Forms.Keys.Down:
                result = AndroidKeycode.AKEYCODE_DPAD_DOWN;
                break;
        }

        // Any result but AKEYCODE_UNKNOWN means the first switch found a match, and that key is
        // returned before Alt is considered.
        if (result != AndroidKeycode.AKEYCODE_UNKNOWN) return result;
        // With Alt down, every key outside the first switch stops here as AKEYCODE_UNKNOWN, for
        // example Alt+F.
        if (keys.Alt) return result;
        switch (keys.Key)
        {
            // Letters map to key codes without case; case comes only from the Shift flag that
            // convertMetastate computes.
            case System.Windows.Forms.Keys.A:
                result = AndroidKeycode.AKEYCODE_A;
                break;
            case System.Windows.Forms.Keys.B:
                result = AndroidKeycode.AKEYCODE_B;
                break;
            case System.Windows.Forms.Keys.C:
                result = AndroidKeycode.AKEYCODE_C;
                break;
            case System.Windows.Forms.Keys.D:
                result = AndroidKeycode.AKEYCODE_D;
                break;
            case System.Windows.Forms.Keys.E:
                result = AndroidKeycode.AKEYCODE_E;
                break;
            case System.Windows.Forms.Keys.F:
                result = AndroidKeycode.AKEYCODE_F;
                break;
            case System.Windows.Forms.Keys.G:
                result = AndroidKeycode.AKEYCODE_G;
                break;
            case System.Windows.Forms.Keys.H:
                result = AndroidKeycode.AKEYCODE_H;
                break;
            case System.Windows.Forms.Keys.I:
                result = AndroidKeycode.AKEYCODE_I;
                break;
            case System.Windows.Forms.Keys.J:
                result = AndroidKeycode.AKEYCODE_J;
                break;
            case System.Windows.Forms.Keys.K:
                result = AndroidKeycode.AKEYCODE_K;
                break;
            case System.Windows.Forms.Keys.L:
                result = AndroidKeycode.AKEYCODE_L;
                break;
            case System.Windows.Forms.Keys.M:
                result = AndroidKeycode.AKEYCODE_M;
                break;
            case System.Windows.Forms.Keys.N:
                result = AndroidKeycode.AKEYCODE_N;
                break;
            case System.Windows.Forms.Keys.O:
                result = AndroidKeycode.AKEYCODE_O;
                break;
            case System.Windows.Forms.Keys.P:
                result = AndroidKeycode.AKEYCODE_P;
                break;
            case System.Windows.Forms.Keys.Q:
                result = AndroidKeycode.AKEYCODE_Q;
                break;
            case System.Windows.Forms.Keys.R:
                result = AndroidKeycode.AKEYCODE_R;
                break;
            case System.Windows.Forms.Keys.S:
                result = AndroidKeycode.AKEYCODE_S;
                break;
            case System.Windows.Forms.Keys.T:
                result = AndroidKeycode.AKEYCODE_T;
                break;
            case System.Windows.Forms.Keys.U:
                result = AndroidKeycode.AKEYCODE_U;
                break;
            case System.Windows.Forms.Keys.V:
                result = AndroidKeycode.AKEYCODE_V;
                break;
            case System.Windows.Forms.Keys.W:
                result = AndroidKeycode.AKEYCODE_W;
                break;
            case System.Windows.Forms.Keys.X:
                result = AndroidKeycode.AKEYCODE_X;
                break;
            case System.Windows.Forms.Keys.Y:
                result = AndroidKeycode.AKEYCODE_Y;
                break;
            case System.Windows.Forms.Keys.Z:
                result = AndroidKeycode.AKEYCODE_Z;
                break;
            // Only the main-row digits are listed; NumPad0 to NumPad9 fall through to
            // AKEYCODE_UNKNOWN.
            case System.Windows.Forms.Keys.D0:
                result = AndroidKeycode.AKEYCODE_0;
                break;
            case System.Windows.Forms.Keys.D1:
                result = AndroidKeycode.AKEYCODE_1;
                break;
            case System.Windows.Forms.Keys.D2:
                result = AndroidKeycode.AKEYCODE_2;
                break;
            case System.Windows.Forms.Keys.D3:
                result = AndroidKeycode.AKEYCODE_3;
                break;
            case System.Windows.Forms.Keys.D4:
                result = AndroidKeycode.AKEYCODE_4;
                break;
            case System.Windows.Forms.Keys.D5:
                result = AndroidKeycode.AKEYCODE_5;
                break;
            case System.Windows.Forms.Keys.D6:
                result = AndroidKeycode.AKEYCODE_6;
                break;
            case System.Windows.Forms.Keys.D7:
                result = AndroidKeycode.AKEYCODE_7;
                break;
            case System.Windows.Forms.Keys.D8:
                result = AndroidKeycode.AKEYCODE_8;
                break;
            case System.Windows.Forms.Keys.D9:
                result = AndroidKeycode.AKEYCODE_9;
                break;
            case System.Windows.Forms.Keys.Space:
                result = AndroidKeycode.AKEYCODE_SPACE;
                break;
            // Punctuation maps by the key's unshifted US-layout character, so Shift+OemMinus still
            // gives AKEYCODE_MINUS, with Shift carried separately in the meta state.
            case System.Windows.Forms.Keys.OemMinus:
                result = AndroidKeycode.AKEYCODE_MINUS;
                break;
            case System.Windows.Forms.Keys.Oemplus:
                result = AndroidKeycode.AKEYCODE_EQUALS;
                break;
            case System.Windows.Forms.Keys.OemOpenBrackets:
                result = AndroidKeycode.AKEYCODE_LEFT_BRACKET;
                break;
            case System.Windows.Forms.Keys.OemCloseBrackets:
                result = AndroidKeycode.AKEYCODE_RIGHT_BRACKET;
                break;
            case System.Windows.Forms.Keys.OemPipe:
                result = AndroidKeycode.AKEYCODE_BACKSLASH;
                break;
            case System.Windows.Forms.Keys.OemSemicolon:
                result = AndroidKeycode.AKEYCODE_SEMICOLON;
                break;
            case System.Windows.Forms.Keys.OemQuotes:
                result = AndroidKeycode.AKEYCODE_APOSTROPHE;
                break;
            case System.Windows.Forms.Keys.Oemcomma:
                result = AndroidKeycode.AKEYCODE_COMMA;
                break;
            case System.Windows.Forms.Keys.OemPeriod:
                result = AndroidKeycode.AKEYCODE_PERIOD;
                break;
            case System.Windows.Forms.Keys.OemQuestion:
                result = AndroidKeycode.AKEYCODE_SLASH;
                break;
            case System.Windows.Forms.Keys.Oemtilde:
                result = AndroidKeycode.AKEYCODE_GRAVE;
                break;
            case System.Windows.Forms.Keys.PageUp:
                break;
            case System.Windows.Forms.Keys.PageDown:
                break;
            case System.Windows.Forms.Keys.End:
                break;
            case System.Windows.Forms.Keys.Home:
                break;
            case System.Windows.Forms.Keys.Left:
                break;
            case System.Windows.Forms.Keys.Up:
                break;
            case System.Windows.Forms.Keys.Right:
                break;
            case System.Windows.Forms.Keys.Down:
                break;
            // These keys match yet assign nothing, so they return AKEYCODE_UNKNOWN exactly as an
            // unlisted key would.
            case System.Windows.Forms.Keys.Select:
                break;
            case System.Windows.Forms.Keys.Print:
                break;
            case System.Windows.Forms.Keys.Execute:
                break;
            case System.Windows.Forms.Keys.Snapshot:
                break;
            case System.Windows.Forms.Keys.Insert:
                break;
            case System.Windows.Forms.Keys.Delete:
                break;
            case System.Windows.Forms.Keys.Help:
                break;
        }

        // Either a printable key's code or AKEYCODE_UNKNOWN.
        return result;
    }

    /// <summary>
    /// Combines modifier flags for the same event passed to convertKeyCode. Because Caps Lock is
    /// read from the keyboard and not from the event, calling this some time after the key press
    /// can see a different Caps Lock state.
    /// </summary>
    public static AndroidMetastate convertMetastate(ZEvent keys)
    {
        // AMETA_NONE is the starting value for the OR steps below, so an event with no modifiers
        // returns it unchanged.
        var extendedMetaState = AndroidMetastate.AMETA_NONE;

        // Caps Lock is sampled from the current keyboard state at call time and acts as Shift on
        // letters alone. With both active, a letter is sent without the bit.
        if (keys.Shift != (keys.Key >= System.Windows.Forms.Keys.A && keys.Key <= System.Windows.Forms.Keys.Z
                && System.Windows.Forms.Control.IsKeyLocked(System.Windows.Forms.Keys.CapsLock)))
        {
            // Truth table for a letter: Shift up with Caps off gives no flag; Shift down with Caps
            // off, or Shift up with Caps on, sets it; both on gives none. A non-letter takes Shift
            // as it is.
            extendedMetaState |= AndroidMetastate.AMETA_SHIFT_ON;
        }

        // Control is copied straight from the event; with Caps Lock off, Ctrl+C gives only
        // AMETA_CTRL_ON alongside AKEYCODE_C.
        if (keys.Control)
        {
            extendedMetaState |= AndroidMetastate.AMETA_CTRL_ON;
        }

        // Alt is set here even for keys that convertKeyCode drops under Alt, so Alt+Q yields
        // AMETA_ALT_ON paired with AKEYCODE_UNKNOWN.
        if (keys.Alt)
        {
            extendedMetaState |= AndroidMetastate.AMETA_ALT_ON;
        }

        // OR-ing the members keeps any combination, whether or not AndroidMetastate names it.
        return extendedMetaState;
    }
}
