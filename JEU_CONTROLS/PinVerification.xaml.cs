/*
 * Provides a six-digit PIN entry control whose verify button checks the entered length, sends the
 * PIN with a stored attempt count to API.CheckPinCall, and records the result in application
 * settings. The attempt count lives in Properties.Settings, so it persists between runs. A success
 * resets it to 0 and sets Constants.IsPinVerified and PinMatch. Each rejection raises it by one.
 * Once it exceeds 3, the next check shows a block message and closes the window before any server
 * call. The MouseDown handler wired in the constructor and the Click handler each start CheckPin
 * without awaiting it.
 */
using System;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Media;

using WELMEZA;

namespace JEU_CONTROLS
{
    public partial class PinVerification : System.Windows.Controls.UserControl
    {

        public PinVerification()
        {
            this.InitializeComponent();
            btnPinVerification.btntext.Text = "Verify";
            btnPinVerification.custombutton.Background = new SolidColorBrush(System.Windows.Media.Color.FromArgb(255, 10, 35, 137));
            btnPinVerification.custombutton.Foreground = new SolidColorBrush(Colors.White);
            btnPinVerification.custombutton.FontSize = 18;
            btnPinVerification.Tag = "SetPin";
            btnPanelClose.Tag = "PanelClose";
            txtCheckPinValue.BorderBrush = new SolidColorBrush(Colors.Black);
            txtCheckPinValue.Foreground = new SolidColorBrush(Colors.Gray);
            txtCheckPinValue.borderPassword.BorderThickness = new System.Windows.Thickness(1);
            txtCheckPinValue.borderPassword.CornerRadius = new CornerRadius(10);
            txtCheckPinValue.borderPassword.BorderBrush = new SolidColorBrush(Colors.Gray);
            txtCheckPinValue.passbox.Foreground = new SolidColorBrush(Colors.Gray);
            txtCheckPinValue.titleText.Foreground = new SolidColorBrush(Colors.Gray);
            txtCheckPinValue.gridPassword.Margin = new Thickness(20, 10, 20, 10);
            // Both the visible text and the password box stop at six characters, the exact length
            // CheckPin requires.
            txtCheckPinValue.titleText.MaxLength = 6;
            txtCheckPinValue.passbox.MaxLength = 6;
            btnPinVerification.MouseDown += new MouseButtonEventHandler(btnPinVerification_MouseDown);

            // These language-specific texts from Constants replace the fixed "Verify" text set
            // earlier.
            txtVerifaicationPin.Text = Constants.GetNameByLanguage("PinVerify");
            btnPinVerification.btntext.Text = Constants.GetNameByLanguage("Verify");
        }
        private void btnSetPinClose_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            try
            {
                // Window.GetWindow needs the control to be hosted in a window, so closing is
                // attempted only once it is loaded or visible.
                if (this.IsLoaded || this.IsVisible)
                {
                    System.Windows.Window.GetWindow(this).Close();
                }
            }
            catch (Exception)
            {
                throw;
            }
        }
        /// <summary>
        /// Set by CheckPin to whether the entered text is exactly six characters long; it is public
        /// so the host can read the last result.
        /// </summary>
        public bool validPin { get; set; }
        private void NumberValidationTextBox(object sender, TextCompositionEventArgs e)
        {
            try
            {
                // Setting Handled blocks the keystroke when the typed text contains any character
                // other than a digit, '.' or '-'; for example "7" is let through and "a" is
                // blocked.
                e.Handled = _regex.IsMatch(e.Text);
            }
            catch (Exception)
            { }
        }
        private static readonly System.Text.RegularExpressions.Regex _regex = new System.Text.RegularExpressions.Regex("[^0-9.-]+");

        /// <summary>
        /// Runs the whole check: length test, block test, server call, then settings update and
        /// hiding the window; every exception is logged rather than rethrown.
        /// </summary>
        public async Task CheckPin()
        {

            try
            {
                // Only the length is tested here; "12345" sets validPin to false and shows the
                // message, but execution continues to the block test below.
                if (txtCheckPinValue.titleText.Text.Length == 6)
                {
                    validPin = true;
                }
                else
                {
                    validPin = false;
                    System.Windows.MessageBox.Show("Please enter 6 digit pin", "Oops", System.Windows.MessageBoxButton.OK, System.Windows.MessageBoxImage.Exclamation);
                }
                // The block test runs even after a length failure; with attempt at 3 the PIN still
                // goes to the server, while at 4 or more the window closes at once.
                if (JEU_CONTROLS.Properties.Settings.Default.attempt > 3)
                {
                    System.Windows.MessageBox.Show("You have been blocked", "Warning", System.Windows.MessageBoxButton.OK);
                    Window.GetWindow(this).Close();
                    return;
                }
                if (!string.IsNullOrEmpty(txtCheckPinValue.titleText.Text) && validPin)
                {
                    string pin = txtCheckPinValue.titleText.Text;
                   // The user id comes from API.userData, and the current attempt count is sent
                   // along with the PIN.
                   API.Transaction response = await API.CheckPinCall(API.userData.pin_protection.user_id.ToString(), pin,JEU_CONTROLS.Properties.Settings.Default.attempt);

                    // A null response changes nothing: no message, no settings update, and the
                    // window stays open.
                    if (response != null)
                    {
                        if (response.status == true)
                        {
                            Newtonsoft.Json.JsonConvert.DeserializeObject<API.Retrieve_Pin>(Newtonsoft.Json.JsonConvert.SerializeObject(response.data));

                            Constants.IsPinVerified = true;

                            // Saving right away lets the match flag and the reset counter survive
                            // a restart.
                            JEU_CONTROLS.Properties.Settings.Default.PinMatch = true;
                            JEU_CONTROLS.Properties.Settings.Default.attempt = 0;
                            JEU_CONTROLS.Properties.Settings.Default.Save();
                            
                            // The window is hidden rather than closed after a success.
                            Window.GetWindow(this).Hide();
                        }
                        else
                        {
                            System.Windows.MessageBox.Show("Please enter a valid pin", "Oops", System.Windows.MessageBoxButton.OK, System.Windows.MessageBoxImage.Exclamation);
                            // The counter is raised and saved before the block test, so the
                            // failure that takes it from 3 to 4 shows the block message now, and
                            // the next CheckPin closes the window.
                            JEU_CONTROLS.Properties.Settings.Default.attempt += 1;
                            JEU_CONTROLS.Properties.Settings.Default.PinMatch = false;
                            JEU_CONTROLS.Properties.Settings.Default.Save();
                            if (JEU_CONTROLS.Properties.Settings.Default.attempt > 3)
                            {
                                System.Windows.MessageBox.Show("You have been blocked from WELMEZA", "Block User", System.Windows.MessageBoxButton.OK, System.Windows.MessageBoxImage.Exclamation);
                            }
                            Window.GetWindow(this).Hide();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Errors from the API call land here too, so validPin and the settings keep
                // whatever values they had when the exception occurred.
                Constants.WriteLog(Constants.Logfilename, "PinVerification CheckPin : " + ex.Message);
            }
        }
        private void btnPinVerification_MouseDown(object sender, MouseButtonEventArgs e)
        {
            // The returned task is not awaited; exceptions inside are caught by CheckPin itself.
            CheckPin();
        }
        private void btnPinVerification_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            CheckPin();
            
        }
    }
}
