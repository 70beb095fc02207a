/*
 * Wraps one styled button whose click is routed by the string in the inner button's Tag: most
 * values raise the matching public event, and "SaveProfile" opens an EditProfilePopUp in a
 * MaterialDesign dialog. Neither the Tag nor the text is set in the XAML; UninstallProtection, for
 * one, sets text and colours through the named parts.
 */
using MaterialDesignThemes.Wpf;
using System.Windows;
using System.Windows.Controls;

namespace JEU_CONTROLS
{
    /// <summary>
    /// Interaction logic for CustomButton.xaml
    /// </summary>
    public partial class CustomButton : UserControl
    {
        public CustomButton()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Each event fires only when subscribed and only for its Tag value, e.g. Tag
        /// "LoginInGoogle" raises Google_LoginButtonPressed.
        /// </summary>
        public event RoutedEventHandler LoginButtonPressed;
        public event RoutedEventHandler RegisterButtonPressed;
        public event RoutedEventHandler LiveChatButtonPressed;
        public event RoutedEventHandler ContinueButtonPressed;
        public event RoutedEventHandler AgreeButtonPressed;
        public event RoutedEventHandler Google_LoginButtonPressed;
        public event RoutedEventHandler Facebook_LoginButtonPressed;

        private void custombutton_Click(object sender, RoutedEventArgs e)
        {


            // Subscribers receive the inner Button as sender, not this control. A null or unknown
            // Tag matches no case and the click does nothing.
            string controlName = (sender as Button).Tag as string;

            switch (controlName)
            {
                case "Continue":
                    if (ContinueButtonPressed != null)
                        ContinueButtonPressed(sender, e);
                    break;
                case "Agree":
                    if (AgreeButtonPressed != null)
                        AgreeButtonPressed(sender, e);
                    break;
                case "Login":
                    if (LoginButtonPressed != null)
                        LoginButtonPressed(sender, e);
                    break;
                case "Register":
                    if (RegisterButtonPressed != null)
                        RegisterButtonPressed(sender, e);
                    break;
                case "LiveChat":
                    if (LiveChatButtonPressed != null)
                        LiveChatButtonPressed(sender, e);
                    break;
                case "SaveProfile":
                    // Show is not awaited, so the handler returns while the dialog is still open;
                    // no dialog identifier is passed.
                    DialogHost.Show(new EditProfilePopUp(), ClosingEventHandler);
                    break;
                case "LoginInGoogle":
                    if (Google_LoginButtonPressed != null)
                        Google_LoginButtonPressed(sender, e);
                    break;
                case "LoginInFacebook":
                    if (Facebook_LoginButtonPressed != null)
                        Facebook_LoginButtonPressed(sender, e);
                    break;
            }


 


        }

        private void ClosingEventHandler(object sender, DialogClosingEventArgs eventArgs)
        {

        }
    }
}
