using System.Drawing;

namespace Common
{
    public static class Style
    {
        /// <summary>
        /// Black text on light backgrounds and white text on dark ones, by perceived luminance.
        /// </summary>
        public static Color CalculateTextColor(Color back)
        {
            double luminance = 0.299 * back.R + 0.587 * back.G + 0.114 * back.B;
            return luminance >= 128 ? Color.Black : Color.White;
        }
    }
}
