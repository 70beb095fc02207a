/*
 * Builds the sign-up form. The constructor styles the Google, Facebook, live chat and register
 * buttons, wires the Google and Facebook clicks and the e-mail text box, and records the device
 * identity before the form is shown. Typing in the e-mail field re-runs a pattern check and stores
 * the result in Constants.CorretEmail. Social sign-up and the login link raise public events so
 * the host decides what follows, while the terms and privacy links open the browser directly.
 */
using JEU_CONTROLS.Properties;
using Microsoft.Win32;
using Microsoft.Win32.TaskScheduler;
using System;
using System.Diagnostics;
using System.Linq;
using System.Net.Http;
using System.Net.NetworkInformation;
using System.Security.Cryptography;
using System.Text.RegularExpressions;
using System.Web;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Threading;

namespace JEU_CONTROLS
{
    /// <summary>
    /// Interaction logic for SignUpControl.xaml
    /// </summary>
    public partial class SignUpControl : UserControl
    {
        /// <summary>
        /// Holds the result of the last CheckEmail call; TitleText_TextChanged copies the same
        /// value into Constants.CorretEmail.
        /// </summary>
        bool isEmail;
        public SignUpControl()
        {
            InitializeComponent();
            btnGoogle.img.Source = Constants.ToBitmapImage(Properties.Resources.google);
            btnGoogle.btntext.Text = "  Google";
            btnGoogle.btnCustomBorder.BorderBrush = new SolidColorBrush(System.Windows.Media.Color.FromArgb(0xff, 0xa9, 0xa7, 0xc8));
            btnGoogle.img.Height = 25;
            btnGoogle.img.Width = 25;
            btnGoogle.custombutton.Background = new SolidColorBrush(Colors.Transparent);
            btnGoogle.custombutton.Foreground = new SolidColorBrush(Colors.White);
            btnGoogle.custombutton.Tag = "SignUpInGoogle";
            btnGoogle.custombutton.Click += SignUpByGoogleHandle;

            btnLiveChat.btntext.Text = "   Live Chat 24/7";
            btnLiveChat.img.Source = Constants.ToBitmapImage(Properties.Resources.Vector);
            btnLiveChat.img.Height = 20;
            btnLiveChat.img.Width = 20;
            btnLiveChat.custombutton.Background = new SolidColorBrush(Color.FromArgb(255, 254, 135, 95));
            btnLiveChat.custombutton.Foreground = new SolidColorBrush(Colors.White);
            btnLiveChat.custombutton.Tag = "LiveChat";

            btnFacebook.img.Source = Constants.ToBitmapImage(Properties.Resources.facebook);
            btnFacebook.btntext.Text = "  Facebook";
            btnFacebook.btnCustomBorder.BorderBrush = new SolidColorBrush(System.Windows.Media.Color.FromArgb(0xff, 0xa9, 0xa7, 0xc8));
            btnFacebook.img.Height = 25;
            btnFacebook.img.Width = 25;
            btnFacebook.custombutton.Background = new SolidColorBrush(Colors.Transparent);
            btnFacebook.custombutton.Foreground = new SolidColorBrush(Colors.White);
            btnFacebook.custombutton.Tag = "SignUpInFacebook";
            btnFacebook.custombutton.Click += SignUpByFacebookHandle;


            btnRegister.custombutton.Background = new SolidColorBrush(Colors.Transparent);
            btnRegister.btntext.Text = "Register";
            btnRegister.custombutton.Background = new SolidColorBrush(System.Windows.Media.Color.FromArgb(255, 10, 35, 137));
            btnRegister.Tag = "Register";
            btnRegister.custombutton.Foreground = new SolidColorBrush(Colors.White);
            btnRegister.custombutton.Tag = "Register";

            txtEmail.title.Text = "Email";
            // Subscribing to the inner text box's TextChanged refreshes the e-mail flag on every
            // keystroke, not only when the field loses focus.
            txtEmail.email.TextChanged += TitleText_TextChanged;


            // The agreement radio button starts unchecked each time the form is constructed.
            IAgreeRBTN.IsChecked = false;

            // Runs inside the constructor, so every new form reads the network interfaces and
            // saves user settings.
            GetDeviceMacAddress();
        }




        public event RoutedEventHandler LoginLinkClicked;
        public event RoutedEventHandler SignUpBorderClicked;
        public event RoutedEventHandler PostGoogleSignUpEvent;
        public event RoutedEventHandler PostFacebookSignUpEvent;
        /// <summary>
        /// Passes the Facebook button click to PostFacebookSignUpEvent, keeping the inner button as
        /// sender.
        /// </summary>
        private void SignUpByFacebookHandle(object sender, RoutedEventArgs e)
        {
            try
            {
                if (PostFacebookSignUpEvent != null)
                {
                    this.PostFacebookSignUpEvent(sender, e);
                }
            }
            catch (Exception ex)
            {
                Constants.WriteLog(Constants.Logfilename, "SignUpControl SignUpByFacebookHandle : " + ex.Message);
            }
        }
        private void SignUpByGoogleHandle(object sender, RoutedEventArgs e)
        {
            try
            {
                // Set before the event is raised, so API.authType already holds "SignUp" when
                // subscribers run.
                WELMEZA.API.authType = "SignUp";
                if (PostGoogleSignUpEvent != null)
                {
                    this.PostGoogleSignUpEvent(sender, e);
                }
            }
            catch (Exception ex)
            {
                Constants.WriteLog(Constants.Logfilename, "SignUpControl SignUpByGoogleHandle : " + ex.Message);
            }
        }

        /// <summary>
        /// Recomputes the flag from the whole text on each change, so deleting characters can turn
        /// a valid address back to false.
        /// </summary>
        private void TitleText_TextChanged(object sender, TextChangedEventArgs e)
        {
            try
            {
                if (CheckEmail(txtEmail.email.Text))
                {
                    Constants.CorretEmail = true;
                }
                else
                {
                    Constants.CorretEmail = false;
                }
            }
            catch
            {

            }
        }
        private bool CheckEmail(string emailstring)
        {
            isEmail = Regex.IsMatch(emailstring, @"\A(?:[a-z0-9!#$%&'*+/=?^_`{|}~-]+(?:\.[a-z0-9!#$%&'*+/=?^_`{|}~-]+)*@(?:[a-z0-9](?:[a-z0-9-]*[a-z0-9])?\.)+[a-z0-9](?:[a-z0-9-]*[a-z0-9])?)\Z", RegexOptions.IgnoreCase);

            return isEmail;
        }

        /// <summary>
        /// Passes the login hyperlink click to LoginLinkClicked with the original sender and
        /// arguments.
        /// </summary>
        private void LoginLink_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                if (LoginLinkClicked != null)
                {
                    this.LoginLinkClicked(sender, e);
                }
            }
            catch (Exception ex)
            {
                Constants.WriteLog(Constants.Logfilename, "SignUpControl LoginLink_Click : " + ex.Message);
            }
        }

        /// <summary>
        /// Takes the physical address of the first interface that is up and not loopback;
        /// PhysicalAddress.ToString gives hex digits with no separators. If no interface qualifies,
        /// FirstOrDefault returns null, and that null is written to settings, to Constants and to
        /// the device field.
        /// </summary>
        public void GetDeviceMacAddress()
        {
            string deviceName = Environment.MachineName;
            string firstMacAddress = NetworkInterface.GetAllNetworkInterfaces().Where(nic => nic.OperationalStatus == OperationalStatus.Up && nic.NetworkInterfaceType != NetworkInterfaceType.Loopback).Select(nic => nic.GetPhysicalAddress().ToString()).FirstOrDefault();
            Settings.Default.MacAddress = firstMacAddress;
            txtDevice.title.Text = firstMacAddress;
            Constants.device_name = deviceName;
            Constants.macAddress = firstMacAddress;
            Settings.Default.machineName = deviceName;
            // The device field only displays the detected address; disabling it keeps the user
            // from editing it.
            txtDevice.IsEnabled = false;
            // Saves MacAddress and machineName together, after both have been assigned.
            Settings.Default.Save();

        }

        private void Hyperlink_Click(object sender, RoutedEventArgs e)
        {

        }

        private void lnkTerms_Click(object sender, RoutedEventArgs e)
        {
            // On .NET Framework, Process.Start uses the shell by default, so a URL opens in the
            // default browser.
            Process.Start(new ProcessStartInfo("https://portal.example/conditions-dutilisation/"));
            // Marks the click as handled so it stops bubbling to elements above the hyperlink.
            e.Handled = true;
        }

        private void lnkPrivacy_Click(object sender, RoutedEventArgs e)
        {
            // Same pattern as the terms link, for the privacy page.
            Process.Start(new ProcessStartInfo("https://portal.example/politique-de-confidentialite/"));
            e.Handled = true;
        }
    }
}
