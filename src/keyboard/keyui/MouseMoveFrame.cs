/*
 * Shows a fixed 120 by 120 rounded square with a localized label for the layout's mouse-move area.
 * Placement and dragging come from BaseKey.
 */
using MultiScreen.velvilix.commonutil;
using MultiScreen.velvilix.devicemanager.revertcontroll.keymap;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace MultiScreen.velvilix.keyboard.keyui
{
    /// <summary>
    /// The area where moving the mouse moves the view in the game.
    /// </summary>
    public class MouseMoveFrame : BaseKey
    {
        /// <summary>
        /// A relative position, the picture's centre, matching where `KeyMap.addMouseMove` places a
        /// new area.
        /// </summary>
        public static readonly Point DEFAULT_POS = new Point(0.5, 0.5);

        public MouseMoveFrame(PageNFrame pageNFrame, KeyMap.KeyNode node, State state) : base(pageNFrame, node, state)
        {
            // `BaseKey.layout` subtracts half of Width and Height, so the node's point is the
            // square's middle.
            Width = 120;
            Height = 120;
            CornerRadius = new CornerRadius(8);
            Child = new TextBlock
            {
                Text = ResourceCluture.GetString("keyboard_mouse_move"),
                Foreground = Brushes.White,
                TextWrapping = TextWrapping.Wrap,
                TextAlignment = TextAlignment.Center,
                HorizontalAlignment = HorizontalAlignment.Center,
                VerticalAlignment = VerticalAlignment.Center
            };
        }
    }
}
