using System;
using System.IO;
using System.Threading.Tasks;
using Common.Units;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace Ralnelix.Settings
{
    /// <summary>
    /// Settings shared by every window: units, serial ports, the oil database versions the user
    /// was last asked about and the update server's addresses. Saved as JSON.
    /// </summary>
    public class GlobalSettings
    {
        public bool AllowThirdPartyPorts { get; set; }
        public string TemperatureUnit { get; set; } = Temperature.BaseUnit.Word;
        public string ConditionUnit { get; set; } = OilCondition.BaseUnit.Word;
        public Version DbPromptGen1 { get; set; } = new Version(0, 0);
        public Version DbPromptGen2 { get; set; } = new Version(0, 0);
        /// <summary>
        /// Where Updater reads the latest version and downloads the installer.
        /// </summary>
        public string UpdateVersionUrl { get; set; } = "https://updates.example/ralnelix-updates/version.json";
        public string UpdateInstallerUrl { get; set; } = "https://updates.example/ralnelix-updates/BelriMex_Installer.exe";

        public Task SaveAsync(string file) => SettingsFile.SaveAsync(this, file);

        /// <summary>
        /// Fills these settings from the file; throws when it is missing or unreadable.
        /// </summary>
        public Task LoadAsync(string file) => SettingsFile.LoadAsync(this, file);
    }

    /// <summary>
    /// Reads and writes a settings object as JSON, one file access at a time.
    /// </summary>
    internal static class SettingsFile
    {
        private static readonly object fileLock = new object();
        private static readonly JsonConverter[] converters = { new VersionConverter() };

        public static Task SaveAsync(object settings, string file) => Task.Run(() =>
        {
            lock (fileLock)
            {
                Directory.CreateDirectory(Path.GetDirectoryName(file));
                File.WriteAllText(file, JsonConvert.SerializeObject(settings, Formatting.Indented, converters));
            }
        });

        public static Task LoadAsync(object settings, string file) => Task.Run(() =>
        {
            lock (fileLock)
            {
                JsonConvert.PopulateObject(File.ReadAllText(file), settings, new JsonSerializerSettings { Converters = converters });
            }
        });
    }
}
