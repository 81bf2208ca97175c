using System.Drawing;
using System.Threading.Tasks;

namespace Ralnelix.Settings
{
    /// <summary>
    /// Settings of this installation's main window. Saved as JSON.
    /// </summary>
    public class AppSettings
    {
        public Rectangle ScreenLocation { get; set; }

        /// <summary>
        /// Opens the settings dialog once, the first time the home page is shown.
        /// </summary>
        public bool PromptSettings { get; set; } = true;

        public Task SaveAsync(string file) => SettingsFile.SaveAsync(this, file);

        public Task LoadAsync(string file) => SettingsFile.LoadAsync(this, file);
    }
}
