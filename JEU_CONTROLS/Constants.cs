/*
 * Shared state of the library and the tray program: the signed-in user, the device, the paths the
 * program sets at start, the flags that the PIN and protection views pass to each other, and the
 * loaded language texts. WriteLog appends to a log file under LocalPath, and WriteServiceData
 * writes the state that the local DNS service reads. No field holds a WPF type, so the class loads
 * where WPF does not.
 */
using JEU_CONTROLS.Model;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Windows.Media.Imaging;

namespace JEU_CONTROLS
{
    public static class Constants
    {
        #region Files and paths
        public static string Logfilename = "WELMEZALOG";
        public static string LanguageFile = "";
        public static string Fileaboutus = "";
        public static string FAQFile = "";
        public static string AppLanguage = "";
        /// <summary>
        /// The program's own folder under LocalAppData, ending with a separator; Program sets it.
        /// </summary>
        public static string LocalPath = "";
        public static string DnsServicePath = "";
        public static string UninstallApp = "";
        public static string AppName = "";
        public static string AppExePath = "";
        public static string LanguagePath { get { return Path.Combine(LocalPath, "Language"); } }
        public static string webViewPath { get { return Path.Combine(LocalPath, "WebView"); } }
        #endregion

        #region User and device
        public static int id;
        public static string usertoken = "";
        public static string name = "";
        public static string email = "";
        public static string password = "";
        public static int SocialMedia;
        public static string macAddress = "";
        public static string device_name = "";
        public static string freeTrialEnd = "";
        public static bool IsLogin;
        #endregion

        #region Protection and PIN
        /// <summary>
        /// The local DNS service that filters this machine's requests.
        /// </summary>
        public static string VpnDns = "127.0.0.1";
        public static string DefaultDNS1 = "";
        public static string DefaultDNS2 = "";
        public static string DefaultDNS3 = "";
        public static bool IsVpn;
        public static bool IsPinRequired;
        public static bool IsPinVerified;
        public static bool isPinProtected;
        public static bool IsHiddenPin;
        public static bool IsPinMatch;
        public static string UninstallPin = "";
        public static string CheckPinForOpen = "";
        #endregion

        #region View state
        public static string BlockedWebsite = "";
        public static bool CorretEmail;
        public static bool IsAppClose;
        public static bool isUpdateProcess;
        public static double ControlPanelX;
        public static double ControlPanelY;
        public static double ControlPanelWidth;
        public static double ControlPanelHeight;
        public static List<LanguageClass> languages = new List<LanguageClass>();
        #endregion

        public static void WriteLog(string file, string message)
        {
            try
            {
                File.AppendAllText(Path.Combine(LocalPath, file), DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + " " + message + Environment.NewLine);
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// The text of the loaded language file for key, or the key itself when the file lacks it.
        /// </summary>
        public static string GetNameByLanguage(string key)
        {
            LanguageClass language = languages.FirstOrDefault(l => l.Key == key);
            return language == null ? key : language.Value;
        }

        public static BitmapImage ToBitmapImage(Bitmap bitmap)
        {
            using (MemoryStream memory = new MemoryStream())
            {
                bitmap.Save(memory, ImageFormat.Png);
                memory.Position = 0;
                BitmapImage bitmapImage = new BitmapImage();
                bitmapImage.BeginInit();
                bitmapImage.StreamSource = memory;
                bitmapImage.CacheOption = BitmapCacheOption.OnLoad;
                bitmapImage.EndInit();
                bitmapImage.Freeze();
                return bitmapImage;
            }
        }

        /// <summary>
        /// Writes ServiceData.json in DnsServicePath: whether the PIN is required, whether
        /// protection is on, the filtering DNS and the adapter's own DNS servers to restore.
        /// </summary>
        public static void WriteServiceData(bool pinRequired, bool vpn)
        {
            try
            {
                Directory.CreateDirectory(DnsServicePath);
                string data = JsonConvert.SerializeObject(new
                {
                    IsPinRequired = pinRequired,
                    IsVpn = vpn,
                    VpnDns,
                    DefaultDNS1,
                    DefaultDNS2,
                    DefaultDNS3
                }, Formatting.Indented);
                File.WriteAllText(Path.Combine(DnsServicePath, "ServiceData.json"), data);
            }
            catch (Exception ex)
            {
                WriteLog(Logfilename, "Constants WriteServiceData : " + ex.Message);
            }
        }
    }
}
