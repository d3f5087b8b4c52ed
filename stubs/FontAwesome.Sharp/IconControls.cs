// Stand-in for the FontAwesome.Sharp library, written for SollaNix from its callers (the forms'
// designer code), with only the members the program calls. The controls are plain Button and
// PictureBox: the icon properties are kept but no icon font is drawn.
using System.Drawing;
using System.Windows.Forms;

namespace FontAwesome.Sharp
{
    /// <summary>Icon names the designers use; other values arrive as casts, e.g. (IconChar)57431.</summary>
    public enum IconChar
    {
        None = 0,
        Bars, Check, City, Clock, Edit, Eraser, FileExcel, Gears, List, Lock,
        PlusSquare, Random, Recycle, RightFromBracket, Save, Search, SearchDollar, Shuffle,
        SignOutAlt, Spinner, UserAlt, UserCheck, UserXmark
    }

    public enum IconFont { Auto, Regular, Solid }

    public class IconButton : Button
    {
        public IconChar IconChar { get; set; }
        public Color IconColor { get; set; } = Color.Black;
        public IconFont IconFont { get; set; }
        public int IconSize { get; set; } = 48;
    }

    public class IconPictureBox : PictureBox
    {
        public IconChar IconChar { get; set; }
        public Color IconColor { get; set; } = Color.Black;
        public IconFont IconFont { get; set; }
        public int IconSize { get; set; } = 32;
    }
}
