using System;
using System.IO;
using System.Reflection;
using Ralnelix.Settings;

namespace Ralnelix
{
    /// <summary>
    /// Program-wide state: the version, the settings and where they are saved.
    /// </summary>
    public static class App
    {
        public static Version Version { get; } = Assembly.GetExecutingAssembly().GetName().Version;

        /// <summary>
        /// The preset sensor configurations stay hidden; nothing turns them on.
        /// </summary>
        public static bool BackdoorEnabled => false;

        public static GlobalSettings GlobalSettings { get; } = new GlobalSettings();
        public static AppSettings AppSettings { get; } = new AppSettings();

        /// <summary>
        /// The user's data folder, the same one the accepted licence is kept in.
        /// </summary>
        internal static string DataDirectory => Path.Combine(
            Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData),
            Branding.StrCompany,
            Properties.Resources.StrDataFolder,
            Branding.StrSoftwareName);

        public static string GlobalSettingsSaveFile => Path.Combine(DataDirectory, "GlobalSettings.json");
        public static string AppSettingsSaveFile => Path.Combine(DataDirectory, "AppSettings.json");
    }
}
