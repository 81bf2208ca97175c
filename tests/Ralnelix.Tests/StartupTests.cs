/*
 * Tests startup behaviour: EULA acceptance kept in a file under the application data folder,
 * global settings surviving a save and reload, unit conversions, text colour choice, main window
 * placement from saved settings, and oil database version checks. Forms are driven by calling
 * their handlers through the Ui reflection helpers instead of real clicks. Several tests change
 * shared static state (the EULA file, the current directory, the global unit, the saved screen
 * location), and the unit and location tests restore theirs in finally blocks.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using Common.Units;
using Ralnelix;
using Ralnelix.Forms;
using Ralnelix.Settings;
using Xunit;

namespace Ralnelix.Tests
{
    public class StartupTests : IDisposable
    {
        // Forms created on the test thread would otherwise install a context that nothing pumps.
        public StartupTests() => WindowsFormsSynchronizationContext.AutoInstall = false;

        /// <summary>
        /// xUnit creates an instance per test and disposes it afterwards, so each test runs with
        /// auto-install off and the default is restored after it.
        /// </summary>
        public void Dispose() => WindowsFormsSynchronizationContext.AutoInstall = true;

        /// <summary>
        /// Deleting this file makes the next Eula report that it is not up to date, as on a first
        /// run.
        /// </summary>
        private static readonly string EulaStore = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), Branding.StrCompany,
            Properties.Resources.StrDataFolder, Branding.StrSoftwareName, "Eula.rtf");

        [Fact]
        public async Task StartUp_RemembersTheAcceptedEulaAndTheSavedSettings()
        {
            File.Delete(EulaStore);
            using (var eula = new Eula())
            {
                Assert.False(eula.EulaUpToDate);
                // The handler is called with a null sender; the second Eula then has to read the
                // acceptance back, so it must have been stored outside the form.
                Ui.Click(eula, "BtnAccept_Click");
            }
            using (var eula = new Eula())
                Assert.True(eula.EulaUpToDate);

            App.GlobalSettings.TemperatureUnit = Temperature.Fahrenheit.Word;
            App.GlobalSettings.DbPromptGen2 = new Version(5, 7);
            await App.GlobalSettings.SaveAsync(App.GlobalSettingsSaveFile);
            // A fresh instance is loaded from the file, so the asserts below only pass if both
            // values were written and read back.
            var next = new GlobalSettings();
            await next.LoadAsync(App.GlobalSettingsSaveFile);
            Assert.Equal("Fahrenheit", next.TemperatureUnit);
            Assert.Equal(new Version(5, 7), next.DbPromptGen2);
            // ThrowsAnyAsync also accepts derived exception types, so any failure to load a
            // missing file passes.
            await Assert.ThrowsAnyAsync<Exception>(() => next.LoadAsync(App.GlobalSettingsSaveFile + ".missing"));
        }

        [Fact]
        public void StartUp_DecliningTheEulaEndsTheRunLoopAndStoresNothing()
        {
            File.Delete(EulaStore);
            // The splash reads its animation relative to the working directory, as the start command runs it.
            Directory.SetCurrentDirectory(Path.GetDirectoryName(typeof(Splash25).Assembly.Location));
            // Application.Run needs its own STA thread with a message loop; IsBackground keeps a
            // hung loop from holding the test process open.
            var run = new Thread(() =>
            {
                // Created on the run thread so its ticks come from the splash's loop; every 100 ms
                // it presses the cancel button of an open Eula, if there is one.
                var decline = new System.Windows.Forms.Timer { Interval = 100, Enabled = true };
                decline.Tick += (s, e) => Application.OpenForms.OfType<Eula>().FirstOrDefault()?.CancelButton?.PerformClick();
                Application.Run(new Splash25());
            }) { IsBackground = true };
            run.SetApartmentState(ApartmentState.STA);
            run.Start();
            // The thread only ends once Application.Run returns, so a join within 20 seconds shows
            // that declining ended the loop.
            Assert.True(run.Join(20000));
            Assert.False(File.Exists(EulaStore));
        }

        [Fact]
        public void Units_ConvertBetweenEveryUnitAndFollowTheGlobalUnit()
        {
            // 100 °C is 212 °F and 32 °F is 0 °C, compared to 6 decimal places.
            Assert.Equal(212, new Temperature(100, Temperature.Celsius).ValueAs(Temperature.Fahrenheit), 6);
            Assert.Equal(0, new Temperature(32, Temperature.Fahrenheit).ValueAs(Temperature.Celsius), 6);
            var condition = new OilCondition(12, OilCondition.TanDeltaNumber);
            foreach (var unit in OilCondition.AvailableUnits)
                Assert.Equal(12, new OilCondition(condition.ValueAs(unit), unit).ValueAs(OilCondition.BaseUnit), 6);
            var saved = Temperature.GlobalUnit;
            try
            {
                Temperature.GlobalUnit = Temperature.Fahrenheit;
                // Value follows the global unit, so 100 °C reads as 212 once the global unit is
                // Fahrenheit.
                Assert.Equal(212, new Temperature(100, Temperature.Celsius).Value, 6);
            }
            finally { Temperature.GlobalUnit = saved; }
        }

        [Fact]
        public void TextColor_IsReadableOnItsBackground()
        {
            // Dark navy gets white text and bright yellow gets black; ToArgb is compared because
            // Color equality also compares named and unnamed colours.
            Assert.Equal(Color.White.ToArgb(), Common.Style.CalculateTextColor(Color.FromArgb(23, 28, 52)).ToArgb());
            Assert.Equal(Color.Black.ToArgb(), Common.Style.CalculateTextColor(Color.FromArgb(255, 230, 4)).ToArgb());
        }

        [Fact]
        public void MainWindow_FitsAPageFirstClampsTheSavedPlaceAndMaximizesANegativeSize()
        {
            var saved = App.AppSettings.ScreenLocation;
            try
            {
                using (var main = new RalnelixMain())
                {
                    // A first start leaves room for a whole page: 1027x748.
                    App.AppSettings.ScreenLocation = new AppSettings().ScreenLocation;
                    Ui.Call(main, "WndMain_Shown", main, EventArgs.Empty);
                    Assert.True(main.ClientSize.Width >= 1027 && main.ClientSize.Height >= 748, main.ClientSize.ToString());

                    // A place far off to the right and above the screen: the window takes its
                    // minimum size and is moved to the right edge of the working area at the top,
                    // for example x = 1920 - width on a 1920-pixel-wide area.
                    App.AppSettings.ScreenLocation = new Rectangle(5000, -20, 100, 100);
                    Ui.Call(main, "WndMain_Shown", main, EventArgs.Empty);
                    Assert.Equal(main.MinimumSize, main.Size);
                    var area = Screen.PrimaryScreen.WorkingArea.Size - main.Size;
                    Assert.Equal(new Point(area.Width, 0), main.Location);

                    // Negative width and height make the window open maximized.
                    App.AppSettings.ScreenLocation = new Rectangle(0, 0, -1, -1);
                    Ui.Call(main, "WndMain_Shown", main, EventArgs.Empty);
                    Assert.Equal(FormWindowState.Maximized, main.WindowState);
                }
            }
            finally { App.AppSettings.ScreenLocation = saved; }
        }

        [Fact]
        public async Task OilDatabase_TakesGen1AndGen2VersionsAndRejectsOthers()
        {
            await OilDatabase.InitializeAsync();
            var gen2 = await OilDatabase.LoadAsync(OilDatabase.DatabaseGen2InstallPath);
            Assert.Equal(5, gen2.Version.Major);
            Assert.Equal(4, (await OilDatabase.LoadAsync(OilDatabase.DatabaseGen1InstallPath)).Version.Major);

            string bad = Path.GetTempFileName();
            // The Gen2 file's version marker is rewritten to 6.0; ThrowsAsync requires exactly
            // NotSupportedException.
            File.WriteAllText(bad, File.ReadAllText(OilDatabase.DatabaseGen2InstallPath).Replace("OilDatabase," + gen2.Version, "OilDatabase,6.0"));
            await Assert.ThrowsAsync<NotSupportedException>(() => OilDatabase.UpdateUserDatabaseAsync(bad));
            File.WriteAllText(bad, "not a database");
            await Assert.ThrowsAnyAsync<Exception>(() => OilDatabase.LoadAsync(bad));
            // The user database still reports the installed version, so the rejected update left
            // it unchanged.
            Assert.Equal(gen2.Version, OilDatabase.UserDatabaseGen2.Version);
        }
    }
}
