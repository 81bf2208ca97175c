/*
 * Exercises the settings pages, start-up tasks, updater, contact form and registry entry, mostly
 * through private members reached by name. The global settings file and units in App are shared
 * state that these tests change. Every test that touches them restores the base units and saves
 * the file in a finally block so later tests start from the same state. Start-up tasks are run on
 * a splash object whose constructor never ran, with no synchronization context, so their tasks can
 * be blocked on from the test thread. File dialogs are answered by a timer that fills in and
 * confirms the dialog while it is open.
 */
using System;
using System.IO;
using System.IO.Ports;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Runtime.Serialization;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using Common;
using Common.Units;
using Microsoft.Win32;
using Ralnelix.Forms;
using Ralnelix.RALNELIX25;
using GlobalSettings = Ralnelix.Settings.GlobalSettings;
using Xunit;

namespace Ralnelix.Tests
{
    public class SettingsTests
    {
        /// <summary>
        /// Sample database files are looked up beside the test assembly, under
        /// Resources/OilDatabase/Samples.
        /// </summary>
        private static string Samples => Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Resources", "OilDatabase", "Samples");

        /// <summary>Runs one of the splash's start-up tasks; they use nothing the splash's constructor sets.</summary>
        private static void RunSplashTask(string method, object splash = null)
        {
            // Blocking on a task while a WinForms synchronization context is current can deadlock,
            // because its continuations wait to be posted back to the thread that is blocked. The
            // context is cleared for the call and put back afterwards, even on failure.
            var context = SynchronizationContext.Current;
            SynchronizationContext.SetSynchronizationContext(null);
            // When no splash is given, one is made with GetUninitializedObject, which skips the
            // constructor entirely.
            try { ((Task)Ui.Call(splash ?? FormatterServices.GetUninitializedObject(typeof(Splash25)), method)).GetAwaiter().GetResult(); }
            finally { SynchronizationContext.SetSynchronizationContext(context); }
        }

        /// <summary>
        /// Single throws if the group has no radio button with that text, or more than one.
        /// </summary>
        private static void Check(Control group, string text) =>
            group.Controls.OfType<RadioButton>().Single(r => r.Text == text).Checked = true;

        /// <summary>Answers the next file dialog with the path, as a user typing it and pressing Open.</summary>
        private static void PickFile(Forms.Settings dialog, string path, Func<bool> done)
        {
            // The timer is started before the click that opens the dialog, so its ticks can answer
            // the dialog every 100 ms while it is shown.
            using (var timer = new System.Windows.Forms.Timer { Interval = 100 })
            {
                bool answered = false;
                timer.Tick += (s, e) =>
                {
                    // The open file dialog is found as a modal form whose type is named
                    // DialogForm. Its owner field holds the FileDialog, whose private fields give
                    // the name box and the Open button.
                    var form = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Modal && f.GetType().Name == "DialogForm");
                    // The answered flag makes one call answer at most one dialog, even if a later
                    // tick still sees it open.
                    if (form == null || answered) return;
                    answered = true;
                    var fileDialog = Ui.Field(form, "owner");
                    Func<string, object> field = name => typeof(FileDialog).GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(fileDialog);
                    ((ComboBox)field("fileNameComboBox")).Text = path;
                    ((Button)field("openSaveButton")).PerformClick();
                };
                timer.Start();
                Ui.Click(dialog, "BtnUpdateDatabase_Click");
                // Waiting needs both the answer and the caller's condition, since the dialog's
                // result shows up only after Open has been pressed.
                Ui.PumpUntil(() => answered && done());
            }
        }

        private static void RestoreUnits()
        {
            // Resets the in-memory units and the settings words together, then saves, so the file
            // and the globals agree for later tests.
            Temperature.GlobalUnit = Temperature.BaseUnit;
            OilCondition.GlobalUnit = OilCondition.BaseUnit;
            App.GlobalSettings.TemperatureUnit = Temperature.BaseUnit.Word;
            App.GlobalSettings.ConditionUnit = OilCondition.BaseUnit.Word;
            App.GlobalSettings.AllowThirdPartyPorts = false;
            App.GlobalSettings.SaveAsync(App.GlobalSettingsSaveFile).GetAwaiter().GetResult();
        }

        [Fact]
        public void SettingsDialog_AppliesAndSavesFahrenheitLossFactorAndPorts()
        {
            App.AppSettings.PromptSettings = false;
            try
            {
                using (var ui = new Ui())
                using (var dialog = new Forms.Settings())
                {
                    dialog.Show();
                    Check((Control)Ui.Field(dialog, "grpUnitsTemp"), "Fahrenheit");
                    Check((Control)Ui.Field(dialog, "grpUnitsCond"), "Loss Factor");
                    ((CheckBox)Ui.Field(dialog, "chkAllowThirdPartyPorts")).Checked = true;
                    Ui.Click(dialog, "BtnSave_Click");
                    // The dialog reports OK only after a save that worked, so this wait is the
                    // success check.
                    Ui.PumpUntil(() => dialog.DialogResult == DialogResult.OK);
                }
                // Formatting now follows the new global units: 100 °C prints as "212 °F", and a
                // tan delta number of 12 as "1.2 LF".
                Assert.Equal("212 °F", new Temperature(100, Temperature.Celsius).ToString());
                Assert.Equal("1.2 LF", new OilCondition(12, OilCondition.TanDeltaNumber).ToString());
                // A fresh GlobalSettings is loaded so the check reads the file on disk, not the
                // object in App.
                var saved = new GlobalSettings();
                saved.LoadAsync(App.GlobalSettingsSaveFile).GetAwaiter().GetResult();
                Assert.Equal(new[] { "Fahrenheit", "Loss Factor" }, new[] { saved.TemperatureUnit, saved.ConditionUnit });
                Assert.True(saved.AllowThirdPartyPorts);
            }
            finally { RestoreUnits(); }
        }

        [Fact]
        public void SettingsForm25_SavesEachUnitChoiceAtOnce()
        {
            App.AppSettings.PromptSettings = false;
            try
            {
                using (var ui = new Ui())
                {
                    var page = ui.Show(new SettingsForm25());
                    // The label shows the Gen2 user database version behind a fixed prefix.
                    Assert.Equal("Current Version: " + OilDatabase.UserDatabaseGen2.Version, ((Label)Ui.Field(page, "lblOilDatabase")).Text);
                    ((RadioButton)Ui.Field(page, "rdbFahrenheit")).Checked = true;
                    ((RadioButton)Ui.Field(page, "rdbLossFactor")).Checked = true;
                    var saved = new GlobalSettings();
                    Ui.PumpUntil(() =>
                    {
                        // The page saves on its own while the file is polled, so a read can
                        // collide with that write. An IOException there just means trying again on
                        // the next poll.
                        try { saved.LoadAsync(App.GlobalSettingsSaveFile).GetAwaiter().GetResult(); } catch (IOException) { }
                        return saved.TemperatureUnit == "Fahrenheit" && saved.ConditionUnit == "Loss Factor";
                    });
                    Assert.Same(Temperature.Fahrenheit, Temperature.GlobalUnit);
                    Assert.Same(OilCondition.LossFactor, OilCondition.GlobalUnit);
                }
            }
            finally { RestoreUnits(); }
        }

        [Fact]
        public void UnitWords_SavedAreMappedBackToTheirUnitsAtTheNextStart()
        {
            try
            {
                // Every unit is saved by its word and then loaded back by the splash. Each word
                // must map back to the very same unit object.
                foreach (var unit in Temperature.AvailableUnits)
                {
                    App.GlobalSettings.TemperatureUnit = unit.Word;
                    App.GlobalSettings.SaveAsync(App.GlobalSettingsSaveFile).GetAwaiter().GetResult();
                    RunSplashTask("LoadSettingsAsync");
                    Assert.Same(unit, Temperature.GlobalUnit);
                }
                foreach (var unit in OilCondition.AvailableUnits)
                {
                    App.GlobalSettings.ConditionUnit = unit.Word;
                    App.GlobalSettings.SaveAsync(App.GlobalSettingsSaveFile).GetAwaiter().GetResult();
                    RunSplashTask("LoadSettingsAsync");
                    Assert.Same(unit, OilCondition.GlobalUnit);
                }
            }
            finally { RestoreUnits(); }
        }

        [Fact]
        public void StartUp_DatabaseCheckSavesThePromptVersionsOnlyOnceTheSettingsAreLoaded()
        {
            try
            {
                App.GlobalSettings.TemperatureUnit = Temperature.Fahrenheit.Word;
                // Both prompt versions start at 0.0, so the file can only hold the database
                // version if the check wrote it.
                App.GlobalSettings.DbPromptGen1 = App.GlobalSettings.DbPromptGen2 = new Version(0, 0);
                App.GlobalSettings.SaveAsync(App.GlobalSettingsSaveFile).GetAwaiter().GetResult();
                // The file holds Fahrenheit but the memory now holds the base unit. A database
                // check that saved before the settings were read would write the base unit and
                // fail the Fahrenheit assert.
                App.GlobalSettings.TemperatureUnit = Temperature.BaseUnit.Word;
                // At a start the settings file is still being read when the databases are loaded.
                var splash = FormatterServices.GetUninitializedObject(typeof(Splash25));
                // The settings load is delayed by a second and given to the splash through its
                // private settings field. The database task runs well before the settings are read
                // and must wait for them before saving.
                var settings = Task.Run(async () => { await Task.Delay(1000); await (Task)Ui.Call(splash, "LoadSettingsAsync"); });
                typeof(Splash25).GetField("settings", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(splash, settings);
                RunSplashTask("LoadDatabasesAsync", splash);
                // The settings task is awaited as well, so neither task is still running when the
                // file is read.
                settings.GetAwaiter().GetResult();
                var saved = new GlobalSettings();
                saved.LoadAsync(App.GlobalSettingsSaveFile).GetAwaiter().GetResult();
                Assert.Equal(new[] { "Fahrenheit", OilDatabase.UserDatabaseGen2.Version.ToString() }, new[] { saved.TemperatureUnit, saved.DbPromptGen2.ToString() });
            }
            finally { RestoreUnits(); }
        }

        [Fact]
        public void SettingsPages_ReportASettingsFileTheyCannotWrite()
        {
            App.AppSettings.PromptSettings = false;
            string file = App.GlobalSettingsSaveFile;
            try
            {
                // A folder in the file's place cannot be written as a file.
                File.Delete(file);
                // The settings file path now names a folder, so every later save to it fails.
                Directory.CreateDirectory(file);
                using (var ui = new Ui())
                {
                    ((RadioButton)Ui.Field(ui.Show(new SettingsForm25()), "rdbFahrenheit")).Checked = true;
                    // The page must report a message naming the file within ten seconds. It must
                    // still apply the unit in memory although the save failed.
                    Ui.PumpUntil(() => ui.Messages.Any(m => m.Contains(file)), 10000);
                    Assert.Same(Temperature.Fahrenheit, Temperature.GlobalUnit);

                    int seen = ui.Messages.Count;
                    using (var dialog = new Forms.Settings())
                    {
                        dialog.Show();
                        Ui.Click(dialog, "BtnSave_Click");
                        Ui.PumpUntil(() => ui.Messages.Count > seen);
                        // The save fails, so the dialog gets a new message and must not close with
                        // OK.
                        Assert.NotEqual(DialogResult.OK, dialog.DialogResult);
                    }
                }
            }
            finally
            {
                // The folder is removed before RestoreUnits, whose save needs the path to be a
                // file again.
                Directory.Delete(file);
                RestoreUnits();
            }
        }

        [Fact]
        public void ThirdPartyPorts_AddTheOtherSerialPortsToTheSensorSearch()
        {
            App.AppSettings.PromptSettings = false;
            // Other ports are the system's port names that Serial.Common does not list and that
            // can be opened. A port that throws on Open is left out.
            var others = SerialPort.GetPortNames().Except(Serial.Common.GetPorts()).Where(name =>
            {
                try { using (var port = new SerialPort(name)) port.Open(); return true; } catch (Exception) { return false; }
            }).ToList();
            try
            {
                // The search runs once without third-party ports and once with them, each on its
                // own harness.
                foreach (bool allow in new[] { false, true })
                {
                    App.GlobalSettings.AllowThirdPartyPorts = allow;
                    using (var ui = new Ui())
                    {
                        var page = ui.Show(new FindSensor25());
                        var known = (System.Collections.Generic.List<SerialPort>)Ui.Field(page, "knownPorts");
                        // The page's port list is copied under a lock on the list, so a snapshot
                        // is compared rather than the live list.
                        Func<string[]> names = () => { lock (known) return known.Select(p => p.PortName).ToArray(); };
                        // The wait ends once the known port is listed and, when allowed, every
                        // other port too. The pause after it lets late additions show up before
                        // the assert.
                        Ui.PumpUntil(() => names().Contains("/dev/ttyUSB0") && (!allow || others.All(names().Contains)));
                        Ui.Pump(1500);
                        // Other ports must appear only when allowed, and only if any exist on this
                        // machine.
                        Assert.Equal(allow && others.Count > 0, names().Intersect(others).Any());
                        // A hub is shown before the harness is disposed, so the search page is
                        // replaced while the harness is still alive.
                        ui.Show(new Home25());
                    }
                }
            }
            finally { RestoreUnits(); }
        }

        [Fact]
        public void OilDatabaseFile_NewerGen2ShownOnTheHubAndInTheOilSelector_BadFilesChangeNothing()
        {
            App.AppSettings.PromptSettings = false;
            try
            {
                // Answer is set to OK on the harness before any page is used.
                using (var ui = new Ui { Answer = DialogResult.OK })
                {
                    using (var dialog = new Forms.Settings())
                    {
                        dialog.Show();
                        var label = (Label)Ui.Field(dialog, "olblDatabase");
                        string before = label.Text;
                        string bad = Path.GetTempFileName();
                        // A file without a valid database header must give exactly one message and
                        // leave the version label as it was.
                        File.WriteAllText(bad, "hello,world\nfoo\n");
                        PickFile(dialog, bad, () => ui.Messages.Count == 1);
                        Assert.Contains(Properties.Resources.StrInvalidDatabaseHeader, ui.Messages.Last());
                        Assert.Equal(before, label.Text);

                        PickFile(dialog, Path.Combine(Samples, "Gen2-newer.oils"), () => label.Text != before);
                        // The newer sample only changes the label at first: Gen1 keeps its version
                        // and Gen2 shows 5.3. The loaded database stays unchanged until Save is
                        // pressed.
                        Assert.Equal(string.Format(Properties.Resources.StrOutDbVersion, OilDatabase.UserDatabaseGen1.Version, "5.3"), label.Text);
                        Assert.NotEqual(new Version(5, 3), OilDatabase.UserDatabaseGen2.Version);
                        Ui.Click(dialog, "BtnSave_Click");
                        Ui.PumpUntil(() => dialog.DialogResult == DialogResult.OK);
                        Assert.Contains(Properties.Resources.StrDlgDatabaseUpdateSuccess, ui.Messages.Last());
                    }
                    Assert.Equal(new Version(5, 3), OilDatabase.UserDatabaseGen2.Version);
                    // After the save, the older hub and a Gen2 selector both show the new file's
                    // version and one of its oils.
                    var hub = ui.Show(new Pages.Home());
                    Assert.Contains("5.3", ((Label)Ui.Field(hub, "olblDatabase")).Text);
                    var selector = new OilSelector { ProfileType = OilInfo.EProfileType.GEN2 };
                    Assert.Contains(selector.AvailableOils, oil => oil.OilName == "Gear Oil Synthetic 320");
                }
            }
            finally
            {
                // The installed Gen2 file is loaded back whatever happened, so other tests see the
                // usual database.
                OilDatabase.UpdateUserDatabaseAsync(OilDatabase.DatabaseGen2InstallPath).GetAwaiter().GetResult();
            }
        }

        [Fact]
        public void SettingsDialog_TakesMajor4AsGen1And5AsGen2_AndRefusesOtherVersions()
        {
            App.AppSettings.PromptSettings = false;
            using (var ui = new Ui())
            using (var dialog = new Forms.Settings())
            {
                dialog.Show();
                var label = (Label)Ui.Field(dialog, "olblDatabase");
                string text = label.Text;
                // The Gen1 sample carries major version 4, so it is taken as Gen1. The label shows
                // 4.2 beside the current Gen2 version, and only the Gen1 file field is set.
                PickFile(dialog, Path.Combine(Samples, "Gen1-sample.csv"), () => label.Text != text);
                Assert.Equal(string.Format(Properties.Resources.StrOutDbVersion, "4.2", OilDatabase.UserDatabaseGen2.Version), label.Text);
                Assert.NotNull(Ui.Field(dialog, "<DatabaseFileGen1>k__BackingField"));
                Assert.Null(Ui.Field(dialog, "<DatabaseFileGen2>k__BackingField"));

                string v6 = Path.GetTempFileName();
                // The installed Gen2 file is copied with its header version replaced by 6.0.
                // Everything else is kept, so only the major version can be why it is refused.
                File.WriteAllText(v6, File.ReadAllText(OilDatabase.DatabaseGen2InstallPath).Replace("OilDatabase," + OilDatabase.UserDatabaseGen2.Version, "OilDatabase,6.0"));
                text = label.Text;
                PickFile(dialog, v6, () => ui.Messages.Count == 1);
                Assert.Contains("not supportd", ui.Messages.Last());
                // The refused file changes neither the label nor the Gen2 file field.
                Assert.Equal(text, label.Text);
                Assert.Null(Ui.Field(dialog, "<DatabaseFileGen2>k__BackingField"));
            }
        }

        [Fact]
        public void Contact_OpensWithTheSupportText()
        {
            // The form is only opened after the support info is confirmed to exist.
            Assert.True(Contact.IsInfoAvailable);
            using (var contact = new Contact())
            {
                // Mono's WebBrowser has no HTML engine: it keeps no document and shows an empty
                // white box, so only the opening is checked.
                contact.Show();
                Ui.Pump(500);
                Assert.True(contact.Visible);
                Assert.Equal(Properties.Resources.StrContactUs, contact.Text);
                // Setting the support text navigates to about:blank, which must load in the box.
                var blank = new WebBrowserNavigatingEventArgs(new Uri("about:blank"), string.Empty);
                // The handler is called directly with arguments built by hand; null stands in for
                // the sender.
                Ui.Call(contact, "browser_Navigating", null, blank);
                Assert.False(blank.Cancel);
            }
        }

        [Fact]
        public void Updater_DownloadsTheInstallerOnlyForANewerVersion()
        {
            var listener = new HttpListener();
            // The listener takes a port from 18000 to 19999, picked at random.
            int port = 18000 + new Random().Next(2000);
            listener.Prefixes.Add($"http://127.0.0.1:{port}/");
            listener.Start();
            string version = App.Version.ToString();
            byte[] installer = Encoding.ASCII.GetBytes("installer");
            // The server answers /version.json with whatever version the captured variable holds
            // at that moment, and every other path with the installer bytes. Closing the listener
            // makes GetContext throw, which ends the loop.
            var server = Task.Run(() =>
            {
                while (listener.IsListening)
                {
                    HttpListenerContext context;
                    try { context = listener.GetContext(); } catch (HttpListenerException) { return; }
                    byte[] body = context.Request.Url.AbsolutePath == "/version.json"
                        ? Encoding.UTF8.GetBytes($"{{\"version\":\"{version}\",\"file\":\"setup.exe\"}}") : installer;
                    context.Response.OutputStream.Write(body, 0, body.Length);
                    context.Response.Close();
                }
            });
            string dir = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Path.GetRandomFileName())).FullName;
            // The expected installer path is fixed under the temp folder and deleted first, so a
            // leftover file cannot pass the download check.
            string cwd = Environment.CurrentDirectory, setup = Path.Combine(Path.GetTempPath(), "BelriMex_Installer.exe");
            File.Delete(setup);
            var settings = App.GlobalSettings;
            try
            {
                // The working folder is moved to an empty temporary folder, so a download into it
                // would show up in the last assert.
                Environment.CurrentDirectory = dir;
                settings.UpdateVersionUrl = $"http://127.0.0.1:{port}/version.json";
                settings.UpdateInstallerUrl = $"http://127.0.0.1:{port}/setup.exe";
                // The server reports the running version, so no update is found and nothing is
                // downloaded.
                Assert.False(Updater.CheckForUpdate());
                Assert.False(File.Exists(setup));

                // Under Mono, starting the downloaded installer fails (it is not executable), so
                // only the download is checked: into the temporary folder, whatever the working one.
                version = new Version(App.Version.Major, App.Version.Minor + 1).ToString();
                Updater.CheckForUpdate();
                Assert.Equal(installer, File.ReadAllBytes(setup));
                Assert.False(File.Exists("BelriMex_Installer.exe"));
            }
            finally
            {
                Environment.CurrentDirectory = cwd;
                // The update URLs are reset from a fresh GlobalSettings, which carries their
                // defaults.
                settings.UpdateVersionUrl = new GlobalSettings().UpdateVersionUrl;
                settings.UpdateInstallerUrl = new GlobalSettings().UpdateInstallerUrl;
                listener.Stop();
            }
        }

        [Fact]
        public void Registry_OpenCommandIsWrittenOrQuoted()
        {
            string path = @"Software\Classes\" + Branding.StrCompanyRegistry + @"_RALNELIX.oils\shell\open\command";
            try
            {
                // The default value of the open command key is written (or left unset for null),
                // the splash's registry task runs, and the value it leaves is read back.
                Func<string, object> rewrite = value =>
                {
                    using (var key = Registry.CurrentUser.CreateSubKey(path))
                        if (value != null) key.SetValue(string.Empty, value);
                    RunSplashTask("UpdateRegistry");
                    using (var key = Registry.CurrentUser.OpenSubKey(path))
                        return key.GetValue(string.Empty);
                };
                // With no value the task writes the quoted assembly path followed by a quoted
                // "%1".
                Assert.Equal('"' + typeof(App).Assembly.Location + "\" \"%1\"", rewrite(null));
                // An unquoted command with an .exe path gets the path and each argument quoted.
                Assert.Equal("\"C:\\App\\ralnelix.exe\" \"%1\" \"/open\"", rewrite(@"C:\App\ralnelix.exe %1 /open"));
                // A command whose path has no .exe is left exactly as it was.
                Assert.Equal(@"C:\App\ralnelix %1", rewrite(@"C:\App\ralnelix %1"));
            }
            finally { Registry.CurrentUser.DeleteSubKeyTree(@"Software\Classes\" + Branding.StrCompanyRegistry + "_RALNELIX.oils", false); }
        }
    }
}
