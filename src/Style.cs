using System.Drawing;
using System.Globalization;

namespace Ralnelix
{
    /// <summary>
    /// The program's colours.
    /// </summary>
    public static class Style
    {
        public static Color PageBackColor => Color.White;
        public static Color MenuBarBackColor => Color.FromArgb(23, 28, 52);
        public static Color HomeColorAccent0 => Color.FromArgb(23, 28, 52);
        public static Color HomeColorAccent1 => Color.FromArgb(255, 230, 4);

        public static Color CalculateTextColor(Color back) => Common.Style.CalculateTextColor(back);

        /// <summary>
        /// Reads a colour written as hexadecimal AARRGGBB, with or without a leading '#'.
        /// </summary>
        public static Color ColorFromArgbString(string argb) =>
            Color.FromArgb(int.Parse(argb.TrimStart('#'), NumberStyles.HexNumber, CultureInfo.InvariantCulture));
    }
}
