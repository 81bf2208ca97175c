/*
 * Compares the version in a remote JSON file with the executing assembly's version, and when the
 * remote one is newer, downloads the installer to the temp folder and starts it silently. Any
 * failure during the check or download makes CheckForUpdate return false.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Net.Http;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Reflection;
using System.Windows.Forms;

public class Updater
{
    // Configuration, read from the program's settings
    private static string VersionUrl => Ralnelix.App.GlobalSettings.UpdateVersionUrl;
    private static string InstallerUrl => Ralnelix.App.GlobalSettings.UpdateInstallerUrl;
    /// <summary>
    /// A fixed file name, so each download overwrites the previous installer.
    /// </summary>
    private static string TempInstallerPath => Path.Combine(Path.GetTempPath(), "BelriMex_Installer.exe");
    // MetaData Handling
    public class VersionMetadata
    {
        [JsonPropertyName("version")]
        public string Version { get; set; }

        [JsonPropertyName("file")]
        public string File { get; set; }
    }

    public static bool CheckForUpdate()
    {

        try
        {
            using var httpClient = new HttpClient();
            var json = httpClient.GetStringAsync(VersionUrl).Result;

            var meta = JsonSerializer.Deserialize<VersionMetadata>(json);
            // A missing or empty version means no update.
            if (meta == null || string.IsNullOrEmpty(meta.Version))
            {
                return false;
            }

            // A malformed version string throws here and ends in the catch, returning false.
            var remoteVersion = Version.Parse(meta.Version);
            // A null assembly version falls back to 0.0.0.0.
            var currentVersion = Assembly.GetExecutingAssembly().GetName().Version ?? new Version("0.0.0.0");

            if (remoteVersion > currentVersion)
            {
                DownloadAndRunInstaller();

                // True means the installer was launched, not that it finished.
                return true;
            }
        }
        catch (HttpRequestException)
        {
        }
        catch (Exception)
        {
        }
        return false;
    }

    public static void DownloadAndRunInstaller()
    {
        using (HttpClient client = new HttpClient())
        {

            // Download the installer
            HttpResponseMessage setupResponse = client.GetAsync(InstallerUrl).Result;
            // A failed status throws before anything is written to disk.
            setupResponse.EnsureSuccessStatusCode();
            byte[] setupBytes = setupResponse.Content.ReadAsByteArrayAsync().Result;
            File.WriteAllBytes(TempInstallerPath, setupBytes);
        }
        // Run the installer silently
        ProcessStartInfo psi = new ProcessStartInfo
        {
            FileName = TempInstallerPath,
            Arguments = "/SILENT /NORESTART /CLOSEAPPLICATIONS /RESTARTAPPLICATIONS /FORCECLOSEAPPLICATIONS /SUPPRESSMSGBOXES",
            UseShellExecute = true
        };

        // The process is started without waiting for it.
        Process.Start(psi);
    }
}
