using System.Drawing;
using System.Windows.Forms;

namespace SOLRINIX.Initializer
{
    /// <summary>
    /// The application's settings, set by the calling program before its forms load.
    /// </summary>
    public static class IniSettings
    {
        public static LngType AppsLanguage { get; set; } = LngType.Chinese;

        public static Font AppsFont { get; set; } = Control.DefaultFont;

        public static Color AppsColor { get; set; } = SystemColors.Control;

        public static Color TitleBackColor { get; set; } = SystemColors.Highlight;

        public static Color ButtonForeColor { get; set; } = SystemColors.ControlText;

        public static Color ButtonBackColor { get; set; } = SystemColors.Control;

        public static Color ButtonDownColor { get; set; } = SystemColors.ControlDark;

        /// <summary>
        /// The form's icon; null leaves the default.
        /// </summary>
        public static Icon LogoIcon { get; set; }

        /// <summary>
        /// The title bar's icon; null shows a blank picture.
        /// </summary>
        public static Icon TitleIcon { get; set; }
    }
}
