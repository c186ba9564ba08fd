/*
 * Shows a layout key's code as text and, while editing, replaces the code with the next key
 * pressed while it has focus. Frames for the left or right mouse button keep their codes. Each
 * change calls `PageNFrame.onViewChanged`, which marks the layer modified and rewrites the
 * KeyMap's nodes from the views.
 */
using MultiScreen.velvilix.commonutil;
using MultiScreen.velvilix.devicemanager.revertcontroll.keymap;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using Keys = System.Windows.Forms.Keys;

namespace MultiScreen.velvilix.keyboard.keyui
{
    /// <summary>
    /// One key, shown by its key's name. While it has focus during editing, a key press sets its
    /// code to that key's WinForms Keys value.
    /// </summary>
    public class KeyFrame : BaseKey
    {
        /// <summary>
        /// The WinForms mouse-button values lie above the virtual-key range of 0 to 255, so they
        /// cannot clash with a key code in the same `code` field.
        /// </summary>
        public const int CODE_MOUSE_LEFT = (int)System.Windows.Forms.MouseButtons.Left;
        public const int CODE_MOUSE_RIGHT = (int)System.Windows.Forms.MouseButtons.Right;

        private TextBlock mText;

        public KeyFrame(PageNFrame pageNFrame, KeyMap.KeyNode node, State state) : base(pageNFrame, node, state)
        {
            Width = 40;
            Height = 40;
            Focusable = true;
            CornerRadius = new CornerRadius(20);
            // Keys flagged `isPackage` are drawn blue instead of the base grey.
            if (node.isPackage)
            {
                Background = new SolidColorBrush(Color.FromArgb(0x99, 0x1E, 0x6F, 0xD9));
            }
            mText = new TextBlock
            {
                Foreground = Brushes.White,
                HorizontalAlignment = HorizontalAlignment.Center,
                VerticalAlignment = VerticalAlignment.Center
            };
            Child = mText;
            showCode();
        }

        private bool isMouseButton()
        {
            return mNode.code == CODE_MOUSE_LEFT || mNode.code == CODE_MOUSE_RIGHT;
        }

        private void showCode()
        {
            Keys key = (Keys)mNode.code;
            // Code 0 marks a key still waiting for its key; `toKeyNode` leaves such frames out of
            // the saved nodes.
            if (mNode.code == 0)
            {
                mText.Text = "?";
            }
            else if (mNode.code == CODE_MOUSE_LEFT)
            {
                mText.Text = ResourceCluture.GetString("keyboard_mouse_left");
            }
            else if (mNode.code == CODE_MOUSE_RIGHT)
            {
                mText.Text = ResourceCluture.GetString("keyboard_mouse_right");
            }
            else if (key >= Keys.D0 && key <= Keys.D9)
            {
                // Digit keys show the bare digit instead of the enum name, e.g. `Keys.D7 -
                // Keys.D0` is 7, shown as "7".
                mText.Text = ((int)(key - Keys.D0)).ToString();
            }
            else
            {
                // Other codes show their WinForms enum name, e.g. "Space".
                mText.Text = key.ToString();
            }
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            // In play, and for mouse-button frames, key presses pass on unchanged.
            if (mState == State.STATE_GAME || isMouseButton())
            {
                return;
            }
            // keys pressed with Alt come as Key.System, keys taken by an input method as Key.ImeProcessed
            Key key = e.Key == Key.System ? e.SystemKey : e.Key == Key.ImeProcessed ? e.ImeProcessedKey : e.Key;
            // Converts the WPF key to its Win32 virtual-key code, the same number the WinForms
            // `Keys` value uses.
            int code = KeyInterop.VirtualKeyFromKey(key);
            // Keys without a virtual-key code are not handled, so the event keeps routing.
            if (code == 0)
            {
                return;
            }
            // Marked handled before the same-key check, so pressing the current key again is also
            // kept from routing on.
            e.Handled = true;
            if (code == mNode.code)
            {
                return;
            }
            mNode.code = code;
            // A frame added as `STATE_NEW` becomes `STATE_EDIT` once it has a key.
            mState = State.STATE_EDIT;
            showCode();
            mPageNFrame.onViewChanged();
        }

        protected override void OnGotKeyboardFocus(KeyboardFocusChangedEventArgs e)
        {
            base.OnGotKeyboardFocus(e);
            // The orange border marks the frame that will take the next key press.
            BorderBrush = Brushes.Orange;
        }

        protected override void OnLostKeyboardFocus(KeyboardFocusChangedEventArgs e)
        {
            base.OnLostKeyboardFocus(e);
            BorderBrush = Brushes.White;
        }
    }
}
