/*
 * The settings tab. Its edit button is attached by MainControl, which opens the profile editor.
 */
using System.Windows.Controls;

namespace JEU_CONTROLS
{
    /// <summary>
    /// Interaction logic for CustomTabControl.xaml
    /// </summary>
    public partial class CustomTabControl : UserControl
    {
        public CustomTabControl()
        {
            InitializeComponent();
            tabProfile.Header = Constants.GetNameByLanguage("Profile");
            btnEdit.Content = Constants.GetNameByLanguage("EditProfile");
        }
    }
}
