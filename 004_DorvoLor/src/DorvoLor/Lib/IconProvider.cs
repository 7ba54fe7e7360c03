using System.Drawing;

namespace DorvoLor.Lib
{
    /// <summary>
    /// The mute button's icons. The images are blank placeholders of the button size.
    /// </summary>
    public static class IconProvider
    {
        public static Image MuteOn()
        {
            return new Bitmap(16, 16);
        }

        public static Image MuteOff()
        {
            return new Bitmap(16, 16);
        }
    }
}
