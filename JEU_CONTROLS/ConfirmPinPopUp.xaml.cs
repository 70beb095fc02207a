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

            // The PIN entry gets the same gray, rounded style as the other PIN fields.
            txtConfirmPinValue.BorderBrush = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Colors.Black);
            txtConfirmPinValue.Foreground = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Colors.Gray);
            txtConfirmPinValue.borderPassword.BorderThickness = new Thickness(1.0);
            txtConfirmPinValue.borderPassword.CornerRadius = new CornerRadius(10.0);
            txtConfirmPinValue.borderPassword.BorderBrush = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Colors.Gray);
            txtConfirmPinValue.passbox.Foreground = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Colors.Gray);
            txtConfirmPinValue.titleText.Foreground = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Colors.Gray);
            txtConfirmPinValue.gridPassword.Margin = new Thickness(20.0, 10.0, 20.0, 10.0);
            // Limited to six characters and cleared, so each new popup starts with an empty PIN.
            txtConfirmPinValue.passbox.MaxLength = 6;
            txtConfirmPinValue.titleText.MaxLength = 6;
            txtConfirmPinValue.passbox.Password = "";
            txtConfirmPinValue.titleText.Text = "";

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
