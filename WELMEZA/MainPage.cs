/*
 * The program's window: a borderless form with the title-bar buttons at its top right and the
 * library's WPF controls in an ElementHost below. It shows MainControl for a saved login, else
 * LoginCotrol, and does the host's part of each job that the controls raise events for: email and
 * social login, sign-up, live chat, protection on/off, PIN removal, the PIN gate on open, PIN
 * retrieval, profile update, subscription, uninstall and logout. A close by the user hides it to
 * the tray unless IsMainPageExit is set; Windows shutdown, logoff and the program's exit close it.
 * One MainControl serves the whole run, because its home view is a single static page that can sit
 * in one frame only; each new MainPage takes it over from the last.
 */
using JEU_CONTROLS;
using JEU_CONTROLS.ViewModel;
using Newtonsoft.Json;
using System;
using System.Diagnostics;
using System.Linq;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.Windows;
using System.Windows.Forms;
using System.Windows.Forms.Integration;
using ButtonBase = System.Windows.Controls.Primitives.ButtonBase;
using MessageBox = System.Windows.MessageBox;
using UserControl = System.Windows.Controls.UserControl;
using Window = System.Windows.Window;

namespace WELMEZA
{
    /// <summary>
    /// Holds two statics: instance, the page built last, and mainControl, which is shared by every
    /// page. Everything else belongs to one form.
    /// </summary>
    public class MainPage : Form
    {
        /// <summary>
        /// Assigned in the constructor, not in Instance, so any new MainPage becomes the Instance,
        /// whoever builds it.
        /// </summary>
        private static MainPage instance;
        /// <summary>
        /// Created once and subscribed once. Its handlers are static or go through Instance, so
        /// they act on the current page, not on the page that created the control.
        /// </summary>
        private static MainControl mainControl;
        private FormControlBox formControlBox;
        private Panel titlePanel;
        private ElementHost elementHost;
        /// <summary>
        /// Set before a real exit; otherwise a close by the user only hides the form.
        /// </summary>
        public bool IsMainPageExit = false;

        /// <summary>
        /// The MainPage built last, built on first use.
        /// </summary>
        public static MainPage Instance
        {
            // The new page is not kept here; the constructor stores itself in instance, which is
            // then returned.
            get
            {
                if (instance == null)
                {
                    new MainPage();
                }
                return instance;
            }
        }

        public MainPage()
        {
            InitializeComponent();
            // The tray program marshals to the page before it may have been shown.
            CreateHandle();
            // The old page is captured before instance changes, so Instance already gives the new
            // page while the old one closes.
            MainPage previous = instance;
            instance = this;
            if (previous != null && !previous.IsDisposed)
            {
                // A WPF element can sit in only one host. The old host lets go of the shared
                // MainControl before this page's ShowMainControl hosts it again.
                previous.elementHost.Child = null;
                // Close called from code still reports CloseReason.UserClosing. Without this flag,
                // FormClosing would cancel the close and only hide the old page.
                previous.IsMainPageExit = true;
                previous.Close();
            }
            // The saved adapter DNS servers are copied into Constants before any view appears, so
            // WriteServiceData has them to write.
            Constants.DefaultDNS1 = Properties.Settings.Default.DefaultDNS1;
            Constants.DefaultDNS2 = Properties.Settings.Default.DefaultDNS2;
            Constants.DefaultDNS3 = Properties.Settings.Default.DefaultDNS3;
            // Move and Resize fire only on later changes, so the starting position and size are
            // recorded once here.
            UpdateControlPanel(this, EventArgs.Empty);
            // The saved login flag picks the first view. The view is shown before
            // Constants.IsLogin is set, and TrayAppContext.CheckLogin runs last.
            if (Properties.Settings.Default.IsLogin)
            {
                ShowMainControl();
                Constants.IsLogin = true;
                TrayAppContext.CheckLogin();
            }
            else
            {
                ShowLogin();
            }
        }

        #region Members the tray program calls
        /// <summary>
        /// A static pass-through, so the tray program logs to the same file under LocalPath.
        /// </summary>
        public static void WriteLog(string file, string message)
        {
            Constants.WriteLog(file, message);
        }

        /// <summary>
        /// Describes the first adapter that is up and not loopback: its IPv4 address, its DNS
        /// servers joined by ",", the names of all such adapters and its type. All are empty when
        /// there is none.
        /// </summary>
        public static void WifiInf(out string ip, out string dns, out string[] adapterNames, out string type)
        {
            // The outputs are emptied first, so they stay empty when no adapter is up or when
            // reading its properties throws.
            ip = "";
            dns = "";
            type = "";
            // The first adapter follows the order the system lists them in. With an Ethernet and a
            // Wi-Fi adapter both up, only the one listed first is described.
            var adapters = NetworkInterface.GetAllNetworkInterfaces()
                .Where(nic => nic.OperationalStatus == OperationalStatus.Up && nic.NetworkInterfaceType != NetworkInterfaceType.Loopback).ToArray();
            adapterNames = adapters.Select(nic => nic.Name).ToArray();
            try
            {
                if (adapters.Length > 0)
                {
                    IPInterfaceProperties properties = adapters[0].GetIPProperties();
                    // Only the first IPv4 address is taken; an adapter with only IPv6 addresses
                    // gives an empty ip. The DNS list keeps both families, joined with no spaces.
                    ip = properties.UnicastAddresses.Where(a => a.Address.AddressFamily == AddressFamily.InterNetwork).Select(a => a.Address.ToString()).FirstOrDefault() ?? "";
                    dns = string.Join(",", properties.DnsAddresses.Select(a => a.ToString()));
                    type = adapters[0].NetworkInterfaceType.ToString();
                }
            }
            catch (Exception ex)
            {
                WriteLog(Constants.Logfilename, "MainPage WifiInf : " + ex.Message);
            }
        }

        /// <summary>
        /// Does nothing until the main view has been built once; while only the login view has been
        /// shown, mainControl is null.
        /// </summary>
        public void callSyncApi()
        {
            if (mainControl != null)
            {
                mainControl.callSyncApi();
            }
        }

        public void ShowRetrivePinPopUp()
        {
            if (mainControl != null)
            {
                mainControl.CheckPinWindow();
            }
        }

        public void closeApplication()
        {
            // Application.Exit closes forms with CloseReason.ApplicationExitCall, which
            // MainPage_FormClosing does not cancel.
            System.Windows.Forms.Application.Exit();
        }
        #endregion

        #region Views
        /// <summary>
        /// Handlers are attached only when the control is created. Showing it again after a logout
        /// and a new login does not add second subscriptions that would run each action twice.
        /// </summary>
        private void ShowMainControl()
        {
            if (mainControl == null)
            {
                mainControl = new MainControl();
                mainControl.VPNStartStopEventHandler += VpnStartStop;
                mainControl.LogoutEventPressed += Logout;
                mainControl.UpdateUserAccountPassed += UpdateProfile;
                mainControl.AccountSubscribeEventClicked += Subscribe;
                mainControl.UninstallEvenClickHandler += (sender, e) => Uninstall();
                mainControl.UninstallApplicationEvent += UninstallWithPin;
                mainControl.LiveChatButtonPressed += LiveChat;
                mainControl.CheckPinEventCalled += CheckPin;
                // Hides whichever page is current, through Instance.
                mainControl.CloseMainPageEventHadler += (sender, e) => Instance.Hide();
                mainControl.RetrievePinEventCalled += RetrievePin;
                mainControl.btnPinControlClicked += PinControlClicked;
            }
            elementHost.Child = mainControl;
        }

        private void ShowLogin()
        {
            // A new login view each time. Its lambdas capture this instance and read its text
            // boxes when the event fires.
            LoginCotrol login = new LoginCotrol();
            login.txtDescription.Text = Constants.GetNameByLanguage("LoginDescription");
            login.txtForgotPassword.Text = Constants.GetNameByLanguage("ForgotPassword");
            login.txtDnAccount.Text = Constants.GetNameByLanguage("DontHaveAccount");
            login.txtJoinUs.Text = Constants.GetNameByLanguage("JoinUs");
            // 0 marks an e-mail login. SaveLogin reads the token and id from API.userData, so
            // whatever raises LoginPassed must have filled it first.
            login.LoginPassed += (sender, e) => SaveLogin(login.txtEmail.email.Text, login.txtPassword.titleText.Text, 0);
            // Social media 1 is Google and 2 is Facebook. Each attempt gets a fresh panel.
            login.PostGoogleLoginEvent += (sender, e) => SocialLogin(new LoginSignUPGoogle(), 1);
            login.PostFacebookLoginEvent += (sender, e) => SocialLogin(new LoginSignUPFB(), 2);
            login.JoinUsLinkClicked += (sender, e) => ShowSignUp();
            login.btnLiveChat.LiveChatButtonPressed += LiveChat;
            elementHost.Child = login;
        }

        private void ShowSignUp()
        {
            SignUpControl signUp = new SignUpControl();
            signUp.txtDesc.Text = Constants.GetNameByLanguage("SignUpDescription");
            signUp.txtTerms.Text = Constants.GetNameByLanguage("TermsAndConditions");
            signUp.txtPrivacyPolicy.Text = Constants.GetNameByLanguage("PrivacyPolicy");
            signUp.lnkLogin.Text = Constants.GetNameByLanguage("HaveAccountLogin");
            signUp.btnRegister.RegisterButtonPressed += (sender, e) => Register(signUp);
            signUp.LoginLinkClicked += (sender, e) => ShowLogin();
            // The service makes the account on the first social login, so a social sign-up is that
            // login; the Google panel fetches the profile only for "Login".
            signUp.PostGoogleSignUpEvent += (sender, e) => { API.authType = "Login"; SocialLogin(new LoginSignUPGoogle(), 1); };
            // The Facebook path sets no authType before opening its panel.
            signUp.PostFacebookSignUpEvent += (sender, e) => SocialLogin(new LoginSignUPFB(), 2);
            signUp.btnLiveChat.LiveChatButtonPressed += LiveChat;
            elementHost.Child = signUp;
        }

        /// <summary>
        /// ShowDialog blocks until the window closes, so callers such as SocialLogin read the
        /// panel's results on the next line. Width and height are WPF device-independent units.
        /// </summary>
        private static void ShowInWindow(object content, double width, double height)
        {
            Window window = new Window
            {
                Content = content,
                Width = width,
                Height = height,
                WindowStartupLocation = WindowStartupLocation.CenterScreen,
                ShowInTaskbar = false
            };
            window.ShowDialog();
        }
        #endregion

        #region Login, sign-up and logout
        /// <summary>
        /// Keeps the session that API.userData now holds, in the saved settings and in Constants,
        /// then shows the main view and syncs it.
        /// </summary>
        private static void SaveLogin(string email, string password, int socialMedia)
        {
            // Settings are saved before Constants is updated. Any exception, such as a null
            // API.userData, is logged and skips the remaining steps.
            try
            {
                Properties.Settings.Default.IsLogin = true;
                Properties.Settings.Default.Email = email;
                // Social logins pass an empty password, so none is kept for them.
                Properties.Settings.Default.Password = password;
                Properties.Settings.Default.Token = API.userData.token;
                // The id is stored as text in the settings; Logout sets it back to "".
                Properties.Settings.Default.id = API.userData.id.ToString();
                Properties.Settings.Default.name = API.userData.name;
                Properties.Settings.Default.SocialMedia = socialMedia;
                Properties.Settings.Default.Save();
                Constants.usertoken = API.userData.token;
                Constants.id = API.userData.id;
                Constants.email = email;
                Constants.name = API.userData.name;
                Constants.password = password;
                Constants.SocialMedia = socialMedia;
                Constants.IsLogin = true;
                // Goes through Instance because this method is static; if no page exists yet, this
                // builds one.
                Instance.ShowMainControl();
                // Syncs straight away so the new session's plan and PIN reach the main view.
                mainControl.callSyncApi();
            }
            catch (Exception ex)
            {
                WriteLog(Constants.Logfilename, "MainPage SaveLogin : " + ex.Message);
            }
        }

        /// <summary>
        /// Runs the Google (1) or Facebook (2) panel in a modal window; once it has signed the user
        /// in, logs in to the service with that profile.
        /// </summary>
        private static async void SocialLogin(UserControl panel, int socialMedia)
        {
            try
            {
                // Clears any flag left by an earlier panel, so only a panel that sets it during
                // this window counts as a sign-in.
                API.initLogin = false;
                ShowInWindow(panel, 500, 700);
                // Closing the window without signing in leaves the flag false, and nothing more
                // happens.
                if (!API.initLogin)
                {
                    return;
                }
                API.initLogin = false;
                // For example, socialMedia 2 takes FB_Email, FB_AccessToken and FB_Id; any value
                // other than 1 takes the Facebook fields.
                string email = socialMedia == 1 ? API.Google_User_Email : API.FB_Email;
                string token = socialMedia == 1 ? API.accessToken : API.FB_AccessToken;
                string profileId = socialMedia == 1 ? API.profile_id : API.FB_Id;
                API.Transaction transaction = await API.LoginCall(email, "", socialMedia, token, Constants.device_name, profileId, Constants.macAddress);
                // Post has already logged the failure; the user sees no message.
                if (transaction == null)
                {
                    return;
                }
                if (!transaction.status)
                {
                    MessageBox.Show(transaction.msg);
                    return;
                }
                // Round trip: data holds a JSON token, so it is written back to text and read as
                // UserData. A null data gives null userData, and SaveLogin then fails in its try
                // and logs the error.
                API.userData = JsonConvert.DeserializeObject<API.UserData>(JsonConvert.SerializeObject(transaction.data));
                // These two settings are not saved here; the Save call in SaveLogin stores them
                // with the rest.
                Properties.Settings.Default.AccessToken = token;
                Properties.Settings.Default.profile_id = profileId;
                SaveLogin(email, "", socialMedia);
            }
            catch (Exception ex)
            {
                WriteLog(Constants.Logfilename, "MainPage SocialLogin : " + ex.Message);
            }
        }

        private async void Register(SignUpControl signUp)
        {
            try
            {
                string password = signUp.txtPassword.titleText.Text;
                // Every EmailBoxEx writes this one static flag, so it holds the result for
                // whichever box changed last.
                if (!Constants.CorretEmail)
                {
                    MessageBox.Show("Please enter valid email address");
                }
                else if (string.IsNullOrEmpty(password) || password != signUp.txtCPassword.titleText.Text)
                {
                    MessageBox.Show("Password and confirm password do not match");
                }
                else if (signUp.IAgreeRBTN.IsChecked != true)
                {
                    MessageBox.Show("Please agree to the terms and the privacy policy");
                }
                else
                {
                    API.Transaction transaction = await API.Register(signUp.txtEmail.email.Text, password, Constants.device_name, Constants.macAddress);
                    if (transaction != null)
                    {
                        // The service's message is shown on success and on failure. Only success
                        // switches to the login view, where the new account can sign in.
                        MessageBox.Show(transaction.msg);
                        if (transaction.status)
                        {
                            ShowLogin();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                WriteLog(Constants.Logfilename, "MainPage Register : " + ex.Message);
            }
        }

        /// <summary>
        /// Clears only the saved login flag, token and id. The saved e-mail and password stay, and
        /// because IsLogin is false, the next start shows the login view.
        /// </summary>
        private static void Logout(object sender, RoutedEventArgs e)
        {
            Properties.Settings.Default.IsLogin = false;
            Properties.Settings.Default.Token = "";
            Properties.Settings.Default.id = "";
            Properties.Settings.Default.Save();
            Constants.IsLogin = false;
            // A fresh object, so later reads of pin_protection give null instead of the old user's
            // PIN.
            API.userData = new API.UserData();
            Instance.ShowLogin();
        }

        private static void LiveChat(object sender, RoutedEventArgs e)
        {
            ShowInWindow(new LiveChatControl(), 450, 600);
        }
        #endregion

        #region Protection and PIN
        /// <summary>
        /// Constants.IsVpn is read after the await, so the saved value is whatever the toggle left
        /// there.
        /// </summary>
        private static async void VpnStartStop(object sender, RoutedEventArgs e)
        {
            await mainControl.checkVpnOnOffDirect();
            Properties.Settings.Default.IsVpnOn = Constants.IsVpn;
            Properties.Settings.Default.Save();
        }

        /// <summary>
        /// After the toggle, a PIN that is still on record while the toggle is off was just turned
        /// off with the PIN, so the service forgets it too.
        /// </summary>
        private static async void PinControlClicked(object sender, RoutedEventArgs e)
        {
            // Comparing with false skips the indeterminate state (null). Without a PIN on record
            // there is nothing to remove.
            if (mainControl.btnPinControl.IsChecked == false && API.userData.pin_protection != null)
            {
                // A null reply does nothing more; Post has logged it.
                API.Transaction transaction = await API.RemovePin();
                if (transaction != null && transaction.status)
                {
                    API.userData.pin_protection = null;
                }
                else if (transaction != null)
                {
                    MessageBox.Show(transaction.msg);
                }
            }
        }

        private static async void CheckPin(object sender, RoutedEventArgs e)
        {
            // validPin is set before the check. Afterwards, Constants.IsPinMatch decides whether
            // the page is shown or stays hidden.
            MainControl.confirmAndRetrievePopUp.validPin = true;
            await MainControl.confirmAndRetrievePopUp.CheckPin();
            if (Constants.IsPinMatch)
            {
                Instance.Show();
            }
            else
            {
                Instance.Hide();
            }
        }

        private static async void RetrievePin(object sender, RoutedEventArgs e)
        {
            API.Transaction transaction = await API.RetrievePin();
            if (transaction != null)
            {
                // The service's message is passed on with the localized RetrivePin title.
                mainControl.RetrieveSuccessChat(Constants.GetNameByLanguage("RetrivePin"), transaction.msg);
            }
        }
        #endregion

        #region Profile, subscription and uninstall
        /// <summary>
        /// The sender is the editor's save button, whose DataContext is the checked profile.
        /// </summary>
        private static async void UpdateProfile(object sender, RoutedEventArgs e)
        {
            try
            {
                // The cast throws if the sender is not a FrameworkElement holding an
                // EditUserProfile; the catch logs that.
                EditUserProfile profile = (EditUserProfile)((FrameworkElement)sender).DataContext;
                API.Transaction transaction = await API.UpdateProfile(profile);
                if (transaction == null)
                {
                    return;
                }
                MessageBox.Show(transaction.msg);
                if (transaction.status)
                {
                    // Each chained assignment sets the Constants field first, then stores the same
                    // value in the settings.
                    Properties.Settings.Default.name = Constants.name = profile.name;
                    Properties.Settings.Default.Email = Constants.email = profile.email;
                    // A new password is kept only for e-mail logins (SocialMedia 0). An empty
                    // password field keeps the old one.
                    if (!string.IsNullOrEmpty(profile.password) && Properties.Settings.Default.SocialMedia == 0)
                    {
                        Properties.Settings.Default.Password = Constants.password = profile.password;
                    }
                    Properties.Settings.Default.Save();
                    // The editor closes only on success. After a failure it stays open with the
                    // typed values.
                    Window.GetWindow((DependencyObject)sender).Close();
                }
            }
            catch (Exception ex)
            {
                WriteLog(Constants.Logfilename, "MainPage UpdateProfile : " + ex.Message);
            }
        }

        private static void Subscribe(object sender, RoutedEventArgs e)
        {
            PricingPlanControl pricing = new PricingPlanControl();
            // Continue swaps the content of the pricing window for the payment page, so the second
            // step stays in the same 600 by 650 window.
            pricing.btnContinue.ContinueButtonPressed += (s, args) =>
            {
                PaymentPage payment = new PaymentPage();
                // Subscribing to the routed Click event through AddHandler needs only that a Click
                // reaches this element. The refresh then syncs the shared main view.
                payment.btnRefreshpayment.AddHandler(ButtonBase.ClickEvent, new RoutedEventHandler((s2, args2) => mainControl.callSyncApi()));
                Window.GetWindow(pricing).Content = payment;
            };
            ShowInWindow(pricing, 600, 650);
        }

        private static async void UninstallWithPin(object sender, RoutedEventArgs e)
        {
            // Sends Constants.UninstallPin as the PIN, the user id as text and attempt 0.
            API.Transaction transaction = await API.CheckPinCall(Constants.id.ToString(), Constants.UninstallPin, 0);
            if (transaction != null && transaction.status)
            {
                MainControl.CloseUninstallDialog();
                Uninstall();
            }
            else
            {
                // A null reply has no service message, so a fixed text is shown instead.
                MessageBox.Show(transaction == null ? "Please enter a valid pin" : transaction.msg);
            }
        }

        private static void Uninstall()
        {
            try
            {
                // If UninstallApp is empty or cannot start, Process.Start throws. The catch logs
                // it, and QuitWindow does not run, so the program stays open.
                Process.Start(Constants.UninstallApp);
                TrayAppContext.QuitWindow();
            }
            catch (Exception ex)
            {
                WriteLog(Constants.Logfilename, "MainPage Uninstall : " + ex.Message);
            }
        }
        #endregion

        #region Form
        /// <summary>
        /// WinForms pixel values, stored as doubles for the controls.
        /// </summary>
        private void UpdateControlPanel(object sender, EventArgs e)
        {
            Constants.ControlPanelX = Left;
            Constants.ControlPanelY = Top;
            Constants.ControlPanelWidth = Width;
            Constants.ControlPanelHeight = Height;
        }

        private void MainPage_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Only a user close is turned into a hide. Shutdown, logoff, Task Manager and
            // Application.Exit report other reasons and close the form.
            if (!IsMainPageExit && e.CloseReason == CloseReason.UserClosing)
            {
                e.Cancel = true;
                Hide();
            }
        }

        /// <summary>
        /// Docking follows reverse z-order. The title panel, added last, is docked first and takes
        /// the top 26 pixels, and the element host, added first, fills what is left of the 1000 by
        /// 650 client area.
        /// </summary>
        private void InitializeComponent()
        {
            this.formControlBox = new FormControlBox();
            this.titlePanel = new Panel();
            this.elementHost = new ElementHost();
            this.titlePanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // formControlBox
            // 
            this.formControlBox.Dock = DockStyle.Right;
            this.formControlBox.Name = "formControlBox";
            // 
            // titlePanel
            // 
            this.titlePanel.Controls.Add(this.formControlBox);
            this.titlePanel.Dock = DockStyle.Top;
            this.titlePanel.Height = 26;
            this.titlePanel.Name = "titlePanel";
            // 
            // elementHost
            // 
            this.elementHost.Dock = DockStyle.Fill;
            this.elementHost.Name = "elementHost";
            // 
            // MainPage
            // 
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(1000, 650);
            this.Controls.Add(this.elementHost);
            this.Controls.Add(this.titlePanel);
            this.FormBorderStyle = FormBorderStyle.None;
            this.Icon = Properties.Resources.TrayIcon;
            this.Name = "MainPage";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "WELMEZA";
            this.FormClosing += new FormClosingEventHandler(this.MainPage_FormClosing);
            this.Move += new EventHandler(this.UpdateControlPanel);
            this.Resize += new EventHandler(this.UpdateControlPanel);
            this.titlePanel.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion
    }
}
