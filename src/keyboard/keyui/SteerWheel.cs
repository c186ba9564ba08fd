/*
 * Draws a round key marked W, A, S and D at its top, left, bottom and right edges. Layout sizes it
 * from the node's radius and the picture width alone, so the picture height never changes its
 * size.
 */
using MultiScreen.velvilix.devicemanager.revertcontroll.keymap;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace MultiScreen.velvilix.keyboard.keyui
{
    /// <summary>
    /// The WASD wheel: a circle whose radius is relative to the picture width.
    /// </summary>
    public class SteerWheel : BaseKey
    {
        public static readonly Point DEFAULT_POS = new Point(0.2, 0.7);

        public SteerWheel(PageNFrame pageNFrame, KeyMap.KeyNode node, State state) : base(pageNFrame, node, state)
        {
            // The four labels share one grid cell. Only their alignments spread them to the four
            // edges, and a margin of 6 keeps each one off the rim.
            Grid grid = new Grid();
            grid.Children.Add(createLabel("W", HorizontalAlignment.Center, VerticalAlignment.Top));
            grid.Children.Add(createLabel("A", HorizontalAlignment.Left, VerticalAlignment.Center));
            grid.Children.Add(createLabel("S", HorizontalAlignment.Center, VerticalAlignment.Bottom));
            grid.Children.Add(createLabel("D", HorizontalAlignment.Right, VerticalAlignment.Center));
            Child = grid;
        }

        private static TextBlock createLabel(string text, HorizontalAlignment horizontal, VerticalAlignment vertical)
        {
            return new TextBlock
            {
                Text = text,
                Foreground = Brushes.White,
                Margin = new Thickness(6),
                HorizontalAlignment = horizontal,
                VerticalAlignment = vertical
            };
        }

        public override void layout(double width, double height)
        {
            // the size follows the picture width
            Width = 2 * mNode.radius * width;
            // Example: radius 0.1 and width 1000 give a 200 by 200 square, and a corner radius of
            // 100 rounds that square into a circle.
            Height = Width;
            CornerRadius = new CornerRadius(Width / 2);
            base.layout(width, height);
        }
    }
}
