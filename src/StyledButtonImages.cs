using System.Drawing;

using Res = Ralnelix.Properties.Resources;

namespace Ralnelix
{
    /// <summary>
    /// The four state images of a <see cref="StyledButton"/>, handed to it as one set.
    /// </summary>
    public class StyledButtonImages
    {
        public StyledButtonImages(Image mainImage, Image disabledImage, Image mouseDownImage, Image mouseOverImage)
        {
            MainImage = mainImage;
            DisabledImage = disabledImage;
            MouseDownImage = mouseDownImage;
            MouseOverImage = mouseOverImage;
        }

        public Image MainImage { get; }
        public Image DisabledImage { get; }
        public Image MouseDownImage { get; }
        public Image MouseOverImage { get; }

        /// <summary>
        /// The image sets of the application's buttons, each loaded once on first use.
        /// </summary>
        public static class Buttons
        {
            private static StyledButtonImages save, upload, contact, settings;

            public static StyledButtonImages Save => save ??= new StyledButtonImages(Res.Button___Save_ON, Res.Button___Save_OFF, Res.Button___Save_ON1, Res.Button___Save_ON1);

            // No disabled art: a disabled upload button shows the main image.
            public static StyledButtonImages Upload => upload ??= new StyledButtonImages(Res.Uploadingimage, null, Res.Uploadingimage1, Res.Uploadingimage1);

            public static StyledButtonImages Contact => contact ??= new StyledButtonImages(Res.Menu___Support__icon_only_, Branding.Contact_Disabled, Res.Menu___Support__icon_only_2, Res.Menu___Support__icon_only_1);

            public static StyledButtonImages Settings => settings ??= new StyledButtonImages(Res.Menu___Settings__icon_only_, Branding.Settings_Disabled, Res.Menu___Settings__icon_only_1, Res.Menu___Settings__icon_only_1);
        }
    }
}
