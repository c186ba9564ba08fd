/*
 * Holds the index, display name and icon for one menu list entry.
 */
using System.Windows.Media.Imaging;

namespace MultiScreen.velvilix.mainwindow
{
    internal class MenuListItem
    {
        public int Index { get; set; }

        public string Name { get; set; }

        public BitmapImage Icon { get; set; }
    }
}
