/*
 * Collects an email address in a small dialog and asks the server to send a password-reset mail
 * for it. The constructor styles the embedded email box and submit button and fills their texts,
 * and the submit handler validates the input, awaits API.ForgotPassword, reports success and then
 * hides the hosting window. The hosting window is created by the login control, which also wires
 * the close button to CloseForgotDialog, so this control is reused across several openings.
 */
using WELMEZA;
using System;
using System.Windows;
using System.Windows.Controls;

namespace JEU_CONTROLS
{
    /// <summary>
    /// Interaction logic for ForgotPasswordControl.xaml
    /// </summary>
    public partial class ForgotPasswordControl : UserControl
    {
        public ForgotPasswordControl()
        {
            InitializeComponent();
            txtREmail.title.Text = "Enter Email";
            btnSubmit.custombutton.Background = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Color.FromArgb(255, 10, 35, 137));
            btnSubmit.custombutton.Foreground = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Colors.White);
            btnSubmit.btntext.Text = "Send";
            txtREmail.title.Foreground = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Colors.Black);
            txtREmail.email.Foreground = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Colors.Black);
            txtREmail.BorderBrush = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Colors.Gray);
            txtREmail.BorderThickness = new System.Windows.Thickness(1);
            // The button text set to "Send" a few lines above is overwritten here with the
            // localized value, so only this assignment shows on screen.
            btnSubmit.btntext.Text = Constants.GetNameByLanguage("Send");
            txtForgotPassword.Text = Constants.GetNameByLanguage("ForgotPasswordText");
        }
        
        public void CloseForgotDialog(object sender, RoutedEventArgs e)
        {
            try
            {
                // The window is hidden rather than closed, so the same window and its content stay
                // alive and can be detached by the login control the next time the dialog opens;
                // any failure, such as the control having no hosting window, is ignored.
                Window.GetWindow(this).Hide();
            }
            catch (Exception ex)
            {

            }
        }
        private async void btnSubmit_PreviewMouseLeftButtonDown(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            try
            {
                // Both checks must pass: the text box must be non-empty and the shared
                // Constants.CorretEmail flag must be true, so a filled-in but invalid address
                // still shows the error below.
                if (!string.IsNullOrEmpty(txtREmail.email.Text) && Constants.CorretEmail == true)
                {
                    API.Transaction transaction = await API.ForgotPassword(txtREmail.email.Text);
                    if (transaction != null)
                    {
                        if (transaction.status == true)
                        {
                            MessageBox.Show("Mail has been sent to your mail id.");
                        }

                    }
                    // The field is cleared and the dialog hidden whether the request succeeded,
                    // failed or returned null; the confirmation box appears only when status is
                    // true.
                    txtREmail.email.Text = "";
                    Window.GetWindow(this).Hide();
                }
                else
                {
                    MessageBox.Show("Please enter valid email address");
                }
            }
            catch (Exception ex)
            {
                // Exceptions from the request or from hiding the window are written to the log and
                // not shown to the user.
                Constants.WriteLog(Constants.Logfilename, ex.Message.ToString());
            }
        }
    }
}
