/*
 * Hosts the main dashboard. A side menu swaps a navigation frame between a home page, an app block
 * page, a website blacklist page and a settings page. The constructor connects home page and
 * settings buttons to handlers here, and most of those handlers pass the click on through this
 * control's public events. VPN state is read from each network interface's DNS servers, matched
 * against Constants.VpnDns, then shown on the home page and passed to Constants.WriteServiceData.
 * PIN set-up runs as a chain of modal popups: enter PIN, confirm it (skipped when
 * Constants.IsHiddenPin is set), pick a waiting time, then the Setpin API call. State is shared
 * through static fields, Constants flags and Settings.Default, so the static popups must exist
 * before the static helpers that hide them are called.
 */
using Newtonsoft.Json;
using WELMEZA;
using System;
using System.Linq;
using System.Net.NetworkInformation;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Interop;
using System.Windows.Media;
using Color = System.Windows.Media.Color;
using Grid = System.Windows.Controls.Grid;
using Label = System.Windows.Controls.Label;
using MessageBox = System.Windows.MessageBox;
using Window = System.Windows.Window;
using System.Diagnostics;
using JEU_CONTROLS.Properties;
using JEU_CONTROLS.Pages;

namespace JEU_CONTROLS
{
    /// <summary>
    /// Interaction logic for MainControl.xaml
    /// </summary>
    /// 
    #region Referenced class
    public partial class MainControl : System.Windows.Controls.UserControl
    {
        /// <summary>
        /// Filled from the primary screen's pixel bounds in the constructor.
        /// </summary>
        private double screenWidth, screenHeight;

        #region Variables

        //For Show/Hide Nav-Bar
        public static bool btnPinChecked = false;
        public bool IsVpnOn = false;
        public bool isPinSet = false;
        /// <summary>
        /// PIN typed in the set-up popup. It is compared with lastpin and then sent to SetUpPinCall
        /// together with Time.
        /// </summary>
        public string firstpin = "";
        /// <summary>
        /// PIN typed in the confirm popup. It is only filled when the confirm step is not skipped.
        /// </summary>
        public string lastpin = "";
        /// <summary>
        /// Waiting time string from the waiting-time popup: "12", "24", "48" or "175200". It stays
        /// "" until a choice is made, and keeps the last choice after that.
        /// </summary>
        public string Time = "";
        //================

        public event RoutedEventHandler VPNStartStopEventHandler;
        /// <summary>
        /// Each of these events is raised with the original sender and event args, and only when a
        /// handler is attached. The host decides what the click does.
        /// </summary>
        public event RoutedEventHandler LogoutEventPressed;
        public event RoutedEventHandler UpdateUserAccountPassed;
        public event RoutedEventHandler AccountSubscribeEventClicked;
        public event RoutedEventHandler UninstallEventPressed;
        public event RoutedEventHandler UninstallApplicationEvent;
        public event RoutedEventHandler LiveChatButtonPressed;
        public event RoutedEventHandler CheckPinEventCalled;
        public event RoutedEventHandler RetrievePinEventCalled;
        public event RoutedEventHandler UninstallEvenClickHandler;
        public event RoutedEventHandler btnPinControlClicked;
        public event RoutedEventHandler CloseMainPageEventHadler;

        #endregion

        #region VPN Variables
        /// <summary>
        /// Not read or written anywhere in this control.
        /// </summary>
        private bool abc;
        #endregion
        #region Static Object
        /// <summary>
        /// Built again each time the protected uninstall dialog opens. CloseUninstallDialog reads
        /// it, so that dialog must have been opened at least once first.
        /// </summary>
        public static UninstallProtection uninstallProtection;
        /// <summary>
        /// The PIN set-up popups below are made fresh for each set-up flow. closeAllDialogboxes
        /// dereferences them, so it only works after a flow has created them.
        /// </summary>
        private CustomPopUp setUpPin;
        private ConfirmPinPopUp confirmPinPopUp;
        private WaitingTimePopUp waitingTimePopUp;
        /// <summary>
        /// Built by CheckPinWindow and read by HideRetriveShowScreen, so CheckPinWindow has to run
        /// first.
        /// </summary>
        public static ConfirmAndRetrievePopUp confirmAndRetrievePopUp;

        /// <summary>
        /// Holds the most recent reply from SyncApi. It is replaced on each successful call in
        /// callSyncApi.
        /// </summary>
        public static WELMEZA.API.Transaction syncData = new WELMEZA.API.Transaction();

        #endregion
        #region Pages
        /// <summary>
        /// Set to true when a PIN is found in Settings after the set-up flow, and to false when
        /// none is found or the PIN is removed.
        /// </summary>
        public bool isUsePin;
        /// <summary>
        /// These pages are built once and reused on every tab switch, so whatever they show is kept
        /// between visits.
        /// </summary>
        private SettingPage setting = new SettingPage();

        private WebsiteBlacklist webBlockList = new WebsiteBlacklist();
        private AppBlockPage appBlockPage = new AppBlockPage();
        /// <summary>
        /// Static, so the same home page instance and its event subscriptions are shared by every
        /// MainControl.
        /// </summary>
        public static HomePageControl homePageControl = new HomePageControl();
        #endregion
        #endregion
        #region Contructor
        /// <summary>
        /// Builds the menu, restores the PIN toggle from saved settings, wires the home page and
        /// settings buttons, and sets the subscription text from API.userData.
        /// </summary>
        public MainControl()
        {
            // Must run before any named XAML element such as menuList or btnPinControl is used
            // below.
            InitializeComponent();

            screenWidth = System.Windows.Forms.Screen.PrimaryScreen.Bounds.Width;
            screenHeight = System.Windows.Forms.Screen.PrimaryScreen.Bounds.Height;


            // Starts with the first menu item selected.
            menuList.SelectedIndex = 0;
            // A PIN only counts as set when both the saved Pin and the saved Time are non-empty.
            // If only one of them is set, the toggle keeps its XAML default.
            if (!string.IsNullOrEmpty(Settings.Default.Pin) && !string.IsNullOrEmpty(Settings.Default.Time))
            {
                btnPinControl.IsChecked = true;
                Constants.IsPinRequired = true;
                // The set-up button is hidden because a PIN already exists.
                homePageControl.btnProtectionPin.Visibility = Visibility.Hidden;
            }

            #region Control Events

            // The home page is static, so these handlers stay attached to the shared instance.
            homePageControl.SubscribeEventClicked += SubscribeEventClicked;
            homePageControl.UninstallEventClicked += BtnUninstallEventClicked;
            homePageControl.btnLiveChat.custombutton.Click += LiveChatButton_Clicked;
            homePageControl.btnProtectionPin.custombutton.Click += SetUpProtectionButton_Clicked;
            // Removing this instance's handler before adding it stops it from being attached
            // twice.
            homePageControl.VpnStartStopEvent -= ControlHomePage_VpnStartStopEvent;
            homePageControl.VpnStartStopEvent += ControlHomePage_VpnStartStopEvent;
            // The settings tab's edit button opens the edit profile popup.
            setting.ControlTabSetting.btnEdit.Click += BtnEdit_Click;

            //When User Will Purchase Plan-Free Trial Text Will Change
            if (API.userData.is_subscription)
            {
                // A subscriber does not see the subscribe prompt. A trial user sees both the trial
                // text and the subscribe text. With neither flag set, both keep their XAML
                // visibility.
                homePageControl.txtSubscribe.Visibility = Visibility.Hidden;
            }
            else if (API.userData.is_three_day_trial)
            {

                homePageControl.txtFreeTrial.Visibility = Visibility.Visible;
                homePageControl.txtSubscribe.Visibility = Visibility.Visible;
            }
            // isPinProtected copies the toggle. BtnUninstallEventClicked reads it to decide
            // whether an unchecked toggle still blocks uninstalling.
            if (btnPinControl.IsChecked == true)
            {
             
                Constants.isPinProtected = true;
            }
            else
            {
                Constants.isPinProtected = false;
            }
            #endregion
        }
        #endregion

        #region Other Button Event Methods

        /// <summary>
        /// Contains no await, so it runs to the end on the caller's thread and returns an already
        /// completed task. It scans interfaces that are Up. An interface counts as carrying the VPN
        /// when any of its DNS servers equals Constants.VpnDns, and the result is compared with
        /// what the home page label currently shows.
        /// </summary>
        public async Task checkVpnOnOff()
        {
            try
            {
                // The numbered log lines record second and millisecond marks so the time spent in
                // each step can be followed in the log.
                Constants.WriteLog(Constants.Logfilename, "4 : : Second " + DateTime.Now.Second.ToString() + " Miliseconds " + DateTime.Now.Millisecond.ToString());
                foreach (NetworkInterface networkInterface in NetworkInterface.GetAllNetworkInterfaces())
                {

                    Constants.WriteLog(Constants.Logfilename, "5 : : Second " + DateTime.Now.Second.ToString() + " Miliseconds " + DateTime.Now.Millisecond.ToString());

                    // Interfaces that are down are skipped. If none are up, Constants.IsVpn keeps
                    // whatever value it had before.
                    if (networkInterface.OperationalStatus == OperationalStatus.Up)
                    {
                        // This is an exact text match between each DNS address's string form and
                        // Constants.VpnDns.
                        bool vpnCheck = networkInterface.GetIPProperties().DnsAddresses.Any(dnsAddress => dnsAddress.ToString() == Constants.VpnDns);
                        // The UI state comes from the label text, not from a stored flag.
                        bool isVpnActive = (homePageControl.txtVpnOnOff.Text == "ON");

                        // The VPN DNS was found while the label shows OFF. The UI switches to ON
                        // and the scan stops.
                        if (vpnCheck && !isVpnActive)
                        {
                            Constants.WriteLog(Constants.Logfilename, "8 : : Second " + DateTime.Now.Second.ToString() + " Miliseconds " + DateTime.Now.Millisecond.ToString());

                            Constants.IsVpn = true;

                            homePageControl.txtVpnOnOff.Text = "ON";
                            homePageControl.txtTap.Text = Constants.GetNameByLanguage("VpnOnMsg");
                            homePageControl.btnVpnOnOff.Source = Constants.ToBitmapImage(Properties.Resources.VpnOn);
                            Constants.WriteLog(Constants.Logfilename, "9 : : Second " + DateTime.Now.Second.ToString() + " Miliseconds " + DateTime.Now.Millisecond.ToString());
                            break;
                        }
                        else if (!vpnCheck & isVpnActive)
                        {
                            Constants.WriteLog(Constants.Logfilename, "10 : : Second " + DateTime.Now.Second.ToString() + " Miliseconds " + DateTime.Now.Millisecond.ToString());
                            Constants.IsVpn = false;

                            Constants.WriteLog(Constants.Logfilename, "11 : : Second " + DateTime.Now.Second.ToString() + " Miliseconds " + DateTime.Now.Millisecond.ToString());

                        }
                        else if (vpnCheck & isVpnActive)
                        {
                            Constants.IsVpn = true;
                            break;
                        }
                    }
                }

                // After the loop the label, hint text and image are redrawn from Constants.IsVpn,
                // whichever branch decided it.
                homePageControl.txtVpnOnOff.Text = (Constants.IsVpn ? "ON" : "OFF");
                homePageControl.txtTap.Text = Constants.GetNameByLanguage(Constants.IsVpn ? "VpnOnMsg" : "VpnOffMsg");
                homePageControl.btnVpnOnOff.Source = Constants.ToBitmapImage(Constants.IsVpn ? Properties.Resources.VpnOn : Properties.Resources.VpnOff);

                Constants.WriteLog(Constants.Logfilename, "15 : Second " + DateTime.Now.Second.ToString() + " Miliseconds " + DateTime.Now.Millisecond.ToString());

                // Passes the current PIN-required flag and VPN flag on to WriteServiceData.
                Constants.WriteServiceData(Constants.IsPinRequired, Constants.IsVpn);
            }
            catch (Exception ex)
            {
                // Errors are only logged. The UI keeps whatever was set before the exception.
                Constants.WriteLog(Constants.Logfilename, "MainControl checkVpnOnOff : " + ex.Message.ToString());
            }
        }
        /// <summary>
        /// Flips the VPN state from the label text alone, without looking at network interfaces:
        /// OFF becomes on and ON becomes off. Any other label text leaves Constants.IsVpn
        /// unchanged. Like checkVpnOnOff, it has no await.
        /// </summary>
        public async Task checkVpnOnOffDirect()
        {
            try
            {
                // Turning on sets the label and image here, and the redraw below sets them again.
                if (homePageControl.txtVpnOnOff.Text == "OFF")
                {
                    Constants.WriteLog(Constants.Logfilename, "111 : : Second " + DateTime.Now.Second.ToString() + " Miliseconds " + DateTime.Now.Millisecond.ToString());
                    Constants.IsVpn = true;
                    Settings.Default.IsVpnOn = false;
                    Settings.Default.Save();
                    homePageControl.txtVpnOnOff.Text = "ON";
                    homePageControl.txtTap.Text = Constants.GetNameByLanguage("VpnOnMsg");
                    Settings.Default.IsVpnOn = false;
                    homePageControl.btnVpnOnOff.Source = Constants.ToBitmapImage(Properties.Resources.VpnOn);

                    Constants.WriteLog(Constants.Logfilename, "222 : : Second " + DateTime.Now.Second.ToString() + " Miliseconds " + DateTime.Now.Millisecond.ToString());

                }
                else if (homePageControl.txtVpnOnOff.Text == "ON")
                {
                    Constants.WriteLog(Constants.Logfilename, "333 : : Second " + DateTime.Now.Second.ToString() + " Miliseconds " + DateTime.Now.Millisecond.ToString());
                    Constants.IsVpn = false;
                    Settings.Default.IsVpnOn = false;
                    Settings.Default.Save();
                    Constants.WriteLog(Constants.Logfilename, "444 : : Second " + DateTime.Now.Second.ToString() + " Miliseconds " + DateTime.Now.Millisecond.ToString());
                }
                // The UI is redrawn from Constants.IsVpn, so both branches above end with the same
                // display logic.
                if (Constants.IsVpn)
                {
                    Constants.WriteLog(Constants.Logfilename, "555 : Second " + DateTime.Now.Second.ToString() + " Miliseconds " + DateTime.Now.Millisecond.ToString());

                    homePageControl.txtVpnOnOff.Text = "ON";
                    homePageControl.txtTap.Text = Constants.GetNameByLanguage("VpnOnMsg");
                    Settings.Default.IsVpnOn = false;
                    homePageControl.btnVpnOnOff.Source = Constants.ToBitmapImage(Properties.Resources.VpnOn);

                    Constants.WriteLog(Constants.Logfilename, Constants.IsVpn + "6");
                }
                else
                {
                    Constants.WriteLog(Constants.Logfilename, "666 : Second " + DateTime.Now.Second.ToString() + " Miliseconds " + DateTime.Now.Millisecond.ToString());
                    homePageControl.txtVpnOnOff.Text = "OFF";
                    homePageControl.txtTap.Text = Constants.GetNameByLanguage("VpnOffMsg");
                    Settings.Default.IsVpnOn = false;
                    homePageControl.btnVpnOnOff.Source = Constants.ToBitmapImage(Properties.Resources.VpnOff);
                    Constants.WriteLog(Constants.Logfilename, Constants.IsVpn + "5");
                }

                Constants.WriteLog(Constants.Logfilename, Constants.IsVpn + "4");
                Constants.WriteLog(Constants.Logfilename, "777 : Second " + DateTime.Now.Second.ToString() + " Miliseconds " + DateTime.Now.Millisecond.ToString());
                // Passes the new state on to WriteServiceData, as checkVpnOnOff does.
                Constants.WriteServiceData(Constants.IsPinRequired, Constants.IsVpn);
            }
            catch (Exception ex)
            {
                Constants.WriteLog(Constants.Logfilename, "MainControl checkVpnOnOffDirect : " + ex.Message.ToString());
            }
        }

        /// <summary>
        /// Opens the live chat page by passing its address to Process.Start. Failures, such as
        /// having no program to open it, are logged.
        /// </summary>
        private void LiveChatButton_Clicked(object sender, RoutedEventArgs e)
        {
            try
            {
                System.Diagnostics.Process.Start("https://chatting.page/YOUR_CHAT_PAGE_ID");

            }
            catch (Exception ex)
            {
                Constants.WriteLog(Constants.Logfilename, "MainControl LiveChatButton_Clicked : " + ex.Message.ToString());

            }
        }

        #region UninstallButton
        /// <summary>
        /// With the PIN toggle on, starts a sync and then shows the protected uninstall dialog.
        /// With the toggle off and no PIN protection, the host's uninstall handler runs. With the
        /// toggle off but isPinProtected still set, only IsPinRequired is raised.
        /// </summary>
        private void BtnUninstallEventClicked(object sender, RoutedEventArgs e)
        {
            try
            {
                if (btnPinControl.IsChecked == true)
                {
                    Constants.IsPinRequired = true;
                    // callSyncApi is async void and is not awaited. If its call is still pending,
                    // its reply handling, which can change the toggle, runs after the dialog below
                    // has opened.
                    callSyncApi();
                }
                // The toggle is read again here rather than reusing the check above.
                if (btnPinControl.IsChecked == true)
                {
                    uninstallProtection = new UninstallProtection();

                    Window uninstallwindow = new Window();
                    // Fixed size and screen position with no owner window. ShowDialog blocks this
                    // handler until the window is closed or hidden.
                    uninstallwindow.Height = 238;
                    uninstallwindow.Width = 540;
                    uninstallwindow.Left = 300;
                    uninstallwindow.Top = 200;
                    uninstallwindow.ShowInTaskbar = false;
                    uninstallwindow.WindowStyle = WindowStyle.None;
                    uninstallwindow.Content = uninstallProtection;
                    // The close button is handled by the popup itself.
                    uninstallProtection.btnPanelClose.Click += uninstallProtection.CloseUninstallDialog;
                    // The uninstall button goes to UninstallButton_Clicked, which hands the
                    // entered PIN to the host.
                    uninstallProtection.btnUninstall.custombutton.Click += UninstallButton_Clicked;
                    uninstallwindow.ShowDialog();
                }
                else if (!Constants.isPinProtected)
                {
                    if (UninstallEvenClickHandler != null)
                    {
                        UninstallEvenClickHandler(sender, e);
                    }
                }
                else
                {
                    Constants.IsPinRequired = true;
                }
            }
            catch (Exception ex)
            {
                Constants.WriteLog(Constants.Logfilename, "MainControl BtnUninstallEventClicked : " + ex.Message.ToString());
            }
        }

        /// <summary>
        /// Only runs when logged in. It fetches the sync reply for this machine's MAC address,
        /// copies the subscription, trial and PIN fields into API.userData, refreshes the home page
        /// and then sets the PIN toggle from the new pin_protection. Errors at either level are
        /// logged.
        /// </summary>
        public async void callSyncApi()
        {
            try
            {
                if (Constants.IsLogin)
                {
                    syncData = await WELMEZA.API.SyncApi(Constants.macAddress);

                    if (syncData != null)
                    {
                        try
                        {
                            if (syncData.status)
                            {

                                // Serializing to JSON and reading it back turns the untyped data
                                // payload into a Sync object.
                                WELMEZA.API.Sync data = JsonConvert.DeserializeObject<WELMEZA.API.Sync>(JsonConvert.SerializeObject(syncData.data));
                                WELMEZA.API.userData.is_subscription = data.is_subscription;
                                WELMEZA.API.userData.subscription_detail = data.subscription_detail;
                                WELMEZA.API.userData.is_three_day_trial = data.is_three_day_trial;
                                WELMEZA.API.userData.three_day_trial_plan_detail = data.three_day_trial_plan_detail;
                                WELMEZA.API.userData.pin_protection = data.pin_protection;
                                WELMEZA.API.userData.subscription_autonew_days = data.subscription_autonew_days;
                                // Without a trial plan this becomes an empty string. Otherwise it
                                // is the trial end date in "dd MMM , yyyy" form, using the current
                                // culture's month names.
                                Constants.freeTrialEnd = data.three_day_trial_plan_detail == null ? "" : data.three_day_trial_plan_detail.end_date.ToString("dd MMM , yyyy");
                                // UpdatePinState runs after the home page refresh, so it works on
                                // the pin_protection just copied. The lines below then set the
                                // toggle again from that same value.
                                homePageControl.UpdateView();
                                UpdatePinState();
                                // No PIN on the server turns the toggle and IsPinRequired off.
                                if (WELMEZA.API.userData.pin_protection == null)
                                {
                                    btnPinControl.IsChecked = false;
                                    Constants.IsPinRequired = false;
                                    return;
                                }
                                // Any non-blank PIN text turns protection on.
                                if (!String.IsNullOrWhiteSpace(WELMEZA.API.userData.pin_protection.pin.ToString()))
                                {
                                    btnPinControl.IsChecked = true;
                                    Constants.IsPinRequired = true;
                                }
                                else
                                {
                                    btnPinControl.IsChecked = false;
                                    Constants.IsPinRequired = false;
                                }

                            }
                        }
                        catch (Exception ex)
                        {
                            Constants.WriteLog(Constants.Logfilename, "MainControl callSyncApi : " + ex.Message.ToString());
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Constants.WriteLog(Constants.Logfilename, "MainControl callSyncApi : " + ex.Message.ToString());
            }
        }
        /// <summary>
        /// Hides the window that hosts the uninstall dialog, so that code outside this control can
        /// dismiss it. If uninstallProtection was never created, the resulting exception is logged.
        /// </summary>
        public static void CloseUninstallDialog()
        {
            try
            {
                if (uninstallProtection.IsLoaded || uninstallProtection.IsVisible)
                {
                    Window.GetWindow(uninstallProtection).Hide();
                }
            }
            catch (Exception ex)
            {
                Constants.WriteLog(Constants.Logfilename, "MainControl CloseUninstallDialog : " + ex.Message.ToString());
            }
        }
        public void UninstallButton_Clicked(object sender, RoutedEventArgs e)
        {
            try
            {
                // Only copies the entered PIN to Constants.UninstallPin. Checking it against the
                // real PIN is left to the UninstallApplicationEvent handler.
                Constants.UninstallPin = uninstallProtection.txtUninstallPin.passbox.Password;
                if (UninstallApplicationEvent != null)
                {
                    UninstallApplicationEvent(sender, e);
                }
            }
            catch (Exception ex)
            {
                Constants.WriteLog(Constants.Logfilename, "MainControl UninstallButton_Clicked : " + ex.Message.ToString());
            }

        }


        #endregion
        #region SubscribeButton
        /// <summary>
        /// Passes the home page subscribe click on to the host.
        /// </summary>
        public void SubscribeEventClicked(object sender, RoutedEventArgs e)
        {
            try
            {
                if (null != AccountSubscribeEventClicked)
                {

                    AccountSubscribeEventClicked(sender, e);
                }
            }
            catch (Exception ex)
            {
                Constants.WriteLog(Constants.Logfilename, "MainControl SubscribeEventClicked : " + ex.Message.ToString());

            }
        }
        #endregion

        #endregion


        #region Nav-Bar Event Methods

        #region Vpn and OtherModules
        /// <summary>
        /// The tab is chosen by the Name of the selected ListViewItem. setcollapsedall hides every
        /// marker, then the chosen tab shows its selector and its "S" image while the other tabs
        /// show their plain image. The frame navigates to the cached page. If no item is selected,
        /// the cast throws and the error is logged.
        /// </summary>
        private void menuList_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            try
            {
                switch (((ListViewItem)((ListView)sender).SelectedItem).Name)
                {
                    case "tab_protection":
                        // Markers must be hidden first, because each case only sets visible the
                        // ones it needs.
                        setcollapsedall();
                        protection_selector.Visibility = Visibility.Visible;
                        protectin_selector_imgS.Visibility = Visibility.Visible;
                        appblock_selector_img.Visibility = Visibility.Visible;
                        web_cancel_selectorImg.Visibility = Visibility.Visible;
                        settings_selector_img.Visibility = Visibility.Visible;
                        navigationFrame.Navigate(homePageControl);
                        break;
                    case "tab_appblocklist":
                        setcollapsedall();
                        protectin_selector_img.Visibility = Visibility.Visible;
                        appblock_selector.Visibility = Visibility.Visible;
                        appblock_selector_imgS.Visibility = Visibility.Visible;
                        web_cancel_selectorImg.Visibility = Visibility.Visible;
                        settings_selector_img.Visibility = Visibility.Visible;
                        navigationFrame.Navigate(appBlockPage);
                        break;
                    case "tab_websiteblocklist":
                        setcollapsedall();
                        protectin_selector_img.Visibility = Visibility.Visible;
                        appblock_selector_img.Visibility = Visibility.Visible;
                        web_cancel_selector.Visibility = Visibility.Visible;
                        web_cancel_selectorS.Visibility = Visibility.Visible;
                        // This line repeats the one above and changes nothing.
                        web_cancel_selectorS.Visibility = Visibility.Visible;
                        settings_selector_img.Visibility = Visibility.Visible;
                        navigationFrame.Navigate(webBlockList);
                        break;
                    case "tab_settings":
                        setcollapsedall();
                        protectin_selector_img.Visibility = Visibility.Visible;
                        appblock_selector_img.Visibility = Visibility.Visible;
                        web_cancel_selectorImg.Visibility = Visibility.Visible;
                        settings_selector.Visibility = Visibility.Visible;
                        settings_selector_imgS.Visibility = Visibility.Visible;
                        navigationFrame.Navigate(setting);
                        break;
                    // The PIN entry has no page of its own. It shows its marker and then puts the
                    // selection back on the first item.
                    case "tab_Pinprotection":
                        setcollapsedall();
                        protectin_selector_img.Visibility = Visibility.Visible;
                        pin_selector.Visibility = Visibility.Visible;
                        appblock_selector_img.Visibility = Visibility.Visible;
                        web_cancel_selectorImg.Visibility = Visibility.Visible;
                        settings_selector_img.Visibility = Visibility.Visible;
                        menuList.SelectedIndex = 0;
                        break;
                    default:
                        break;
                }
            }
            catch (Exception ex)
            {
                Constants.WriteLog(Constants.Logfilename, "MainControl menuList_SelectionChanged : " + ex.Message.ToString());
            }

        }
        /// <summary>
        /// Passes the home page VPN button on to the host. It has no await.
        /// </summary>
        private async void ControlHomePage_VpnStartStopEvent(object sender, RoutedEventArgs e)
        {
            try
            {
                if (null != VPNStartStopEventHandler)
                {
                    VPNStartStopEventHandler(sender, e);
                }
            }
            catch (Exception ex)
            {
                Constants.WriteLog(Constants.Logfilename, "MainControl ControlHomePage_VpnStartStopEvent : " + ex.Message.ToString());
            }
        }
        #endregion
        #region PinConfiguration
        /// <summary>
        /// With no PIN on the server, opens the modal set-up flow, which blocks until it closes.
        /// Afterwards the toggle is set from Settings. Finishing the flow saves Pin and Time,
        /// turning protection on and hiding the button. Cancelling leaves both empty and turns it
        /// off.
        /// </summary>
        private void SetUpProtectionButton_Clicked(object sender, RoutedEventArgs e)
        {
            try
            {
                if (WELMEZA.API.userData.pin_protection == null)
                {
                    InvokePinPopUp();
                }
                isUsePin = true;
                // If exactly one of Pin and Time is empty, neither branch runs, so the toggle
                // stays as it was and isUsePin stays true.
                if (string.IsNullOrEmpty(Settings.Default.Pin) && string.IsNullOrEmpty(Settings.Default.Time))
                {
                    isUsePin = false;
                    btnPinControl.IsChecked = false;
                    Constants.IsPinRequired = false;
                }

                else if (!string.IsNullOrEmpty(Settings.Default.Pin) && !string.IsNullOrEmpty(Settings.Default.Time))
                {
                    isUsePin = true;
                    btnPinControl.IsChecked = true;
                    Constants.IsPinRequired = true;
                    homePageControl.btnProtectionPin.Visibility = Visibility.Hidden;
                }
            }
            catch (Exception ex)
            {
                Constants.WriteLog(Constants.Logfilename, "MainControl SetUpProtectionButton_Clicked : " + ex.Message.ToString());
            }


        }
        /// <summary>
        /// Shows the first popup of the set-up chain as a modal window. Its set button leads to
        /// checkpopupClick.
        /// </summary>
        private void InvokePinPopUp()
        {
            try
            {
                setUpPin = new CustomPopUp();

                Window SetPinWindow = new Window();
                SetPinWindow.Height = 255;
                SetPinWindow.Width = 610;
                SetPinWindow.MinWidth = 610;
                SetPinWindow.Left = 300;
                SetPinWindow.Top = 200;
                SetPinWindow.ShowInTaskbar = false;
                SetPinWindow.WindowStyle = WindowStyle.None;
                SetPinWindow.Content = setUpPin;
                setUpPin.btnPanelClose.Click += setUpPin.btnSetPinClose_Click;
                setUpPin.btnSetPin.custombutton.Click += checkpopupClick;
                SetPinWindow.ShowDialog();
            }
            catch (Exception ex)
            {
                Constants.WriteLog(Constants.Logfilename, "MainControl InvokePinPopUp : " + ex.Message.ToString());
            }
        }

        /// <summary>
        /// When Constants.IsHiddenPin is set, the confirm popup is skipped and the flow goes
        /// straight to the waiting-time step.
        /// </summary>
        private void checkpopupClick(object sender, RoutedEventArgs e)
        {
            try
            {
                if (Constants.IsHiddenPin)
                {
                    ConfirmButtonYes_Clicked(sender, e);
                }
                else
                {
                    setPinButton_Clicked(sender, e);
                }
            }
            catch (Exception ex)
            {
                Constants.WriteLog(Constants.Logfilename, "MainControl checkpopupClick : " + ex.Message.ToString());
            }
        }
        /// <summary>
        /// Requires exactly 6 characters; only the length is checked. It stores the PIN in
        /// firstpin, closes the set-up popup and opens the modal confirm popup.
        /// </summary>
        private void setPinButton_Clicked(object sender, RoutedEventArgs e)
        {
            try
            {
                if (setUpPin.txtPin.passbox.Password.Length != 6)
                {
                    MessageBox.Show("Please enter 6 digit Pin");
                    return;
                }
                firstpin = setUpPin.txtPin.passbox.Password;
                setUpPin.CloseSetUpPinDialog(sender, e);
                confirmPinPopUp = new ConfirmPinPopUp();

                Window confirmPinWindow = new Window();

                confirmPinWindow.Height = 200;
                confirmPinWindow.Width = 448;
                confirmPinWindow.Left = 300;
                confirmPinWindow.Top = 200;
                confirmPinWindow.ShowInTaskbar = false;
                confirmPinWindow.WindowStyle = WindowStyle.None;

                // The close button carries a Tag and is handled by the popup's own
                // ConfirmPinNoEventHandler.
                confirmPinPopUp.btnPanelClose.Tag = "WaitingTimePopUp";
                confirmPinPopUp.btnPanelClose.Click += confirmPinPopUp.ConfirmPinNoEventHandler;
                confirmPinPopUp.btnYes.Click += ConfirmButtonYes_Clicked;
                // The No control reacts to MouseLeftButtonDown rather than to a Click.
                confirmPinPopUp.btnNo.MouseLeftButtonDown += ConfirmButtonNo_Clicked;
                confirmPinWindow.Content = confirmPinPopUp;
                confirmPinWindow.ShowDialog();
            }
            catch (Exception ex)
            {
                Constants.WriteLog(Constants.Logfilename, "MainControl setPinButton_Clicked : " + ex.Message.ToString());
            }
        }
        /// <summary>
        /// Sets the toggle and IsPinRequired from whether a non-blank PIN is saved in Settings.
        /// </summary>
        private void btnCloseEvent(object sender, RoutedEventArgs e)
        {
            if (string.IsNullOrWhiteSpace(Settings.Default.Pin))
            {
                btnPinControl.IsChecked = false;
                Constants.IsPinRequired = false;
            }
            else
            {
                btnPinControl.IsChecked = true;
                Constants.IsPinRequired = true;
            }

        }
        /// <summary>
        /// Declining the confirmation turns PIN protection off and closes the confirm popup.
        /// </summary>
        private void ConfirmButtonNo_Clicked(object sender, RoutedEventArgs e)
        {
            try
            {
                btnPinControl.IsChecked = false;
                Constants.IsPinRequired = false;

                confirmPinPopUp.ConfirmPinNoEventHandler(sender, e);
            }
            catch (Exception ex)
            {
                Constants.WriteLog(Constants.Logfilename, "MainControl ConfirmButtonNo_Clicked : " + ex.Message.ToString());
            }
        }
        /// <summary>
        /// Reached from the confirm popup's Yes button, or straight from the set-up popup when
        /// IsHiddenPin is set. Once the PIN passes the checks, it opens the waiting-time popup.
        /// </summary>
        private async void ConfirmButtonYes_Clicked(object sender, RoutedEventArgs e)
        {
            try
            {
                // setUpPin is read again in both paths, so its password box must still hold the
                // first entry.
                if (setUpPin.txtPin.passbox.Password.Length != 6)
                {
                    setUpPin.CloseSetUpPinDialog(sender, e);

                    MessageBox.Show("Please enter 6 digit Pin");
                    return;
                }

                if (!Constants.IsHiddenPin)
                {
                    // The confirm entry must also be 6 characters before it is compared.
                    if (confirmPinPopUp.txtConfirmPinValue.passbox.Password.Length != 6)
                    {
                        MessageBox.Show("Please enter 6 digit Pin");

                        return;
                    }
                    lastpin = confirmPinPopUp.txtConfirmPinValue.passbox.Password;


                    // Example: first "123456", confirm "123465". "Pin Mismatch" is shown, the
                    // confirm popup stays open, and no waiting-time popup appears.
                    if (firstpin != lastpin)
                    {
                        MessageBox.Show("Pin Mismatch");
                        return;
                    }
                    // A match closes the confirm popup before the waiting-time step.
                    confirmPinPopUp.ConfirmPinNoEventHandler(sender, e);
                }
                else
                {
                    try
                    {
                        // With no confirm step, firstpin is taken straight from the set-up box.
                        firstpin = setUpPin.txtPin.passbox.Password;
                        setUpPin.CloseSetUpPinDialog(sender, e);
                        // A confirm popup left over from an earlier flow is closed if it is still
                        // shown.
                        if (confirmPinPopUp != null)
                        {
                            if (confirmPinPopUp.IsVisible || confirmPinPopUp.IsLoaded)
                            {
                                Window.GetWindow(confirmPinPopUp).Close();
                            }
                        }

                    }
                    catch (Exception ex)
                    {
                        
                    }
                   
                }


                // Fixed size and position. btnSetTime leads to BtnSetTime_ClickAsync, which makes
                // the API call.
                waitingTimePopUp = new WaitingTimePopUp();
                Window SettingWaitingTimeWindow = new Window();
                SettingWaitingTimeWindow.Height = 276;
                SettingWaitingTimeWindow.Width = 600;
                SettingWaitingTimeWindow.MinWidth = 600;
                SettingWaitingTimeWindow.Left = 300;
                SettingWaitingTimeWindow.Top = 200;
                SettingWaitingTimeWindow.ShowInTaskbar = false;
                waitingTimePopUp.btnCPanelClose.Click += waitingTimePopUp.btnCPanelClose_Click;
                waitingTimePopUp.btnSetTime.Click += BtnSetTime_ClickAsync;
                SettingWaitingTimeWindow.WindowStyle = WindowStyle.None;
                SettingWaitingTimeWindow.Content = waitingTimePopUp;
                SettingWaitingTimeWindow.ShowDialog();
            }
            catch (Exception ex)
            {
                Constants.WriteLog(Constants.Logfilename, "MainControl ConfirmButtonYes_Clicked : " + ex.Message.ToString());
            }
        }

        /// <summary>
        /// Turns the chosen radio button into Time, calls Setpin, then closes the waiting popup and
        /// the rest of the chain.
        /// </summary>
        private async void BtnSetTime_ClickAsync(object sender, RoutedEventArgs e)
        {
            try
            {
                // The checks run in order, so a later checked button would override an earlier
                // one. If none is checked, Time keeps its previous value, which starts as "".
                if (waitingTimePopUp.rbt12Hrs.IsChecked == true)
                {
                    Time = "12";
                }
                if (waitingTimePopUp.rbt24Hrs.IsChecked == true)
                {
                    Time = "24";
                }
                if (waitingTimePopUp.rbt48Hrs.IsChecked == true)
                {
                    Time = "48";
                }
                if (waitingTimePopUp.rbtForever.IsChecked==true)
                {
                   // The forever option sends "175200" in the same Time field that carries 12, 24
                   // or 48.
                   Time = "175200";
                }
                // The dialogs below are closed once Setpin returns, whether or not the call
                // succeeded.
                await Setpin();
           
                waitingTimePopUp.ConfirmTimePopUpCloseHandler(sender, e);
                await closeAllDialogboxes();
            }
            catch (Exception ex)
            {
                Constants.WriteLog(Constants.Logfilename, "MainControl BtnSetTime_ClickAsync : " + ex.Message.ToString());
            }
        }
        /// <summary>
        /// Close All Dialog Boxes
        /// </summary>
        public async Task closeAllDialogboxes()
        {
            try
            {
                // Only popups whose window is still loaded or visible are closed, so a popup that
                // is already closed is skipped.
                if (setUpPin.IsVisible || setUpPin.IsLoaded)
                {
                    Window.GetWindow(setUpPin).Close();
                }
                // With IsHiddenPin the confirm popup may never have been created, so it is not
                // touched.
                if (!Constants.IsHiddenPin)
                {
                    if (confirmPinPopUp.IsVisible || confirmPinPopUp.IsLoaded)
                    {
                        Window.GetWindow(confirmPinPopUp).Close();
                    }
                }

                if (waitingTimePopUp.IsVisible || waitingTimePopUp.IsLoaded)
                {
                    Window.GetWindow(waitingTimePopUp).Close();
                }
            }
            catch (Exception ex)
            {
                // An error while closing one popup is logged, and any popups after it in this
                // method stay open.
                Constants.WriteLog(Constants.Logfilename, "MainControl closeAllDialogboxes : " + ex.Message.ToString());
            }

        }
        /// <summary>
        /// The saved PIN is only ever tested for being set, so a salted one-way hash of it is kept
        /// in the settings file, which the protected user can read; a blank PIN stays as it is.
        /// </summary>
        private static string HashPin(string pin)
        {
            // A blank PIN is returned as is, so the empty-string checks elsewhere still read it as
            // "no PIN".
            if (string.IsNullOrWhiteSpace(pin))
            {
                return pin;
            }
            // PBKDF2 with a random 16-byte salt and 10000 iterations.
            using (System.Security.Cryptography.Rfc2898DeriveBytes hash = new System.Security.Cryptography.Rfc2898DeriveBytes(pin, 16, 10000))
            {
                // The result is "salt:hash". 16 bytes of salt give 24 Base64 characters and 32
                // bytes of hash give 44, so 69 characters in all. The salt is random, so the same
                // PIN gives a different string on each call.
                return Convert.ToBase64String(hash.Salt) + ":" + Convert.ToBase64String(hash.GetBytes(32));
            }
        }
        /// <summary>
        /// It's a API Call when user Input The Every Input Then
        /// User seen His Pin in Progress Bar 
        /// </summary>
        private async Task Setpin()
        {
            try
            {
                // Sends the chosen waiting time and the plain first PIN to the server.
                WELMEZA.API.Transaction _transaction = await WELMEZA.API.SetUpPinCall(Time, firstpin);
                // A null reply does nothing and shows no message.
                if (_transaction != null)
                {
                    if (_transaction.status)
                    {
                        // The JSON round trip turns the untyped data payload into a
                        // Pin_Protection.
                        string jApiData = JsonConvert.SerializeObject(_transaction.data);
                        WELMEZA.API.userData.pin_protection = JsonConvert.DeserializeObject<WELMEZA.API.Pin_Protection>(jApiData);
                        // Only the salted hash is saved locally. Pin and Time both being non-empty
                        // is what the rest of this control reads as "PIN is set".
                        Settings.Default.Pin = HashPin(firstpin);
                        Settings.Default.Time = Time;
                        Settings.Default.Save();
                        homePageControl.btnProtectionPin.Visibility = Visibility.Hidden;
                        btnPinControl.IsChecked = true;
                        Constants.IsPinRequired = true;
                        // Passes the now-required PIN flag on to WriteServiceData.
                        Constants.WriteServiceData(Constants.IsPinRequired, Constants.IsVpn);
                        // The waiting popup is closed here on success. The later close in
                        // BtnSetTime_ClickAsync is guarded, so it skips a popup that is already
                        // closed.
                        if (waitingTimePopUp.IsVisible || waitingTimePopUp.IsLoaded)
                        {
                            Window.GetWindow(waitingTimePopUp).Close();
                        }
                    }
                    else
                    {
                        // A refused request shows the server's message and leaves Settings
                        // unchanged.
                        System.Windows.MessageBox.Show(_transaction.msg);
                        return;
                    }
                }
            }
            catch (Exception ex)
            {
                Constants.WriteLog(Constants.Logfilename, "MainControl Setpin : " + ex.Message.ToString());
            }


        }


        #endregion
        #region Edit Profile
        /// <summary>
        /// Opens the edit profile popup as a modal window. Its save button goes to
        /// UpdateUserAccount.
        /// </summary>
        private void BtnEdit_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                Window editProfileWindow = new Window();
                EditProfilePopUp editProfilePopUp = new EditProfilePopUp();
                editProfileWindow.Height = 550;
                editProfileWindow.Width = 448;
                editProfileWindow.Left = 400;
                editProfileWindow.Top = 200;
                editProfileWindow.ShowInTaskbar = false;
                editProfileWindow.WindowStyle = WindowStyle.None;

                editProfileWindow.Content = editProfilePopUp;
                editProfilePopUp.btnSave.Click += UpdateUserAccount;

                editProfileWindow.ShowDialog();
            }
            catch (Exception ex)
            {
                Constants.WriteLog(Constants.Logfilename, "MainControl BtnEdit_Click : " + ex.Message.ToString());
            }

        }
        #endregion
        #region PASSWORD
        /// <summary>
        /// Shows the PIN prompt over the control panel area, using its position and size from
        /// Constants with small offsets. IsPinMatch is reset first, so closing the prompt without a
        /// match asks the host to close the main page.
        /// </summary>
        public void CheckPinWindow()
        {
            try
            {
                Constants.IsPinMatch = false;
                confirmAndRetrievePopUp = new ConfirmAndRetrievePopUp();
                Window PasswordWindow = new Window();

                // The prompt is 10 units taller than the panel and placed 38 units below the
                // panel's top.
                PasswordWindow.Height = Constants.ControlPanelHeight + 10;
                PasswordWindow.Width = Constants.ControlPanelWidth;
                PasswordWindow.Left = Constants.ControlPanelX;
                PasswordWindow.Top = Constants.ControlPanelY + 38;
                PasswordWindow.ResizeMode = ResizeMode.NoResize;
                PasswordWindow.ShowInTaskbar = false;
                PasswordWindow.WindowStyle = WindowStyle.None;
                PasswordWindow.Content = confirmAndRetrievePopUp;
                // Each button leads to a handler here that passes the action on to the host.
                confirmAndRetrievePopUp.btnPanelClose.Click += CloseApplicationEvent;
                confirmAndRetrievePopUp.btnCheckPin.custombutton.Click += CheckPinEventHandler;
                confirmAndRetrievePopUp.retrivePin.Click += RetrievePinEventHandler;
                PasswordWindow.ShowDialog();
            }
            catch (Exception ex)
            {
                Constants.WriteLog(Constants.Logfilename, "MainControl CheckPinWindow : " + ex.Message.ToString());
            }
        }

        /// <summary>
        /// Closing the prompt asks the host to close the main page only while no matching PIN has
        /// been entered. After a match, closing does nothing here.
        /// </summary>
        private void CloseApplicationEvent(object sender, RoutedEventArgs e)
        {
            try
            {
                if (!Constants.IsPinMatch)
                {
                    if (null != CloseMainPageEventHadler)
                    {
                        CloseMainPageEventHadler(sender, e);
                    }
                }
            }
            catch (Exception ex)
            {
                Constants.WriteLog(Constants.Logfilename, "MainControl CloseApplicationEvent : " + ex.Message.ToString());
            }
        }

        /// <summary>
        /// Passes the retrieve-PIN request on to the host.
        /// </summary>
        public void RetrievePinEventHandler(object sender, RoutedEventArgs e)
        {
            try
            {
                if (RetrievePinEventCalled != null)
                {
                    RetrievePinEventCalled(sender, e);
                }
            }
            catch (Exception ex)
            {
                Constants.WriteLog(Constants.Logfilename, "MainControl RetrievePinEventHandler : " + ex.Message.ToString());
            }
        }
        /// <summary>
        /// Shows a modal popup with the given title and response text, plus a live chat button.
        /// </summary>
        public void RetrieveSuccessChat(string title, string response)
        {
            RetrievePinSupportPopUp retrieveSuccessPopup = new RetrievePinSupportPopUp();
            Window pinWin = new Window();
            pinWin.Height = 200;
            pinWin.Width = 448;
            pinWin.Left = 0;
            pinWin.Top = 300;
            pinWin.ShowInTaskbar = false;
            pinWin.WindowStyle = WindowStyle.None;
            pinWin.Content = retrieveSuccessPopup;
            retrieveSuccessPopup.txtRetrieveResponse.Text = title;
            retrieveSuccessPopup.txtResponse.Text = response;
            // This adds whatever handlers LiveChatButtonPressed holds right now. If it is null,
            // nothing is attached, and handlers added later are not included.
            retrieveSuccessPopup.btnLiveChat.custombutton.Click += LiveChatButtonPressed;
            pinWin.ShowDialog();
        }
        /// <summary>
        /// Requires a 6-character entry and stores it in Constants.CheckPinForOpen. Matching it
        /// against the real PIN is left to the CheckPinEventCalled handler.
        /// </summary>
        private void CheckPinEventHandler(object sender, RoutedEventArgs e)
        {
            try
            {
                if (confirmAndRetrievePopUp.txtCheckPin.passbox.Password.Length != 6)
                {
                    MessageBox.Show("Please enter 6 digit Pin");
                    return;
                }
                Constants.CheckPinForOpen = confirmAndRetrievePopUp.txtCheckPin.passbox.Password;
                if (null != CheckPinEventCalled)
                {
                    CheckPinEventCalled(sender, e);
                }
            }
            catch (Exception ex)
            {
                Constants.WriteLog(Constants.Logfilename, "MainControl CheckPinEventHandler : " + ex.Message.ToString());
            }
        }
        /// <summary>
        /// Hides the window that hosts the PIN prompt. If CheckPinWindow never ran, the exception
        /// is logged.
        /// </summary>
        public static void HideRetriveShowScreen()
        {
            try
            {
                if (confirmAndRetrievePopUp.IsLoaded || confirmAndRetrievePopUp.IsVisible)
                {
                    Window.GetWindow(confirmAndRetrievePopUp).Hide();
                }
            }
            catch (Exception ex)
            {
                Constants.WriteLog(Constants.Logfilename, "MainControl HideRetriveShowScreen : " + ex.Message.ToString());
            }
        }
        #endregion
        /// <summary>
        /// Passes the save click on to the host only while Constants.isUpdateProcess is set.
        /// Otherwise the click does nothing here.
        /// </summary>
        private void UpdateUserAccount(object sender, RoutedEventArgs e)
        {
            try
            {
                if (Constants.isUpdateProcess)
                {
                    if (null != UpdateUserAccountPassed)
                    {
                        UpdateUserAccountPassed(sender, e);
                    }
                }
            }
            catch (Exception ex)
            {
                Constants.WriteLog(Constants.Logfilename, "MainControl UpdateUserAccount : " + ex.Message.ToString());
            }

        }

        #region Not in Use
        /// <summary>
        /// Empty handler.
        /// </summary>
        public void ListViewItem_Selected(object sender, RoutedEventArgs e)
        {

        }

        public void Tg_Btn_Unchecked(object sender, RoutedEventArgs e)
        {

        }

        public void Tg_Btn_Checked(object sender, RoutedEventArgs e)
        {



        }

        #endregion
        /// <summary>
        /// Hides all 13 tab markers. Hidden rather than Collapsed keeps their layout space, so the
        /// menu does not shift.
        /// </summary>
        public void setcollapsedall()
        {
            protection_selector.Visibility = Visibility.Hidden;
            protectin_selector_img.Visibility = Visibility.Hidden;
            protectin_selector_imgS.Visibility = Visibility.Hidden;
            pin_selector.Visibility = Visibility.Hidden;
            appblock_selector.Visibility = Visibility.Hidden;
            appblock_selector_img.Visibility = Visibility.Hidden;
            appblock_selector_imgS.Visibility = Visibility.Hidden;
            web_cancel_selector.Visibility = Visibility.Hidden;
            web_cancel_selectorS.Visibility = Visibility.Hidden;
            web_cancel_selectorImg.Visibility = Visibility.Hidden;
            settings_selector.Visibility = Visibility.Hidden;
            settings_selector_imgS.Visibility = Visibility.Hidden;
            settings_selector_img.Visibility = Visibility.Hidden;

        }
        #region Logout - class  
        /// <summary>
        /// Empty handler.
        /// </summary>
        private void bottomMenuList_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {

        }
        #region OldLogout
        /// <summary>
        /// Logout: clears the saved PIN, time, login, user id, PIN match, attempt count and machine
        /// name, saves them, and then raises LogoutEventPressed. Saving first means the host's
        /// handler already sees the cleared settings.
        /// </summary>
        private void ListViewItem_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            try
            {
                Settings.Default.Pin = "";
                Settings.Default.Time = "";
                Settings.Default.IsLogin = false;
                Settings.Default.user_id = "";
                Settings.Default.PinMatch = false;
                Settings.Default.attempt = 0;
                Settings.Default.machineName = "";
                Settings.Default.Save();

                if (LogoutEventPressed != null)
                {
                    LogoutEventPressed(sender, e);
                }
            }
            catch (Exception ex)
            {
                Constants.WriteLog(Constants.Logfilename, "MainControl ListViewItem_MouseLeftButtonDown" + ex.Message.ToString());
            }
        }
        /// <summary>
        /// Empty handler.
        /// </summary>
        private void Logout_Selected(object sender, RoutedEventArgs e)
        {

        }
        #endregion
        #endregion
        #endregion

        #region Pin Control
        /// <summary>
        /// When Click fires the ToggleButton has already flipped IsChecked, so this handler sees
        /// the new state. Turning it on runs the same set-up flow as the home page button. Turning
        /// it off is only allowed after PIN verification. btnPinControlClicked is raised at the end
        /// unless an exception occurs.
        /// </summary>
        private void btnPinControl_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                if (btnPinControl.IsChecked == true)
                {

                    if (WELMEZA.API.userData.pin_protection == null)
                    {
                        // The modal set-up flow blocks here. The Settings check below then decides
                        // whether the toggle really stays on.
                        InvokePinPopUp();
                    }
                    isUsePin = true;
                    if (string.IsNullOrEmpty(Settings.Default.Pin) && string.IsNullOrEmpty(Settings.Default.Time))
                    {
                        isUsePin = false;
                        btnPinControl.IsChecked = false;
                        Constants.IsPinRequired = false;
                    }

                    else if (!string.IsNullOrEmpty(Settings.Default.Pin) && !string.IsNullOrEmpty(Settings.Default.Time))
                    {
                        isUsePin = true;
                        btnPinControl.IsChecked = true;
                        Constants.IsPinRequired = true;
                        homePageControl.btnProtectionPin.Visibility = Visibility.Hidden;
                    }
                }
                else
                {
                    if (btnPinControl.IsChecked == false)
                    {

                        // The toggle is put back on at once, so it only ends up off when
                        // verification below succeeds.
                        btnPinControl.IsChecked = true;


                        // When IsPinRequired is false, no prompt is shown and the toggle stays on.
                        if (Constants.IsPinRequired)
                        {
                            PinVerification pin = new PinVerification();
                            Window pinWin = new Window();

                            pinWin.Content = pin;
                            pinWin.Height = 250;
                            pinWin.Width = 350;
                            // Example: ControlPanelX 200 and ControlPanelY 100 give Left 600 and
                            // Top 450.
                            pinWin.Left = (Constants.ControlPanelX / 2) + 500;
                            pinWin.Top = (Constants.ControlPanelY / 2) + 400;
                            pinWin.ResizeMode = ResizeMode.NoResize;
                            pinWin.ShowInTaskbar = false;
                            pinWin.WindowStyle = WindowStyle.None;
                            pinWin.ShowDialog();

                            // After the prompt closes, IsPinVerified says whether the PIN was
                            // accepted. It is reset in both branches so the next attempt starts
                            // false.
                            if (Constants.IsPinVerified)
                            {
                                Constants.IsPinVerified = false;

                                var pinCheck = WELMEZA.API.userData.pin_protection.pin;
                                isUsePin = false;

                                btnPinControl.IsChecked = false;
                                Constants.IsPinRequired = false;
                                // Clearing Pin and Time is what the rest of this control reads as
                                // "no PIN".
                                Settings.Default.Pin = "";
                                Settings.Default.Time = "";
                                homePageControl.btnProtectionPin.Visibility = Visibility.Visible;
                                Constants.WriteServiceData(Constants.IsPinRequired, Constants.IsVpn);
                            }
                            else
                            {
                                // On failure the sender toggle is set to checked.
                                Constants.IsPinVerified = false;
                                (sender as System.Windows.Controls.Primitives.ToggleButton).IsChecked = true;

                            }

                        }
                    }
                }
                // Raised whichever branch ran above.
                if (btnPinControlClicked != null)
                {
                    btnPinControlClicked(sender, e);
                }
            }
            catch (Exception ex)
            {
                Constants.WriteLog(Constants.Logfilename, "MainControl btnPinControl_Click" + ex.Message.ToString());
            }
        }

        /// <summary>
        /// Sets the menu labels from the language table using fixed keys.
        /// </summary>
        private void UpdateListview()
        {
            txtProtectiononoff.Text = Constants.GetNameByLanguage("ProtectionOnOff");
            txtPinProtection.Text = Constants.GetNameByLanguage("PinProtection");
            txtAppBlock.Text = Constants.GetNameByLanguage("AppBlockList");
            txtWebsiteBlacklist.Text = Constants.GetNameByLanguage("WebsiteBlackList");
            txtMenuSetting.Text = Constants.GetNameByLanguage("Setting");
            txtLogout.Text = Constants.GetNameByLanguage("Logout");
        }

        /// <summary>
        /// Depth-first search of the visual tree for an element whose runtime type is exactly
        /// targetType (subclasses do not match) and whose Name equals ControlName. Returns the
        /// first match in child order, or null when the parent is null or nothing matches.
        /// </summary>
        public static T FindControl<T>(UIElement parent, Type targetType, string ControlName) where T : FrameworkElement
        {
            if (parent == null) return null;

            // The cast to T only happens once the runtime type already equals targetType, so
            // targetType must be T or a type derived from it.
            if (parent.GetType() == targetType && ((T)parent).Name == ControlName)
            {
                return (T)parent;
            }
            T result = null;
            int count = VisualTreeHelper.GetChildrenCount(parent);
            for (int i = 0; i < count; i++)
            {
                UIElement child = (UIElement)VisualTreeHelper.GetChild(parent, i);

                // The search stops at the first child subtree that contains a match.
                if (FindControl<T>(child, targetType, ControlName) != null)
                {
                    result = FindControl<T>(child, targetType, ControlName);
                    break;
                }

            }
            return result;
        }
        #endregion
        #region event Method
        #region Nav-Bar's Event Method
        /// <summary>
        /// On load: localise the menu, check the VPN state (this finishes synchronously), then
        /// align the PIN state with API.userData.
        /// </summary>
        private async void _this_Loaded(object sender, RoutedEventArgs e)
        {
            try
            {
                UpdateListview();
                await checkVpnOnOff();
                UpdatePinState();
            }
            catch (Exception ex)
            {
                Constants.WriteLog(Constants.Logfilename, "MainControl _this_Loaded :" + ex.Message.ToString());
            }
        }
        /// <summary>
        /// Brings the saved PIN hash, the PIN flags, the PIN toggle and the set-up button in line
        /// with API.userData.pin_protection; run on load and after each sync reply.
        /// </summary>
        private void UpdatePinState()
        {
            try
            {
                // The server's PIN is hashed again on every run. The salt is random, so the saved
                // Pin string changes each time even when the PIN does not.
                if (WELMEZA.API.userData.pin_protection != null)
                {
                    Settings.Default.Pin = HashPin(WELMEZA.API.userData.pin_protection.pin.ToString());
                    Settings.Default.Time = WELMEZA.API.userData.pin_protection.time.ToString();
                }
                else
                {
                    Settings.Default.Pin = "";
                    Settings.Default.Time = "";
                }
                Settings.Default.Save();
                // Both values set turns the toggle and IsPinRequired on and hides the set-up
                // button. Otherwise all three go the other way.
                if (!string.IsNullOrEmpty(Settings.Default.Pin) && !string.IsNullOrEmpty(Settings.Default.Time))
                {
                    btnPinControl.IsChecked = true;
                    Constants.IsPinRequired = true;
                    homePageControl.btnProtectionPin.Visibility = Visibility.Hidden;
                }
                else
                {
                    btnPinControl.IsChecked = false;
                    Constants.IsPinRequired = false;
                    homePageControl.btnProtectionPin.Visibility = Visibility.Visible;
                }
                // isPinProtected copies the final toggle state for BtnUninstallEventClicked.
                if (btnPinControl.IsChecked == true)
                {
                 
                  
                    Constants.isPinProtected = true;
                }
                else
                {
                    Constants.isPinProtected = false;
                }

            }
            catch (Exception ex)
            {
                Constants.WriteLog(Constants.Logfilename, "MainControl UpdatePinState :" + ex.Message.ToString());
            }
        }
        /// <summary>
        /// Empty handler.
        /// </summary>
        private void menuList_Loaded(object sender, RoutedEventArgs e)
        {

        }
        #endregion
        #region Logout
        /// <summary>
        /// Empty handler.
        /// </summary>
        private void stk_pn2_Loaded(object sender, RoutedEventArgs e)
        {

        }
        #endregion
        #region FAQ
        /// <summary>
        /// Opens the FAQ web view as a fixed-size modal window. PreviewMouseDown fires for any
        /// mouse button, before the item's own handling.
        /// </summary>
        private void ListViewItem_PreviewMouseDown(object sender, MouseButtonEventArgs e)
        {
            Window Fwindow = new Window();
            FAQWebViewControl faqWeb = new FAQWebViewControl();
            Fwindow.Height = 900;
            Fwindow.Width = 600;
            Fwindow.Left = 400;
            Fwindow.Top = 100;
            Fwindow.ShowInTaskbar = false;
            Fwindow.WindowStyle = WindowStyle.None;

            Fwindow.Content = faqWeb;
            Fwindow.ShowDialog();
        }

        #endregion

        #endregion
    }
}
