/*
 * Checks a six-digit PIN against the web service and keeps a count of failed tries in saved
 * settings. CheckPin contacts the server only when the entered text is non-empty and validPin is
 * true; it sends the user id, the PIN and the current attempt count. A match resets the counter
 * and records PinMatch, while a mismatch increments the counter and saves it. Once the count is
 * above 3, the popup refuses further checks and closes its window. A server reply, whether a match
 * or not, hides the host window rather than closing it.
 */
using Newtonsoft.Json;
using WELMEZA;
using static WELMEZA.API;
using System;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace JEU_CONTROLS
{
    /// <summary>
    /// Interaction logic for ConfirmAndRetrievePopUp.xaml
    /// </summary>
    public partial class ConfirmAndRetrievePopUp : UserControl
    {
        /// <summary>
        /// Matches any run of characters other than digits, '.' and '-'; input containing such
        /// characters is rejected.
        /// </summary>
        private static readonly Regex _regex = new Regex("[^0-9.-]+"); //regex that matches disallowed text
        public event RoutedEventHandler OpenAndCheckOTP;

        public ConfirmAndRetrievePopUp()
        {
            InitializeComponent();

            btnCheckPin.btntext.Text = "Check Pin";
            btnCheckPin.custombutton.Background = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Color.FromArgb(255, 10, 35, 137));
            btnCheckPin.custombutton.Foreground = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Colors.White);
            btnCheckPin.custombutton.FontSize = 18;

            btnCheckPin.Tag = "SetPin";

            btnPanelClose.Tag = "PanelClose";

            txtCheckPin.BorderBrush = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Colors.Black);
            txtCheckPin.Foreground = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Colors.Gray);
            txtCheckPin.borderPassword.BorderThickness = new Thickness(1.0);
            txtCheckPin.borderPassword.CornerRadius = new CornerRadius(10.0);
            txtCheckPin.borderPassword.BorderBrush = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Colors.Gray);
            txtCheckPin.passbox.Foreground = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Colors.Gray);
            txtCheckPin.titleText.Foreground = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Colors.Gray);
            txtCheckPin.gridPassword.Margin = new Thickness(20.0, 10.0, 20.0, 10.0);
            // Both the visible text and the password box of the PIN control are capped at six
            // characters.
            txtCheckPin.titleText.MaxLength = 6;
            txtCheckPin.passbox.MaxLength = 6;

            txtRetrievePin.Text = Constants.GetNameByLanguage("Verify6DigitPin");

            txtRetrieve.Text = Constants.GetNameByLanguage("RetrivePin");
            btnCheckPin.btntext.Text = Constants.GetNameByLanguage("CheckPin");
        }
        private void btnSetPinClose_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Window.GetWindow returns null when the control is not inside a window, and the
                // catch absorbs the resulting exception.
                if (this.IsLoaded || this.IsVisible)
                {
                    Window.GetWindow(this).Close();
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Must be set to true by the owner before CheckPin will contact the server.
        /// </summary>
        public bool validPin { get; set; }
        private void NumberValidationTextBox(object sender, TextCompositionEventArgs e)
        {
            // Marking the input as handled stops it reaching the box, so only digits, '.' and '-'
            // can be typed.
            e.Handled = _regex.IsMatch(e.Text);
        }

        public async Task CheckPin()
        {
            // With the saved count above 3, for example 4, no request is sent and the window
            // closes.
            if (Properties.Settings.Default.attempt > 3)
            {
                MessageBox.Show("You have been blocked", "Warning", MessageBoxButton.OK);
                Window.GetWindow(this).Close();
            }
            else if (!string.IsNullOrEmpty(txtCheckPin.Text) && validPin == true)
            {
                string pin = txtCheckPin.Text;
                Transaction response = await API.CheckPinCall(API.userData.id.ToString(), pin, Properties.Settings.Default.attempt);
                // A null response changes nothing and leaves the window open.
                if (response != null)
                {
                    if (response.status == true)
                    {
                        JsonConvert.DeserializeObject<Retrieve_Pin>(JsonConvert.SerializeObject(response.data));
                        Constants.IsPinMatch = true;
                        Properties.Settings.Default.PinMatch = true;
                        // A successful check sets the saved count back to 0 and persists it, so
                        // earlier failures no longer count.
                        Properties.Settings.Default.attempt = 0;
                        Properties.Settings.Default.Save();
                        Window.GetWindow(this).Hide();
                    }
                    else
                    {
                        MessageBox.Show("You have been blocked from WELMEZA", "Block User", MessageBoxButton.OK, MessageBoxImage.Exclamation);
                        // The count is saved immediately, so it persists in the saved settings. A
                        // failure at count 3 raises it to 4 and shows the message a second time,
                        // and the next call goes straight to the blocked branch.
                        Properties.Settings.Default.attempt = Properties.Settings.Default.attempt + 1;
                        Properties.Settings.Default.PinMatch = false;
                        Properties.Settings.Default.Save();
                        if (Properties.Settings.Default.attempt > 3)
                        {
                            MessageBox.Show("You have been blocked from WELMEZA", "Block User", MessageBoxButton.OK, MessageBoxImage.Exclamation);
                        }
                        Window.GetWindow(this).Hide();
                    }
                }
            }
        }
    }
}
