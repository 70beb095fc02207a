/*
 * Starts the tray program and sends every later launch to the copy already running. Main stores
 * device identity and the saved session in Constants, picks English or French resource files from
 * the current culture, and moves helper folders out of the WELMEZA folder. It then takes a named
 * global mutex: the first holder runs TrayAppContext under Application.Run, while a later launch
 * writes RunProgram.txt and exits. TrayAppContext watches that file and reopens the main page when
 * it changes. Its tray click and Open item lead to the same page, asking for the PIN first when
 * pin protection is set.
 */
using JEU_CONTROLS;
using JEU_CONTROLS.Model;
using Microsoft.Win32;
using Newtonsoft.Json;
using System;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net.NetworkInformation;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Threading;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Forms;
using Application = System.Windows.Forms.Application;

namespace WELMEZA
{
    static class Program
    {
        [DllImport("user32")]
        public static extern bool PostMessage(IntPtr hwnd, int msg, IntPtr wparam, IntPtr lparam);

        [DllImport("User32", EntryPoint = "ShowWindow")]
        private static extern int ShowWindow(int hwnd, int nCmdShow);

        [DllImport("user32")]
        public static extern int RegisterWindowMessage(string message);
        /// <summary>
        /// HWND_BROADCAST is the Win32 handle value that addresses every top-level window.
        /// </summary>
        public const int HWND_BROADCAST = 0xffff;
        /// <summary>
        /// RegisterWindowMessage returns the same id in every process that registers the same
        /// string, so separate instances agree on this id.
        /// </summary>
        public static readonly int WM_RETAINAIRPOINT = Program.RegisterWindowMessage("Retain WELMEZA Window");
        /// <summary>
        /// Read by the TrayAppContext constructor to decide whether the page starts hidden; the
        /// constructor resets it to false after hiding.
        /// </summary>
        public static bool LaunchedViaStartup { get; set; }

        /// <summary>
        /// Names the global mutex that marks a running instance; every copy must use the same
        /// string, or the single-instance check in Main will not see the others.
        /// </summary>
        private static string appGuid = "c6ee1181-3ed0-4d15-99e1-4a86b3ce90e4";
        /// <summary>
        /// Takes the first network interface that is up and not loopback, and stores its
        /// PhysicalAddress text (hex digits without separators) and the machine name in both
        /// Constants and saved settings. The address is null when no such interface exists, and
        /// interface order decides which adapter wins when several are up.
        /// </summary>
        public static void GetDeviceMacAddress()
        {
            var deviceName = System.Environment.MachineName;
            var macid = NetworkInterface.GetAllNetworkInterfaces()
                   .Where(nic => nic.OperationalStatus == OperationalStatus.Up && nic.NetworkInterfaceType != NetworkInterfaceType.Loopback)
                   .Select(nic => nic.GetPhysicalAddress().ToString()).FirstOrDefault();
            Properties.Settings.Default.MacAddress = macid;
            Constants.device_name = deviceName;
            Constants.macAddress = macid;
            Properties.Settings.Default.MachineName = deviceName;
            Properties.Settings.Default.Save();
        }


        [STAThread]
        static void Main()
        {
            // Every step sits in one try, so any failure, such as a non-numeric saved id, ends
            // Main after a log entry and no tray icon is shown.
            try {
                AddToStartUp();
                GetDeviceMacAddress();
                Constants.usertoken = Properties.Settings.Default.Token;
                // An empty id is skipped so Convert.ToInt32 is not asked to parse it; Constants.id
                // then keeps its default.
                if (Properties.Settings.Default.id != "")
                {
                    Constants.id = Convert.ToInt32(Properties.Settings.Default.id);
                }
                Constants.email = Properties.Settings.Default.Email;
                // Reads back the value GetDeviceMacAddress has just saved, so it matches the
                // current adapter.
                Constants.macAddress = Properties.Settings.Default.MacAddress;
                Constants.SocialMedia = Properties.Settings.Default.SocialMedia;
                Constants.name = Properties.Settings.Default.name;
                Constants.usertoken = Properties.Settings.Default.Token;
                Constants.password = Properties.Settings.Default.Password;
                // Clearing cached culture data makes CurrentCulture reflect the user's present
                // regional settings before the language is chosen.
                Thread.CurrentThread.CurrentCulture.ClearCachedData();
                Thread.CurrentThread.CurrentUICulture.ClearCachedData();
                CultureInfo ci = System.Globalization.CultureInfo.CurrentCulture;
                Constants.AppLanguage = ci.TwoLetterISOLanguageName;
                // Only an English culture gets the English files; every other language, not just
                // French, gets the French TSV and HTML files.
                if (Constants.AppLanguage == "en")
                {
                    Constants.LanguageFile = "WelmeZa_en.tsv";
                    Constants.Fileaboutus = "aboutusEn.html";
                    Constants.FAQFile = "sj_faq_en.html";
                }
                else {
                    Constants.LanguageFile = "WelmeZa_fr.tsv";
                    Constants.Fileaboutus = "aboutusFr.html";
                    Constants.FAQFile = "sj_faq_fr.html";
                }
                Constants.LocalPath = Environment.GetEnvironmentVariable("LocalAppData");
                // Directory.Move fails when the destination exists, so an older SJUN at the top of
                // LocalAppData is deleted first and the copy inside WELMEZA then replaces it.
                if (Directory.Exists(Constants.LocalPath + @"\WELMEZA\SJUN"))
                {
                    if (Directory.Exists(Constants.LocalPath + @"\SJUN"))
                    {
                        Directory.Delete(Constants.LocalPath + @"\SJUN", true);
                    }
                    Directory.Move(Constants.LocalPath + @"\WELMEZA\SJUN", Constants.LocalPath + @"\SJUN");
                }
                // Same move for the DNS service folder. DnsServicePath is set again just after,
                // with a trailing backslash, and that form is the one later code sees.
                if (Directory.Exists(Constants.LocalPath + @"\WELMEZA\SJDnsService"))
                {
                    if (Directory.Exists(Constants.LocalPath + @"\SJDnsService"))
                    {
                        Directory.Delete(Constants.LocalPath + @"\SJDnsService", true);
                        Directory.Move(Constants.LocalPath + @"\WELMEZA\SJDnsService", Constants.LocalPath + @"\SJDnsService");
                    }
                    else
                    {
                        Directory.Move(Constants.LocalPath + @"\WELMEZA\SJDnsService", Constants.LocalPath + @"\SJDnsService");
                    }
                    Constants.DnsServicePath = Constants.LocalPath + @"\SJDnsService";
                }
                Constants.DnsServicePath = Constants.LocalPath + @"\SJDnsService\";
                Constants.UninstallApp = Constants.LocalPath + @"\SJUN\SJ_UNINSTALL.exe";
                // LocalPath becomes the app's own folder only after the sibling folders above were
                // resolved from the bare LocalAppData path.
                Constants.LocalPath = Constants.LocalPath + @"\WELMEZA\";
                // The TSV must exist before it is read, so creation comes first.
                LanguageClass.CreateLanguageFile(Constants.LanguageFile);//create TSV File
                LanguageClass.GetDataFromFiles(Constants.LanguageFile);//Read TSV File
                var appName = Assembly.GetExecutingAssembly().GetName().Name;
                Constants.AppName = appName;

                // Prevent the app from starting multiple instances
                bool createdNew = false;
                // The Global prefix makes the mutex visible across all user sessions. With
                // initiallyOwned true, createdNew tells whether this process is the first holder.
                // The using block keeps the mutex held until Application.Run returns, so later
                // launches keep seeing createdNew false.
                using (var mutex = new Mutex(true, "Global\\" + appGuid, out createdNew))
                {
                    // A second launch looks for another process of the same name that has a real
                    // main window. If one is found, count becomes 1 and this launch returns
                    // without contacting it.
                    if (!createdNew)
                    {
                        var procList = Process.GetProcessesByName(appName);
                        int count = 0;
                        foreach (var proc in procList)
                        {
                            if (proc.Id != Process.GetCurrentProcess().Id)
                            {
                                var mainWindowHandle = proc.MainWindowHandle;
                                if (mainWindowHandle.ToInt32() != 0)
                                {
                                    count++;
                                    break;
                                }
                            }
                        }
                        // No visible window was found, so the running instance is signalled
                        // through the file: its watcher sees RunProgram.txt change and reopens the
                        // main page. AppendAllText adds a line, then the StreamWriter, which is
                        // not in append mode, rewrites the file so it holds only the newest
                        // request line.
                        if (count == 0)
                        {
                            //App exists but form is closed. 
                            string strReplaceString = "Open Request Date time [";
                            strReplaceString += DateTime.Now.ToString("dd/MM/yyyy hh:mm:ss tt") + "]";
                            // Replace relies on the executable being named WELMEZA.exe; the file
                            // sits beside it, in the folder TrayAppContext watches.
                            string filePath = Application.ExecutablePath.Replace("WELMEZA.exe", "RunProgram.txt");
                            File.AppendAllText(filePath, Environment.NewLine + strReplaceString);
                            using (StreamWriter sw = new StreamWriter(filePath))
                            {
                                sw.Write(strReplaceString);
                            }
                            return;
                        }
                    }
                    else
                    {
                        // This process already owns the mutex from its constructor, and a Mutex
                        // can be re-acquired by its owning thread, so the wait returns at once.
                        mutex.WaitOne(5000, false);

                        System.Console.WriteLine("Here1");
                        Application.EnableVisualStyles();
                        Application.SetCompatibleTextRenderingDefault(false);
                        // Application.Run pumps messages until the context exits; the tray icon,
                        // not a form, keeps the program alive.
                        TrayAppContext context = new TrayAppContext();
                        Application.Run(context);
                    }
                }
            }
            catch (Exception ex)
            {
                MainPage.WriteLog("WELMEZALOG", "Prpgram Main :" + ex.Message.ToString());
            }
        }

        /// <summary>
        /// Writes a per-user Run value named WELMEZA.exe that points to the current executable, so
        /// Windows starts it at logon. The value is overwritten on every launch, so it follows the
        /// executable if it moves. Failures are logged and Main goes on.
        /// </summary>
        public static void AddToStartUp()
        {
            // Visual-style settings must be applied before any window is created, and this method
            // runs first in Main.
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            string appName = "WELMEZA.exe";
            string appPath = Application.ExecutablePath;
            // Add the application to startup.
            Microsoft.Win32.RegistryKey rk = Microsoft.Win32.Registry.CurrentUser.OpenSubKey("SOFTWARE\\Microsoft\\Windows\\CurrentVersion\\Run", true);
            try
            {
                rk.SetValue(appName, appPath);
                Console.WriteLine("Application added to startup.");
            }
            catch (Exception ex)
            {
                MainPage.WriteLog("WELMEZALOG", "Prpgram AddToStartUp :" + ex.Message.ToString());
            }
            finally
            {
                rk.Close();
            }
        }
    }

    /// <summary>
    /// Owns the tray icon and the cross-process reopen path for the whole run. Its static members
    /// (the icon, syncData, QuitWindow, openMainPageAsync, CheckLogin) are shared with other
    /// classes. Main creates it once, only after winning the mutex.
    /// </summary>
    public class TrayAppContext : System.Windows.Forms.ApplicationContext
    {
        public const int HWND_BROADCAST = 0xffff;
        public static readonly int WM_RETAINAIRPOINT = RegisterWindowMessage("Retain WELMEZA Window");
       
        /// <summary>
        /// The icon made by this initializer is replaced in the constructor; QuitWindow and
        /// OnApplicationExit hide the current one.
        /// </summary>
        public static NotifyIcon _notifyIcon = new NotifyIcon();
        /// <summary>
        /// These four are filled by WifiInf on first start; only WifiDns is used afterwards.
        /// </summary>
        private string WifiIP;
        private string WifiDns;
        private string NICType;
        private string[] adpName;
        public static API.Transaction syncData = new API.Transaction();

        [DllImport("user32")]
        public static extern bool SendMessage(IntPtr hwnd, int msg, IntPtr wparam, IntPtr lparam);

        [DllImport("user32")]
        public static extern int RegisterWindowMessage(string message);

        /// <summary>
        /// Order matters: the exit hook and tray icon come first, then the watched file is made to
        /// exist, then the watcher starts, then settings are loaded and the page is shown or
        /// hidden.
        /// </summary>
        public TrayAppContext()
        {
            try
            {
                Application.ApplicationExit += new EventHandler(this.OnApplicationExit);

                System.Windows.Forms.ContextMenu menu = new System.Windows.Forms.ContextMenu();
                System.Windows.Forms.MenuItem openItem = new System.Windows.Forms.MenuItem();
                openItem.Text = "Open";
                openItem.Click += new EventHandler(OpenItem_Click);
                menu.MenuItems.Add(openItem);
                _notifyIcon = new NotifyIcon()
                {
                    ContextMenu = menu,
                    Icon = Properties.Resources.TrayIcon,
                    Text = "WELMEZA",
                    Visible = true,
                };
                Constants.AppExePath = Application.ExecutablePath.Replace("WELMEZA.exe", "");
                // The file is created empty if missing, so the watcher has a target and a later
                // launch has something to change.
                if (!File.Exists(Application.ExecutablePath.Replace("WELMEZA.exe", "") + "RunProgram.txt"))
                {
                    File.Create(Application.ExecutablePath.Replace("WELMEZA.exe", "") + "RunProgram.txt").Close();
                }
                // Changed fires for any write, size, attribute or timestamp change of
                // RunProgram.txt. One request from Main writes twice, so the handler can run more
                // than once per launch.
                FileSystemWatcher watcher = new FileSystemWatcher(Application.ExecutablePath.Replace("WELMEZA.exe", ""))
                {
                    NotifyFilter = NotifyFilters.LastAccess | NotifyFilters.LastWrite
                   | NotifyFilters.FileName | NotifyFilters.DirectoryName
                   | NotifyFilters.Attributes | NotifyFilters.Size | NotifyFilters.CreationTime | NotifyFilters.Security
                };
                watcher.Changed += new FileSystemEventHandler(OnChanged);
                watcher.Filter = "RunProgram.txt";
                watcher.IncludeSubdirectories = true;
                watcher.EnableRaisingEvents = true;
                Program.GetDeviceMacAddress();
                Constants.IsVpn = Properties.Settings.Default.IsVpnOn;
                Constants.usertoken = Properties.Settings.Default.Token;
                Constants.macAddress = Properties.Settings.Default.MacAddress;
                // A saved login starts a sync at once through MainPage.Instance.
                if (Properties.Settings.Default.IsLogin)
                {
                    MainPage.Instance.callSyncApi();
                }
                // Only on the very first run, before the program has changed any DNS, the
                // adapter's current servers are saved as the defaults to restore later. IsLogin is
                // also cleared, so a first run never reuses a session.
                if (Properties.Settings.Default.IsFirstStart)
                {
                    Properties.Settings.Default.IsFirstStart = false;
                    Properties.Settings.Default.IsLogin = false;
                    MainPage.WifiInf(out WifiIP, out WifiDns, out adpName, out NICType);
                    Properties.Settings.Default.PrimaryDns = WifiDns;
                    // Example: WifiDns "x,y" gives DNS1 x, DNS2 y and DNS3 empty. A third entry is
                    // kept only when the list has exactly three parts, and blank parts become
                    // empty strings.
                    string[] dnsstring = WifiDns.Split(',');
                    Properties.Settings.Default.DefaultDNS1 = string.IsNullOrWhiteSpace(dnsstring[0]) ? "" : dnsstring[0];
                    Properties.Settings.Default.DefaultDNS2 = dnsstring.Length > 1 ? string.IsNullOrWhiteSpace(dnsstring[1]) ? "" : dnsstring[1] : "";
                    Properties.Settings.Default.DefaultDNS3 = dnsstring.Length == 3 ? string.IsNullOrWhiteSpace(dnsstring[2]) ? "" : dnsstring[2] : "";
                    Properties.Settings.Default.Save();
                    Constants.DefaultDNS1 = Properties.Settings.Default.DefaultDNS1;
                    Constants.DefaultDNS2 = Properties.Settings.Default.DefaultDNS2;
                    Constants.DefaultDNS3 = Properties.Settings.Default.DefaultDNS3;
                }
                // A startup launch keeps the page hidden and leaves only the tray icon. The flag
                // is cleared so later reopen paths show the page normally.
                if (!Program.LaunchedViaStartup)
                {
                   MainPage.Instance.Show();
                }
                else
                {
                   MainPage.Instance.Hide();
                   Program.LaunchedViaStartup = false;
                }
                _notifyIcon.MouseClick += _notifyIcon_MouseClick;
            }
            catch (Exception ex)
            {
                Constants.WriteLog(Constants.Logfilename, "TrayAppContext TrayAppContext :" + ex.Message);
            }
        }

         /// <summary>
         /// Left click: when pin protection is set and the page is hidden, any open confirm popup
         /// is closed and the PIN popup is shown instead of the page; otherwise the existing page
         /// is shown, or, when no open form is named MainPage, built anew through openMainPageAsync.
         /// </summary>
         private void _notifyIcon_MouseClick(object sender, MouseEventArgs e)
         {
             try
             {
                 var mainpageform = CheckOpenedForm("MainPage");
                 if (e.Button == MouseButtons.Left || e == null)
                 {
                     if (API.userData.pin_protection != null && mainpageform != null && !mainpageform.Visible)
                     {
                         try
                         {
                             if (MainControl.confirmAndRetrievePopUp != null)
                             {
                                 if (MainControl.confirmAndRetrievePopUp.IsVisible)
                                 {
                                     Window.GetWindow(MainControl.confirmAndRetrievePopUp).Close();
                                 }
                             }
                         }
                         catch (Exception ex)
                         {
                             Constants.WriteLog(Constants.Logfilename, "TrayAppContext _notifyIcon_MouseClick confirmAndRetrievePopUp :" + ex.Message);
                         }
                         MainPage.Instance.ShowRetrivePinPopUp();
                     }
                     else
                     {

                         if (mainpageform != null)
                         {
                             mainpageform.Show();
                         }
                         else
                         {
                             openMainPageAsync();
                             mainpageform = MainPage.Instance;
                             if (mainpageform.WindowState == FormWindowState.Minimized)
                             {
                                 mainpageform.WindowState = FormWindowState.Normal;
                             }

                             mainpageform.Activate();
                         }
                     }
                 }
             }
             catch (Exception ex)
             {
                 Constants.WriteLog(Constants.Logfilename, "TrayAppContext _notifyIcon_MouseClick :" + ex.Message);
             }
         }

         /// <summary>
         /// Linear search of Application.OpenForms by form Name. Returns the first match, or null
         /// when none matches or the enumeration throws.
         /// </summary>
         private System.Windows.Forms.Form CheckOpenedForm(string name)
         {
             try
             {
                 foreach (System.Windows.Forms.Form frm in System.Windows.Forms.Application.OpenForms)
                 {
                     if (frm.Name == name)
                     {
                         return frm;
                     }
                 }
                 return null;
             }
             catch (Exception ex)
             {
                 Constants.WriteLog(Constants.Logfilename, "TrayAppContext CheckOpenedForm :" + ex.Message);
                 return null;
             }
         }

        /// <summary>
        /// Raised on a worker thread when another launch writes RunProgram.txt, so the page is
        /// opened on the thread that owns it. openMainPageAsync has no await, so it runs to
        /// completion there and logs its own failures.
        /// </summary>
        private static void OnChanged(object sender, FileSystemEventArgs e)
        {
            try
            {
                MainPage.Instance.Invoke(new Action(() => openMainPageAsync()));
            }
            catch (Exception ex)
            {
               Constants.WriteLog(Constants.Logfilename, "TrayAppContext OnChanged :" + ex.Message);
            }
        }

        /// <summary>
        /// Hides and disposes the icon on exit so no stale icon stays in the notification area.
        /// </summary>
        private void OnApplicationExit(object sender, EventArgs e)
        {
                _notifyIcon.Visible = false;
                _notifyIcon.Icon = null;
                _notifyIcon.Dispose();
        }

        /// <summary>
        /// Tray menu Open uses the same PIN gate as a left click. Without it, the page is centred,
        /// IsAppClose is cleared when the page is already visible, and the page is shown. When no
        /// open form is named MainPage, it is built anew through openMainPageAsync.
        /// </summary>
        async  public void OpenItem_Click(object sender, EventArgs e)
        {
            var mainpageform = CheckOpenedForm("MainPage");
            try
            {
                if (API.userData.pin_protection != null && mainpageform != null && !mainpageform.Visible)
                {

                    try
                    {
                        if (MainControl.confirmAndRetrievePopUp.IsVisible)
                        {
                            Window.GetWindow(MainControl.confirmAndRetrievePopUp).Close();
                        }
                    }
                    catch (Exception ex)
                    {
                        Constants.WriteLog(Constants.Logfilename, "TrayAppContext OpenItem_Click confirmAndRetrievePopUp :" + ex.Message);
                    }
                    MainPage.Instance.ShowRetrivePinPopUp();
                    return;
                }
                else
                {
                    MainPage.Instance.StartPosition = FormStartPosition.CenterScreen;
                    if (MainPage.Instance.Visible)
                    {
                        Constants.IsAppClose = false;
                    }
                    if (mainpageform != null)
                    {
                        mainpageform.Show();
                    }
                    else
                    {
                         openMainPageAsync();
                    }
                }
            }
            catch (Exception ex)
            {
                Constants.WriteLog(Constants.Logfilename, "TrayAppContext OpenItem_Click :" + ex.Message);
            }
        }
        
        #region Close application
        /// <summary>
        /// Full shutdown. IsMainPageExit is set before closeApplication and Close, so any page
        /// logic that reads it while closing sees a real exit. The icon is hidden before the page
        /// goes away.
        /// </summary>
        public static void QuitWindow()
        {
            try
            {
                MainPage.Instance.IsMainPageExit = true;
                MainPage.Instance.closeApplication();
                _notifyIcon.Visible = false;
                _notifyIcon.Icon = null;
                MainPage.Instance.Close();
                MainPage.Instance.Dispose();
                System.GC.Collect();
            }
            catch (Exception ex)
            {
                Constants.WriteLog(Constants.Logfilename, "TrayAppContext QuitWindow :" + ex.Message);
            }
        }
        #endregion

        /// <summary>
        /// Creates a fresh MainPage, then brings MainPage.Instance to the front, restores and
        /// focuses it. For a logged-in user, a saved UserBlocked flag shows a warning and hides the
        /// page; otherwise pin protection puts the PIN popup over it. With no await inside, it runs
        /// synchronously and returns a completed task.
        /// </summary>
        public static async Task openMainPageAsync()
        {
            try
            {
                new MainPage();
                MainPage.Instance.BringToFront();
                MainPage.Instance.Show();
                MainPage.Instance.WindowState = FormWindowState.Normal;
                MainPage.Instance.Focus();
                Constants.IsVpn = Properties.Settings.Default.IsVpnOn;
                if (Properties.Settings.Default.IsLogin)
                {
                    if (Properties.Settings.Default.UserBlocked)
                    {
                        System.Windows.Forms.MessageBox.Show("You have been blocked from MUSLIM SURFER", "Block User", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
                        MainPage.Instance.Hide();
                    }
                    else if (API.userData.pin_protection != null)
                    {
                        MainPage.Instance.ShowRetrivePinPopUp();
                    }
                }
            }
            catch (Exception ex)
            {
                Constants.WriteLog(Constants.Logfilename, "TrayAppContext openMainPageAsync :" + ex.Message);
            }
        }
        
        /// <summary>
        /// Logs in again with saved credentials: SocialMedia 0 means email and password, and any
        /// other value means a social login with the stored access token and profile id. On
        /// success, UserBlocked is saved from pin_protection.is_block, or false when pin_protection
        /// is null, so openMainPageAsync can warn on the next open. A failed status shows the
        /// server message, and a null reply does nothing.
        /// </summary>
        public async static void CheckLogin()
        {
            if (Properties.Settings.Default.IsLogin)
            {
                API.Transaction data = null;
                if (Properties.Settings.Default.SocialMedia == 0)
                {
                    data = await API.LoginCall(Properties.Settings.Default.Email.ToString(), Properties.Settings.Default.Password.ToString(), 0, API.accessToken, Constants.device_name, "", Properties.Settings.Default.MacAddress);
                }
                else
                {
                    data = await API.LoginCall(Properties.Settings.Default.Email, "", Properties.Settings.Default.SocialMedia, Properties.Settings.Default.AccessToken, Constants.device_name, Properties.Settings.Default.profile_id, Constants.macAddress);
                }

                if (data != null)
                {
                    if (data.status)
                    {
                        API.IsLogin = true;
                        // Serializing and then deserializing turns the loosely typed data object
                        // into the UserData class.
                        API.userData = JsonConvert.DeserializeObject<API.UserData>(JsonConvert.SerializeObject(data.data));
                        if (API.userData.pin_protection != null)
                        {
                            Properties.Settings.Default.UserBlocked = API.userData.pin_protection.is_block;
                        }
                        else
                        {
                            Properties.Settings.Default.UserBlocked = false;
                        }
                        Properties.Settings.Default.Save();
                    }
                    else
                    {
                        System.Windows.MessageBox.Show(data.msg);
                    }
                }
            }
        }
        

    }

}
