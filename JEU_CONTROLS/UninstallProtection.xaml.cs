/*
 * Styles and localises a panel with explanatory text, a PIN field capped at six characters and an
 * uninstall button, all set up in the constructor once InitializeComponent has built the named
 * parts. Closing hides the host window instead of closing it.
 */
using System.Text.RegularExpressions;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;

namespace JEU_CONTROLS
{
    /// <summary>
    /// Interaction logic for UninstallProtection.xaml
    /// </summary>
    public partial class UninstallProtection : UserControl
    {
        public UninstallProtection()
        {
            InitializeComponent();
            btnUninstall.btntext.Text = "Uninstall App";
            btnUninstall.btntext.Text = Constants.GetNameByLanguage("UninstallBtn");

            // Opaque custom background and white text for the inner button of CustomButton.
            btnUninstall.custombutton.Background = new SolidColorBrush(Color.FromArgb(255, 10, 35, 137));
            btnUninstall.custombutton.Foreground = new SolidColorBrush(Colors.White);
            txtUnistallText.Text = Constants.GetNameByLanguage("UninstallText");
            txtUninstallPin.BorderBrush = new SolidColorBrush(Colors.Black);
            txtUninstallPin.Foreground = new SolidColorBrush(Colors.Gray);

            txtUninstallPin.borderPassword.BorderThickness = new Thickness(1);
            txtUninstallPin.borderPassword.CornerRadius = new CornerRadius(10);
            txtUninstallPin.borderPassword.BorderBrush = new SolidColorBrush(Colors.Gray);
            txtUninstallPin.passbox.Foreground = new SolidColorBrush(Colors.Gray);
            txtUninstallPin.titleText.Foreground = new SolidColorBrush(Colors.Gray);
            txtUninstallPin.gridPassword.Margin = new Thickness(20, 10, 20, 10);
          
            // Both PasswordShowHide fields get the cap, so it holds in either one.
            txtUninstallPin.passbox.MaxLength = 6;
            txtUninstallPin.titleText.MaxLength = 6;
        }

        public event RoutedEventHandler UninstallEventClicked;

        /// <summary>
        /// Matches any character other than a digit, '.' or '-'; Handled then drops that input, so
        /// "7" passes and "a" is blocked.
        /// </summary>
        private static readonly Regex _regex = new Regex("[^0-9.-]+");
        private void NumberValidationTextBox(object sender, TextCompositionEventArgs e)
        {
            e.Handled = _regex.IsMatch(e.Text);
        }

       

        public void CloseUninstallDialog(object sender, RoutedEventArgs e)
        {
            // IsPinRequired always ends equal to isPinProtected before the window hides; this
            // needs the control to sit inside a Window.
            if (Constants.isPinProtected)
            {
                Constants.IsPinRequired = true;
            }
            else
            {
                Constants.IsPinRequired = false;
            }
            Window.GetWindow(this).Hide();
        }

        private void btnYesPin_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
        }
    }
}
