/*
 * Supplies the company and product names, the log column headers, the support text, a home colour
 * and the images as static read-only properties that other code reads by name. Each image property
 * returns the one shared 48×48 bitmap, so any pixels drawn into it through one property show
 * through all the others. The icon is the exception: it comes from a 16×16 bitmap of its own.
 */
using System.Drawing;

namespace Ralnelix
{
    /// <summary>
    /// The company's names, product names, texts and art. Every picture is the same blank
    /// placeholder.
    /// </summary>
    public static class Branding
    {
        /// <summary>
        /// Created once, when the class is first used, and returned by reference from every image
        /// property below, so all of them give back this same object.
        /// </summary>
        private static readonly Bitmap Blank = new Bitmap(48, 48);

        /// <summary>
        /// Built once and not from Blank; the dialogs assign it as their window icon in their
        /// constructors.
        /// </summary>
        public static Icon Icon { get; } = Icon.FromHandle(new Bitmap(16, 16).GetHicon());

        /// <summary>
        /// Also a folder level of App.DataDirectory, together with StrSoftwareName, so changing
        /// either moves where both settings files are saved and looked for.
        /// </summary>
        public static string StrCompany => "BelriMex";
        public static string StrCompanyRegistry => "BelriMex";
        public static string StrSoftwareName => "RALNELIX";
        public static string StrCommsPeltaren => "PeltaRen";

        public static string StrOqsxShort => "OQSx";
        public static string StrOqsxLong => "OQSx-G2 Sensor";
        /// <summary>
        /// Put into the Wi-Fi-or-cable dialog's question text.
        /// </summary>
        public static string StrOqdeShort => "OQDe";
        public static string StrOqdeLong => "OQDe Display Express";
        public static string StrOqdpShort => "OQDp";
        public static string StrOqtgLong => "OQTg Gateway";

        /// <summary>
        /// The column header line of a log file, one name per column LogFileWriter writes.
        /// </summary>
        public static string StrLogColumnHeaders =>
            "Timestamp (s since 2000)\tTime\tOil Temperature (°C)\tOil Temperature (°F)\tOil Condition (TDN)\tOil Condition (LF)\tOil Condition (OQI)";
        /// <summary>
        /// Tab-separated like the base line. A file written with the alert state therefore has
        /// eight columns: the seven base columns, then Alert State last.
        /// </summary>
        public static string StrLogColumnHeadersWithAlert => StrLogColumnHeaders + "\tAlert State";

        /// <summary>
        /// Shown as HTML in the contact window.
        /// </summary>
        public static string StrSupportEmail =>
            "<html><body style=\"font-family:sans-serif\">Email: <a href=\"mailto:support@belrimex.example\">support@belrimex.example</a></body></html>";

        /// <summary>
        /// Hexadecimal AARRGGBB, read by Style.ColorFromArgbString.
        /// </summary>
        public static string Str_HomeColor => "FFFFE604";

        /// <summary>
        /// These return Blank itself and make no copy, so editing or disposing it through any one
        /// of them affects them all.
        /// </summary>
        public static Bitmap Arrow0 => Blank;
        public static Bitmap Arrow1 => Blank;
        public static Bitmap Arrow2 => Blank;
        public static Bitmap Arrow3 => Blank;
        public static Bitmap ArrowDash => Blank;
        public static Bitmap ArrowDashGray => Blank;
        public static Bitmap ArrowDot => Blank;
        public static Bitmap ArrowHead => Blank;
        public static Bitmap ArrowHeadGray => Blank;
        public static Bitmap Contact_Disabled => Blank;
        public static Bitmap Finger => Blank;
        public static Bitmap ImgCfgOqde => Blank;
        public static Bitmap ImgCfgOqsx => Blank;
        public static Bitmap ImgLogOqde => Blank;
        public static Bitmap ImgLogOqsx => Blank;
        public static Bitmap ImgLogView => Blank;
        public static Bitmap ImgOqde => Blank;
        public static Bitmap ImgOqdeUnplugged => Blank;
        public static Bitmap ImgOqsx2 => Blank;
        public static Bitmap ImgOqsx2Unplugged => Blank;
        public static Bitmap NavHome => Blank;
        public static Bitmap NavHome_Disabled => Blank;
        public static Bitmap NavHome_MouseDown => Blank;
        public static Bitmap NavHome_MouseOver => Blank;
        public static Bitmap NavNext => Blank;
        public static Bitmap NavNext_Disabled => Blank;
        public static Bitmap NavNext_MouseDown => Blank;
        public static Bitmap NavNext_MouseOver => Blank;
        public static Bitmap NavPrev => Blank;
        public static Bitmap NavPrev_Disabled => Blank;
        public static Bitmap NavPrev_MouseDown => Blank;
        public static Bitmap NavPrev_MouseOver => Blank;
        public static Bitmap Pencil => Blank;
        public static Bitmap Settings_Disabled => Blank;
        public static Bitmap Start => Blank;
        public static Bitmap Start_Disabled => Blank;
        public static Bitmap Start_MouseDown => Blank;
        public static Bitmap Start_MouseOver => Blank;
        public static Bitmap Stop => Blank;
        public static Bitmap Stop_Disabled => Blank;
        public static Bitmap Stop_MouseDown => Blank;
        public static Bitmap Stop_MouseOver => Blank;
    }
}
