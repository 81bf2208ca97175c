using System.Drawing;
using System.Threading.Tasks;

namespace Ralnelix.Settings
{
    /// <summary>
    /// Settings of this installation's main window. Saved as JSON.
    /// </summary>
    public class AppSettings
    {
        /// <summary>
        /// The main window's place and size. A first start opens it where the system places it (a
        /// negative place is not restored), at its designer client size 1185x762 with the frame.
        /// </summary>
        public Rectangle ScreenLocation { get; set; } = new Rectangle(-1, -1, 1201, 801);

        /// <summary>
        /// Opens the settings dialog once, the first time the home page is shown.
        /// </summary>
        public bool PromptSettings { get; set; } = true;

        public Task SaveAsync(string file) => SettingsFile.SaveAsync(this, file);

        public Task LoadAsync(string file) => SettingsFile.LoadAsync(this, file);
    }
}
