using System.Windows.Forms;

namespace Ralnelix
{
    /// <summary>
    /// The radio button used on the application's pages. It stays a <see cref="RadioButton"/> so that
    /// buttons sharing a container are mutually exclusive and can be found with OfType&lt;RadioButton&gt;().
    /// </summary>
    public class StyledRadioButton : RadioButton
    {
        public StyledRadioButton()
        {
            FlatStyle = FlatStyle.Flat;
        }
    }
}
