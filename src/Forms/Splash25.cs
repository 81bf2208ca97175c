using Common;
using Common.Debug;
using Common.Units;
using Microsoft.Win32;
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using wyDay.Controls;

namespace Ralnelix.Forms
{
    public partial class Splash25 : System.Windows.Forms.Form
    {
        private Image gifImage;
        private FrameDimension frameDimension;
        private int totalFrames;
        private int currentFrame;
        private bool splashFinished = false;
        private Task updates;
        private Task database;
        private Task settings;
        private Task registry;

        public Splash25()
        {
            InitializeComponent();

            // A failure reading either version leaves that label with its designer text and does
            // not stop the splash from opening.
            try
            {
                lblVersion.Text = string.Format(Properties.Resources.StrOutSwVersion, App.Version);
                lblOilDatabaseVersion.Text = "Oil DB: " + OilDatabase.UserDatabaseGen2.Version?.ToString();
            }
            catch (Exception) { }

            GifSetup();
        }

        private void GifSetup()
        {
            // The path is relative to the working directory, so the process must start in the
            // folder that holds Resources.
            gifImage = Image.FromFile("Resources/TD Config Splash Screen.gif");
            // For a GIF the first frame dimension is the time dimension, so totalFrames is the
            // number of animation frames.
            frameDimension = new FrameDimension(gifImage.FrameDimensionsList[0]);
            totalFrames = gifImage.GetFrameCount(frameDimension);

            // Set the picture box image and start animation
            pctSplash.Image = gifImage;
            ImageAnimator.Animate(gifImage, OnFrameChanged);
        }

        /// <summary>
        /// ImageAnimator calls this once per frame advance. currentFrame starts at 0 on the first
        /// frame, so with 40 frames the 39th change reaches index 39, the last frame.
        /// </summary>
        private void OnFrameChanged(object sender, EventArgs e)
        {
            // Increment current frame and repaint the picture box
            currentFrame++;
            pctSplash.Invalidate();
            // Stop the animation when it is done (i.e., the last frame is displayed)
            if (currentFrame >= totalFrames - 1)
            {
                // RunSetupAsync polls this flag before it opens the main window. It is set first
                // because StopAnimate may end the animation thread this handler runs on.
                splashFinished = true;
                ImageAnimator.StopAnimate(gifImage, OnFrameChanged);
            }
        }

        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            base.OnFormClosing(e);
            // Animation stops before the image is disposed so the animator no longer touches it.
            ImageAnimator.StopAnimate(gifImage, OnFrameChanged);
            gifImage.Dispose();
        }

        private void Splash_Load(object sender, EventArgs e)
        {
            var eula = new Eula();
            if (!eula.EulaUpToDate)
            {
                Visible = false;
                if (eula.ShowDialog() != System.Windows.Forms.DialogResult.OK)
                {
                    // Close is posted so it runs after Load has returned. The return skips all
                    // setup when the licence is declined.
                    this.BeginInvoke(new Action(delegate
                    {
                        Close();
                    }));
                    return;
                }
                Visible = true;
            }

            // With a 1920x1040 working area and the 969x533 form, x = 475 and y = 253.
            Rectangle resolution = Screen.PrimaryScreen.WorkingArea;
            int x = (resolution.Width - Width) / 2;
            int y = (resolution.Height - Height) / 2;
            this.Location = new Point(x, y);

            // Not awaited: Load returns at the first await, so the splash paints while setup runs.
            RunSetupAsync();
        }

        /// <summary>
        /// Runs the four start-up tasks concurrently, advances the bar as each finishes, waits for
        /// the animation, then opens the main window. ConfigureAwait(true) keeps every continuation
        /// on the UI thread.
        /// </summary>
        private async void RunSetupAsync()
        {
            var lastComplete = DateTime.Now;

            // Create a list of tasks to run
            updates = CheckUpdatesAsync();
            settings = LoadSettingsAsync();
            database = LoadDatabasesAsync();
            registry = Task.Run(UpdateRegistry);
            var tasks = new System.Collections.Generic.List<Task> {
                updates,
                database,
                settings,
                registry
            };

            // Wait for tasks to complete and update progress bar accordingly
            int startCount = tasks.Count;
            // Each pass removes one completed task only. When two finish together, the next
            // WhenAny returns at once, so the bar always moves in quarters: 0.25, 0.5, 0.75, 1.0.
            while (tasks.Count > 0)
            {
                await Task.WhenAny(tasks).ConfigureAwait(true);
                // A pause is added only when less than 500 ms have passed since the previous step.
                var delayMs = (int)(500 - (DateTime.Now - lastComplete).TotalMilliseconds);
                if (delayMs > 0)
                {
                    await Task.Delay(100).ConfigureAwait(true);
                }
                lastComplete = DateTime.Now;
                for (int i = 0; i < tasks.Count; i++)
                {
                    if (tasks[i].IsCompleted)
                    {
                        tasks.RemoveAt(i);
                        SetProgress(((double)(startCount - tasks.Count)) / startCount);
                        break;
                    }
                }
            }
            SetProgress(1.0);

            // Wait for splash to finish playback
            while (!splashFinished)
            {
                await Task.Delay(200).ConfigureAwait(true);
            }

            // Show main window and close splash
            Hide();
            var main = new RalnelixMain();
            // The splash is only hidden, so it is closed when the main window closes.
            main.FormClosed += (sender, e) => Close();
            main.Show();
        }

        /// <summary>
        /// Sets the progress bar position
        /// </summary>
        /// <param name="progress">Progress bar position, 0.0 - 1.0</param>
        private void SetProgress(double progress)
        {
            // Move to GUI thread
            if (this.InvokeRequired)
            {
                // Re-enters on the UI thread when called from a worker thread.
                IAsyncResult result = null;
                result = this.BeginInvoke(new Action(delegate
                {
                    SetProgress(progress);
                    this.EndInvoke(result);
                }));
                return;
            }
        }

        private async Task CheckUpdatesAsync()
        {
            // Any of the four updater outcomes ends the check. If none is raised, this task does
            // not complete. LongRunning gives the blocking wait its own thread instead of a pool
            // thread.
            var evtUpdateCheck = new AutoResetEvent(false);
            // Check for update available
            autoUpdater.UpToDate += (sender, e) => { evtUpdateCheck.Set(); };
            autoUpdater.ReadyToBeInstalled += (sender, e) => { evtUpdateCheck.Set(); };
            autoUpdater.CheckingFailed += (sender, e) => { evtUpdateCheck.Set(); };
            autoUpdater.DownloadingOrExtractingFailed += (sender, e) => { evtUpdateCheck.Set(); };
            autoUpdater.ForceCheckForUpdate(false);
            await Task.Factory.StartNew<bool>(evtUpdateCheck.WaitOne, TaskCreationOptions.LongRunning).ConfigureAwait(false);
        }
        private async Task LoadDatabasesAsync()
        {
            // Await all database loads
            await OilDatabase.InitializeAsync().ConfigureAwait(false);
            // The checks and the save below use the prompt versions of the global settings, so
            // they wait for the settings to load; saved before, the defaults would overwrite them.
            await settings.ConfigureAwait(false);

            // Both checks start before either is awaited, so they run concurrently.
            var checkGen1 = CheckDatabaseAsync(OilDatabase.DatabaseGen1InstallPath, OilDatabase.UserDatabaseGen1).ConfigureAwait(false);
            var checkGen2 = CheckDatabaseAsync(OilDatabase.DatabaseGen2InstallPath, OilDatabase.UserDatabaseGen2).ConfigureAwait(false);
            await checkGen1;
            await checkGen2;
            // Settings are saved only when a user database is newer than the recorded prompt
            // version, so at most once per new version.
            if (App.GlobalSettings.DbPromptGen1 < OilDatabase.UserDatabaseGen1.Version
                || App.GlobalSettings.DbPromptGen2 < OilDatabase.UserDatabaseGen2.Version)
            {
                App.GlobalSettings.DbPromptGen1 = OilDatabase.UserDatabaseGen1.Version;
                App.GlobalSettings.DbPromptGen2 = OilDatabase.UserDatabaseGen2.Version;
                await App.GlobalSettings.SaveAsync(App.GlobalSettingsSaveFile).ConfigureAwait(false);
            }
            DefaultLogger.Log($"Database Version = {OilDatabase.UserDatabaseGen1.Version}, {OilDatabase.UserDatabaseGen2.Version}", $"{GetType()}");
        }
        private async Task CheckDatabaseAsync(string builtinDbPath, OilDatabase userDb)
        {
            var builtinDb = await OilDatabase.LoadAsync(builtinDbPath).ConfigureAwait(false);
            bool newVersion = builtinDb.Version > userDb.Version;
            // A user database below major version 4 is replaced without asking. A compatible one
            // prompts only when the built-in version exceeds the prompt version of its generation.
            // For example, user 4.1, built-in 4.2 and DbPromptGen1 already 4.2 gives no prompt and
            // no update.
            bool incompatibleDb = newVersion && userDb.Version.Major < 4; // Gen1 db version < 4 is incompatible
            var promptVersion = userDb == OilDatabase.UserDatabaseGen2 ? App.GlobalSettings.DbPromptGen2 : App.GlobalSettings.DbPromptGen1;
            bool updateDb = newVersion && !incompatibleDb && builtinDb.Version > promptVersion;
            // This may run on a pool thread after ConfigureAwait(false), so the box is shown
            // through Invoke, which blocks until the user answers.
            if (incompatibleDb || (updateDb && (bool)Invoke((Func<bool>)(() => MessageBox.Show(
                    this,
                    string.Format(Properties.Resources.StrDlgDatabaseUpdatePrompt, userDb.Version, builtinDb.Version),
                    Properties.Resources.StrDlgDatabaseUpdateTitle,
                    MessageBoxButtons.YesNo,
                    MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.Yes))))
            {
                // Success or Cancel leaves the loop. Retry tries the update again.
                while (true)
                {
                    try
                    {
                        await OilDatabase.UpdateUserDatabaseAsync(builtinDbPath).ConfigureAwait(false);
                    }
                    catch (Exception ex)
                    {
                        if (!(bool)Invoke((Func<bool>)(() => MessageBox.Show(
                            this,
                            string.Format(Properties.Resources.StrFmtDlgDatabaseUpdateFail, ex.Message),
                            Properties.Resources.StrErrorOccured,
                            MessageBoxButtons.RetryCancel,
                            MessageBoxIcon.Hand) == System.Windows.Forms.DialogResult.Retry)))
                        {
                            break;
                        }
                        continue;
                    }
                    break;
                }
            }
        }

        private async Task LoadSettingsAsync()
        {
            // Load settings, or at least check if the file exists (create it if not)
            try
            {
                await App.GlobalSettings.LoadAsync(App.GlobalSettingsSaveFile);
            }
            catch (Exception)
            {
                try
                {
                    await App.GlobalSettings.SaveAsync(App.GlobalSettingsSaveFile);
                }
                catch (Exception) { }
            }
            // Update unit globals from settings
            Temperature.GlobalUnit = Temperature.AvailableUnits.FirstOrDefault(u => u.Word == App.GlobalSettings.TemperatureUnit);
            OilCondition.GlobalUnit = OilCondition.AvailableUnits.FirstOrDefault(u => u.Word == App.GlobalSettings.ConditionUnit);
            try
            {
                await App.AppSettings.LoadAsync(App.AppSettingsSaveFile);
            }
            catch (Exception)
            {
                try
                {
                    await App.AppSettings.SaveAsync(App.AppSettingsSaveFile);
                }
                catch (Exception) { }
            }
        }

        private async Task UpdateRegistry()
        {
            await Task.Run(() =>
            {
                try
                {
                    // Sets the open command of the .oils association under HKCU. A missing value
                    // is written as "exe" "%1". An unquoted one with ".exe " gets the exe and each
                    // space-separated argument quoted, e.g. C:\App\ralnelix.exe %1 becomes
                    // "C:\App\ralnelix.exe" "%1". Any exception leaves the value as it was.
                    var location = Assembly.GetExecutingAssembly().Location;
                    using var root = Registry.CurrentUser.OpenSubKey(@"Software\Classes\" + Branding.StrCompanyRegistry + "_RALNELIX.oils" + @"\shell\open\command", true);
                    // DoNotExpandEnvironmentNames keeps %VAR% text literal, so a rewrite does not
                    // bake in expanded paths.
                    string registryVal = (string)root.GetValue(string.Empty, null, RegistryValueOptions.DoNotExpandEnvironmentNames);

                    if (registryVal == null)
                    {
                        root.SetValue(string.Empty, '"' + location + "\" \"%1\"");
                        return;
                    }
                    // Fix registry entry if wrong
                    if (!registryVal.StartsWith("\""))
                    {
                        int exeEnd = registryVal.IndexOf(".exe ");
                        if (exeEnd >= 0)
                        {
                            location = registryVal.Substring(0, exeEnd + 4);
                            registryVal = registryVal.Remove(0, location.Length + 1);
                            var args = registryVal.Split(' ');
                            registryVal = '"' + location + '"';
                            foreach (var arg in args)
                            {
                                var tmp = arg;
                                if (!arg.StartsWith("\"")) { tmp = '"' + tmp; }
                                if (!arg.EndsWith("\"")) { tmp = tmp + '"'; }
                                registryVal += " " + tmp;
                            }
                            root.SetValue(string.Empty, registryVal);
                        }
                    }
                }
                catch (Exception) { }
            });
        }
    }
}
