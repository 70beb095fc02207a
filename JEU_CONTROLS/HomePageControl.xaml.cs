/*
 * Shows the user's plan or trial status and lets them switch the VPN on or off, open subscribing
 * or start uninstalling. Button clicks are not handled here but passed on through public events,
 * so the hosting code decides what the toggle, subscribe and uninstall actions do. UpdateView
 * reads the shared API.userData and Constants state to choose the labels; it runs once from the
 * constructor and must be called again by the host whenever that state changes. Turning the VPN
 * off while PIN protection is on first opens a modal PinVerification window and raises the toggle
 * event only if the shared verification flag was set.
 */
using WELMEZA;
using System;
using System.Drawing;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;

namespace JEU_CONTROLS
{
    /// <summary>
    /// Interaction logic for HomePageControl.xaml
    /// </summary>
    public partial class HomePageControl : UserControl
    {
        public event RoutedEventHandler VpnStartStopEvent;
        public event RoutedEventHandler SubscribeEventClicked;
        public event RoutedEventHandler UninstallEventClicked;
        public event RoutedEventHandler LiveChatButtonPressed;
        public static int EventCall = 0;
        public bool IsVpnOn = false;

        /// <summary>
        /// The hard-coded button texts set here are placeholders until UpdateView replaces them
        /// with localized strings at the end of the constructor.
        /// </summary>
        public HomePageControl()
        {
            InitializeComponent();
            btnProtectionPin.btntext.Text = "Setup Pin Protection";
            btnProtectionPin.custombutton.Background = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Color.FromArgb(255, 235, 240, 247));
            btnProtectionPin.btntext.Foreground = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Color.FromArgb(255, 10, 35, 137));
            btnProtectionPin.btntext.FontSize = 20; 
            btnProtectionPin.custombutton.Tag = "Pin Protection";

            btnLiveChat.btntext.Text = "   Live Chat 24/7";
            btnLiveChat.img.Source = Constants.ToBitmapImage(JEU_CONTROLS.Properties.Resources.Ellipse_169);
            btnLiveChat.img.Height = 40;
            btnLiveChat.img.Width = 40;
            btnLiveChat.custombutton.Background = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Color.FromArgb(255, 254, 135, 95));
            btnLiveChat.custombutton.Foreground = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Colors.White);
            btnLiveChat.custombutton.Tag = "LiveChat";

            btnUninstall.img.Source = Constants.ToBitmapImage(JEU_CONTROLS.Properties.Resources.Ellipse_Unistall_169);
            btnUninstall.img.Height = 40;
            btnUninstall.img.Height = 40;
            btnUninstall.btntext.Text = "  Uninstall App   ";

            btnUninstall.custombutton.Tag = "Uninstall";
            btnUninstall.custombutton.Background = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Color.FromArgb(255, 235, 240, 247));
            btnUninstall.custombutton.BorderBrush = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Color.FromArgb(255, 250, 250, 253));
            btnUninstall.BorderBrush = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Color.FromArgb(255, 250, 250, 253));
            btnUninstall.btntext.Foreground = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Color.FromArgb(255, 9, 36, 137));
            UpdateView();
        }

        /// <summary>
        /// The plan branches are checked in order: an admin plan wins over a paid subscription,
        /// which wins over the trial. If none applies, the plan label keeps whatever text it had
        /// before. Any exception, for example from a missing userData, is swallowed and stops the
        /// remaining assignments, so later labels may keep their previous text.
        /// </summary>
        public void UpdateView()
        {
            try
            {
                if (API.userData.isAdminPlan)
                {
                    txtFreeTrial.Text = Constants.GetNameByLanguage("AdminActivatedPlanLabel");
                    lnkSubscribe.Visibility = Visibility.Collapsed;
                }
                else if (API.userData.is_subscription)
                {
                    // The expiry date is formatted as two-digit day, abbreviated month name, a
                    // space and comma, then the four-digit year.
                    txtFreeTrial.Text = Constants.GetNameByLanguage("ActivatedPlanLabel") + " " + API.userData.subscription_detail.expired_date.ToString("dd MMM , yyyy");
                    lnkSubscribe.Visibility = Visibility.Collapsed;
                }
                else
                {
                    if (API.userData.is_three_day_trial)
                    {
                        txtFreeTrial.Text = Constants.GetNameByLanguage("FreeTrialsEnd") + " " + Constants.freeTrialEnd + " ";
                        lnkSubscribe.Visibility = Visibility.Visible;
                        lnkSubscribe.Text = Constants.GetNameByLanguage("SubscribeNow");
                    }
                }
                // The tap hint follows the shared Constants.IsVpn flag, not this control's IsVpnOn
                // field.
                if (Constants.IsVpn)
                {
                    txtTap.Text = Constants.GetNameByLanguage("VpnOnMsg");
                }
                else
                {
                    txtTap.Text = Constants.GetNameByLanguage("VpnOffMsg");
                }
                btnProtectionPin.btntext.Text = Constants.GetNameByLanguage("SetupPinProtection");
                btnUninstall.btntext.Text = Constants.GetNameByLanguage("Uninstall");
            }
            catch (Exception ex)
            {

            }
        }
        private async void btnVpnOnOff_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            try
            {
                // Verification is needed only for the on-to-off direction while a PIN is set;
                // switching on, or switching off without a PIN, goes straight to the event in the
                // else branch.
                if (Constants.IsVpn == true && Constants.isPinProtected == true)
                {
                    // The flag is cleared before the dialog opens so that a leftover true from an
                    // earlier check cannot skip this verification.
                    Constants.IsPinVerified = false;
                    PinVerification pinVerification = new PinVerification();
                    // The position comes from the shared control-panel coordinates, for example
                    // ControlPanelX 400 and ControlPanelY 300 give Left 700 and Top 550.
                    System.Windows.Window vpnDisconnect = new System.Windows.Window
                    {
                        Content = pinVerification,
                        Height = 250,
                        Width = 350,
                        Left = (Constants.ControlPanelX / 2) + 500,
                        Top = (Constants.ControlPanelY / 2) + 400,
                        ResizeMode = ResizeMode.NoResize,
                        ShowInTaskbar = false,
                        WindowStyle = WindowStyle.None,
                    };
                    // ShowDialog blocks until the PIN window closes, so the flag read next
                    // reflects what happened inside that dialog.
                    vpnDisconnect.ShowDialog();
                    if (Constants.IsPinVerified == true)
                    {
                        // The grid is disabled while the host handles the toggle, to block
                        // repeated clicks, and is re-enabled only after a subscribed handler
                        // returns; with no subscriber it stays disabled.
                        ClickGrid.IsEnabled = false;
                        if (VpnStartStopEvent != null)
                        {
                            VpnStartStopEvent(sender, e);
                            ClickGrid.IsEnabled = true;
                        }
                        // The flag is reset in both outcomes so that every later switch-off needs
                        // a new PIN entry.
                        Constants.IsPinVerified = false;
                    }
                    else
                    {
                        Constants.IsPinVerified = false;
                    }
                }
                else
                {
                    ClickGrid.IsEnabled = false;
                    if (VpnStartStopEvent != null)
                    {
                        VpnStartStopEvent(sender, e);
                        ClickGrid.IsEnabled = true;
                    }
                }
            }
            catch (Exception ex)
            {
            }
        }

        private void btnSubscribe_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                if (SubscribeEventClicked != null)
                {
                    SubscribeEventClicked(sender, e);
                }
            }
            catch (Exception ex) { }
        }

        /// <summary>
        /// Unlike the other handlers, this one has no try/catch, so an exception thrown by a
        /// subscriber propagates out of the mouse event.
        /// </summary>
        private void btnUninstall_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            if (UninstallEventClicked != null)
            {
                UninstallEventClicked(sender, e);
            }

        }
    }
}
