using System.Drawing;
using System.Windows.Forms;

namespace Ralnelix.RALNELIX25
{
    /// <summary>
    /// Picture box used as a clickable button that shows one of two images to match its enabled
    /// state.
    /// </summary>
    public class EnableableButton : PictureBox
    {
        public System.Drawing.Image DisabledImage { get; set; }
        public Image EnabledImage { get; set; }

        private bool _imageEnabled { get; set; }

        public EnableableButton()
        {
            this.Cursor = Cursors.Hand;
        }

        /// <summary>
        /// Setting this also sets Enabled and picks the image; the images are read only then, so
        /// assign EnabledImage and DisabledImage first, or set this again after changing them.
        /// </summary>
        public bool ImageEnabled
        {
            get
            {
                return _imageEnabled;
            }
            set
            {
                _imageEnabled = value;
                Enabled = _imageEnabled;
                if (_imageEnabled)
                    Image = EnabledImage;
                else
                    Image = DisabledImage;
            }
        }
    }
}
