/*
 * Shows an "are you sure" prompt with a six-digit PIN field. Both the No button and the close
 * button shut the hosting window, and typed input is filtered down to digits, '.' and '-'.
 */
using System;
using System.Text.RegularExpressions;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace JEU_CONTROLS
{
    /// <summary>
    /// Interaction logic for ConfirmPinPopUp.xaml
    /// </summary>
    public partial class ConfirmPinPopUp : UserControl
    {
        /// <summary>
        /// Matches characters other than digits, '.' and '-'.
        /// </summary>
        private static readonly Regex _regex = new Regex("[^0-9.-]+"); //regex that matches disallowed text

        public ConfirmPinPopUp()
        {
            InitializeComponent();

            btnPanelClose.Tag = "PanelClose";

            btnNo.custombutton.Background = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Colors.White);
            btnNo.custombutton.FontSize = 18;
            btnNo.Tag = "ConfirmPinNoBtn";
            btnNo.custombutton.Click += ConfirmPinNoEventHandler;

            // Despite its name, btnConfirmPin is the PIN entry control; it gets the same gray,
            // rounded style as the other PIN fields.
            btnConfirmPin.BorderBrush = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Colors.Black);
            btnConfirmPin.Foreground = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Colors.Gray);
            btnConfirmPin.borderPassword.BorderThickness = new Thickness(1.0);
            btnConfirmPin.borderPassword.CornerRadius = new CornerRadius(10.0);
            btnConfirmPin.borderPassword.BorderBrush = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Colors.Gray);
            btnConfirmPin.passbox.Foreground = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Colors.Gray);
            btnConfirmPin.titleText.Foreground = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Colors.Gray);
            btnConfirmPin.gridPassword.Margin = new Thickness(20.0, 10.0, 20.0, 10.0);
            // Limited to six characters and cleared, so each new popup starts with an empty PIN.
            btnConfirmPin.passbox.MaxLength = 6;
            btnConfirmPin.titleText.MaxLength = 6;
            btnConfirmPin.passbox.Password = "";
            btnConfirmPin.titleText.Text = "";

            txtConfirmPin.Text = Constants.GetNameByLanguage("Areyousure");

            txtVerify.Text = Constants.GetNameByLanguage("PleaseConfirm");
            btntextYes.Text = Constants.GetNameByLanguage("Yes");
            btnNo.btntext.Text = Constants.GetNameByLanguage("No");
        }
        public void ConfirmPinNoEventHandler(object sender, RoutedEventArgs e)
        {
            try
            {
                // Closes only when the control is loaded or visible; if Window.GetWindow returns
                // null, the resulting exception ends in the empty catch.
                if (this.IsLoaded || this.IsVisible)
                {
                    Window.GetWindow(this).Close();
                }
            }
            catch (Exception ex)
            {
            }
        }
        private void btnConfirmDialogClose(object sender, RoutedEventArgs e)
        {
            try
            {
                // Unlike No, this closes the window without checking whether the control is
                // loaded.
                Window.GetWindow(this).Close();
            }
            catch (Exception)
            {
            }
        }

        private void NumberValidationTextBox(object sender, TextCompositionEventArgs e)
        {
            // Input marked as handled never reaches the field.
            e.Handled = _regex.IsMatch(e.Text);
        }
    }
}
