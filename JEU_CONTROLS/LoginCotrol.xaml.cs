/*
 * Signs the user in, either by email and password through API.LoginCall or by handing Google and
 * Facebook logins to the host through events. A successful email login replaces the shared
 * API.userData with the returned data and raises LoginPassed, while social logins only set
 * API.authType and raise their events. The control also owns one ForgotPasswordControl instance that it reuses, placing it in a
 * new modal window each time the forgot-password link is clicked.
 */
using WELMEZA;
using System;
using System.Net.NetworkInformation;
using System.Windows;
using System.Windows.Controls;
using Newtonsoft.Json;

namespace JEU_CONTROLS
{
    /// <summary>
    /// Interaction logic for LoginCotrol.xaml
    /// </summary>
    public partial class LoginCotrol : UserControl
    {
        public event RoutedEventHandler PostGoogleLoginEvent;
        public event RoutedEventHandler ForgotPassword_Click;
        public event RoutedEventHandler PostFacebookLoginEvent;
        public event RoutedEventHandler JoinUsLinkClicked;
        public event RoutedEventHandler LoginPassed;
        /// <summary>
        /// A single dialog instance is created with the control and reused, so text left in it
        /// carries over between openings unless the dialog cleared it.
        /// </summary>
        ForgotPasswordControl forgotPassword = new ForgotPasswordControl();
        System.Windows.Window forgotpass = new System.Windows.Window();

        public LoginCotrol()
        {
            InitializeComponent();
            btnGoogle.img.Source = Constants.ToBitmapImage(JEU_CONTROLS.Properties.Resources.google);
            btnGoogle.btntext.Text = "  Google";
            btnGoogle.btnCustomBorder.BorderBrush = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Color.FromArgb(255, 169, 167, 200));
            btnGoogle.img.Height = 25;
            btnGoogle.img.Width = 25;
            btnGoogle.custombutton.Background = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Colors.Transparent);
            btnGoogle.custombutton.Foreground = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Colors.White);
            btnGoogle.custombutton.Click += LoginByGoogleHandle;
            btnGoogle.custombutton.Tag = "LoginInGoogle";

            btnLiveChat.btntext.Text = "   Live Chat 24/7";
            btnLiveChat.img.Source = Constants.ToBitmapImage(JEU_CONTROLS.Properties.Resources.Vector);
            btnLiveChat.img.Height = 20;
            btnLiveChat.img.Width = 20;
            btnLiveChat.custombutton.Background = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Color.FromArgb(255, 254, 135, 95));
            btnLiveChat.custombutton.Foreground = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Colors.White);
            btnLiveChat.btntext.Tag = "LiveChat";
            btnLiveChat.custombutton.Tag = "LiveChat";

            btnFacebook.img.Source = Constants.ToBitmapImage(JEU_CONTROLS.Properties.Resources.facebook);
            btnFacebook.btntext.Text = "  Facebook";
            btnFacebook.btnCustomBorder.BorderBrush = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Color.FromArgb(255, 169, 167, 200));
            btnFacebook.img.Height = 25;
            btnFacebook.img.Width = 25;
            btnFacebook.custombutton.Background = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Colors.Transparent);
            btnFacebook.custombutton.Foreground = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Colors.White);
            btnFacebook.custombutton.Tag = "LoginInFacebook";
            btnFacebook.custombutton.Click += LoginByFacebookHandle;

            btnLogin.custombutton.Background = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Colors.Transparent);
            btnLogin.btntext.Text = "Login";
            btnLogin.custombutton.Background = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Color.FromArgb(255, 10, 35, 137));
            btnLogin.custombutton.Tag = "Login";
            btnLogin.custombutton.Foreground = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Colors.White);
            btnLogin.btnCustomBorder.Tag = "Login";
            txtEmail.title.Text = "Email";
        }
        private void LoginByFacebookHandle(object sender, RoutedEventArgs e)
        {
            try
            {
                // authType is set to "Login" before the event is raised, so the subscriber sees it
                // while it runs.
                API.authType = "Login";
                if (PostFacebookLoginEvent != null)
                {
                    PostFacebookLoginEvent(sender, e);
                }
            }
            catch (Exception ex)
            {
            }
        }
        public int social_media { get; set; }
        private void LoginByGoogleHandle(object sender, RoutedEventArgs e)
        {
            try
            {
                API.authType = "Login";
                if (PostGoogleLoginEvent != null)
                {
                    PostGoogleLoginEvent(sender, e);
                }
            }
            catch (Exception ex)
            {
            }
        }
        /// <summary>
        /// No try/catch surrounds this handler, so an exception from LoginCall or from
        /// deserializing the reply propagates out of this async void method.
        /// </summary>
        private async void LoginEventCalled(object sender, RoutedEventArgs e)
        {
            // The password is read from PasswordShowHide's titleText, and all three checks must
            // pass: the shared email-validity flag, a non-empty email and a non-empty password.
            if (Constants.CorretEmail == true && !string.IsNullOrEmpty(txtEmail.email.Text) && !string.IsNullOrEmpty(txtPassword.titleText.Text))
            {
                API.Transaction transaction = await API.LoginCall(txtEmail.email.Text, txtPassword.titleText.Text, 0, API.accessToken, Constants.device_name, API.profile_id, Constants.macAddress);
                if (transaction != null)
                {
                    if (transaction.status == true)
                    {
                        // Serializing data and deserializing it again turns whatever object the
                        // reply holds into a typed API.UserData, which then replaces the shared
                        // user data.
                        API.userData = JsonConvert.DeserializeObject<API.UserData>(JsonConvert.SerializeObject(transaction.data));
                        if (LoginPassed != null)
                        {
                            LoginPassed(sender, e);
                        }
                    }
                    else
                    {
                        // A null transaction falls through with no message at all; only a reply
                        // with status false shows the server's text.
                        System.Windows.MessageBox.Show(transaction.msg);
                    }
                }
            }
            else
            {
                System.Windows.MessageBox.Show("Please fill all required values");
            }

        }
        private void JoinUS_Click(object sender, RoutedEventArgs e)
        {
            if (JoinUsLinkClicked != null)
            {
                JoinUsLinkClicked(sender, e);
            }
        }

        private void Forgotpassword_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // A new window is made on every click, while the content placed into it is always
                // the same forgotPassword instance.
                System.Windows.Window forgotpass = new System.Windows.Window
                {
                    Height = 276,
                    Width = 448,
                    Left = 300,
                    Top = 200,
                    ShowInTaskbar = false
                };
                forgotPassword.btnCPanelClose.Click += forgotPassword.CloseForgotDialog;
                forgotpass.WindowStyle = WindowStyle.None;
                // WPF lets an element have only one parent, so the dialog is removed from the
                // window that hosted it before; otherwise assigning it as Content below would
                // throw.
                System.Windows.Window previousWindow = System.Windows.Window.GetWindow(forgotPassword);
                if (previousWindow != null)
                {
                    previousWindow.Content = null;
                }
                forgotpass.Content = forgotPassword;
                // ShowDialog blocks until the dialog hides itself, either after submitting or from
                // its close button.
                forgotpass.ShowDialog();
            }
            catch (Exception ex)
            {
            }
        }

    }
}
