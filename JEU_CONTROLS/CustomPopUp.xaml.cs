/*
 * Asks for the six-digit PIN that protection will use. MainControl opens it in a modal window and
 * attaches the set and close buttons; both close methods here shut that window.
 */
using System;
using System.Text.RegularExpressions;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;

namespace JEU_CONTROLS
{
    /// <summary>
    /// Interaction logic for CustomPopUp.xaml
    /// </summary>
    public partial class CustomPopUp : UserControl
    {
        private static readonly Regex _regex = new Regex("[^0-9]+");

        public CustomPopUp()
        {
            InitializeComponent();
            btnSetPin.custombutton.Background = new SolidColorBrush(Color.FromArgb(255, 10, 35, 137));
            btnSetPin.custombutton.Foreground = new SolidColorBrush(Colors.White);
            txtPin.passbox.MaxLength = 6;
            txtPin.titleText.MaxLength = 6;
            txtSetPin.Text = Constants.GetNameByLanguage("SetupPinProtection");
            txtPinDesc.Text = Constants.GetNameByLanguage("Enter6DigitPin");
            btnSetPin.btntext.Text = Constants.GetNameByLanguage("Next");
        }

        private void NumberValidationTextBox(object sender, TextCompositionEventArgs e)
        {
            e.Handled = _regex.IsMatch(e.Text);
        }

        public void btnSetPinClose_Click(object sender, RoutedEventArgs e)
        {
            CloseSetUpPinDialog(sender, e);
        }

        public void CloseSetUpPinDialog(object sender, RoutedEventArgs e)
        {
            try
            {
                if (IsLoaded || IsVisible)
                {
                    Window.GetWindow(this).Close();
                }
            }
            catch (Exception ex)
            {
                Constants.WriteLog(Constants.Logfilename, "CustomPopUp CloseSetUpPinDialog : " + ex.Message);
            }
        }
    }
}
