using System.Windows.Forms;

namespace MultiScreen.velvilix.keyboard
{
    /// <summary>
    /// One PC key event: the key and the modifiers held with it.
    /// </summary>
    public class ZEvent
    {
        public Keys Key { get; set; }

        public bool Alt { get; set; }

        public bool Shift { get; set; }

        public bool Control { get; set; }
    }
}
