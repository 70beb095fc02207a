/*
 * Runs a Facebook sign-in in the embedded browser using the token-in-redirect flow. On load it
 * creates a random state value, builds a login URL that asks for the access token in the
 * redirect's fragment, and navigates to it. Every navigation start is checked for the redirect
 * address carrying a token and the matching state. When both are present, the Graph profile is
 * fetched and the email, name, id and token are stored in WELMEZA.API. The isComplete flag is then
 * set and NavigationCompleted's work run at once, as the redirect may have finished loading while
 * the profile was awaited: it disposes the browser and hides the window.
 */
using System;
using System.Drawing.Imaging;
using System.Linq;
using System.Net.Http;
using System.Security.Cryptography;
using System.Windows;
using System.Windows.Controls;
using Microsoft.Web.WebView2.Core;
using Newtonsoft.Json;
using System.Windows.Threading;
using Microsoft.Win32.TaskScheduler;


namespace JEU_CONTROLS
{
    /// <summary>
    /// Interaction logic for LoginSignUPFB.xaml
    /// </summary>
    public partial class LoginSignUPFB : UserControl
    {
        /// <summary>
        /// Set by NavigationStarting only after the profile has been stored, which then runs
        /// NavigationCompleted itself. That reads it, resets it, then disposes the browser and hides
        /// the window.
        /// </summary>
        public bool isComplete = false;
        public Uri Uri;
        /// <summary>
        /// Must equal the redirect_uri sent in the login URL. Only navigations to this scheme, host
        /// and path are treated as the sign-in result.
        /// </summary>
        private const string FacebookRedirectUri = "https://user.sample.example/";
        /// <summary>
        /// Stays null until Loaded runs, so no redirect is accepted before this control has issued
        /// its own login URL.
        /// </summary>
        private string facebookState;
        private CoreWebView2Environment webViewEnvironment;
        public LoginSignUPFB()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Disposes the browser before closing the host window. WELMEZA.API.initLogin is left
        /// unchanged here.
        /// </summary>
        private void btn_close_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                Webview_Facebook.Dispose();
                Window.GetWindow(this).Close();
            }
            catch (Exception ex)
            {

            }
        }
        /// <summary>
        /// Shape of the Graph /me reply. The property names match the JSON fields email and name
        /// that are requested, plus id.
        /// </summary>
        public class Facebook_RootObject
        {
            public string email { get; set; }
            public string name { get; set; }
            public string id { get; set; }
        }
        private async void Webview_Facebook_NavigationStarting(object sender, CoreWebView2NavigationStartingEventArgs e)
        {
            try
            {
                var responseUri = new Uri(e.Uri);
                string accessToken = GetParameter(responseUri.Fragment, "access_token");
                // Query and fragment are left out of the comparison, so the redirect address
                // followed by #access_token=...&state=... still matches. The state check accepts
                // only results of the request this control made.
                if (Uri.Compare(responseUri, new Uri(FacebookRedirectUri), UriComponents.SchemeAndServer | UriComponents.Path, UriFormat.Unescaped, StringComparison.OrdinalIgnoreCase) == 0
                    && !string.IsNullOrEmpty(accessToken)
                    && facebookState != null
                    && GetParameter(responseUri.Fragment, "state") == facebookState)
                {
                    var httpClient = new HttpClient();
                    var resp = await httpClient.GetAsync("https://graph.facebook.com/me?fields=email,name&access_token=" + Uri.EscapeDataString(accessToken));
                    var profileJson = await resp.Content.ReadAsStringAsync();
                    httpClient.Dispose();
                    var profile = JsonConvert.DeserializeObject<Facebook_RootObject>(profileJson);
                    Console.WriteLine(profile.email);
                    Console.WriteLine(profile.email);
                    // With no email in the reply nothing is stored, isComplete stays false and the
                    // window stays open.
                    if (profile.email != null)
                    {
                        WELMEZA.API.FB_Email = profile.email;
                        WELMEZA.API.FB_Name = profile.name;
                        WELMEZA.API.FB_Id = profile.id;                            
                        WELMEZA.API.FB_AccessToken = accessToken;
                        WELMEZA.API.initLogin = true;
                        // Clearing browsing data and cookies stops the next sign-in in this user
                        // data folder from reusing the previous account's session.
                        Webview_Facebook.CoreWebView2.Profile.ClearBrowsingDataAsync();
                        Webview_Facebook.CoreWebView2.CookieManager.DeleteAllCookies();
                        WELMEZA.API.initLogin = true;                          
                        isComplete = true;
                        Webview_Facebook_NavigationCompleted(sender, null);
                    }
                }
            }
            catch (Exception ex)
            {
                Constants.WriteLog(Constants.Logfilename, "LoginSignUPFB Webview_Facebook_NavigationStarting : " + ex.Message);
            }

        }

        /// <summary>
        /// Returns the unescaped value of the first pair whose key equals name, or null. For
        /// example, "#access_token=a%2Fb&amp;state=F0" has its '#' trimmed and is split on '&amp;';
        /// "access_token=a%2Fb" has '=' at index 12, so asking for access_token returns "a/b".
        /// Pairs with no '=' or an empty key are skipped.
        /// </summary>
        private static string GetParameter(string part, string name)
        {
            foreach (string pair in part.TrimStart('?', '#').Split('&'))
            {
                int index = pair.IndexOf('=');
                if (index > 0 && pair.Substring(0, index) == name)
                {
                    return Uri.UnescapeDataString(pair.Substring(index + 1));
                }
            }
            return null;
        }

        /// <summary>
        /// Fills 32 random bytes. BitConverter writes them as "AB-CD-...", and removing the dashes
        /// leaves 64 uppercase hex characters.
        /// </summary>
        private static string CreateState()
        {
            byte[] bytes = new byte[32];
            using (var rng = RandomNumberGenerator.Create())
            {
                rng.GetBytes(bytes);
            }
            return BitConverter.ToString(bytes).Replace("-", "");
        }

        /// <summary>
        /// Fires for every finished navigation, and is run by NavigationStarting once the profile
        /// is stored, but acts only once isComplete is set. It resets the flag before disposing the
        /// browser and hiding the window.
        /// </summary>
        private void Webview_Facebook_NavigationCompleted(object sender, CoreWebView2NavigationCompletedEventArgs e)
        {
            try
            {
                if (isComplete == true)
                {
                    isComplete = false;
                    Webview_Facebook.Dispose();
                    Window.GetWindow(this).Hide();
                }
            }
            catch (Exception ex)
            {

            }
        }

        /// <summary>
        /// The core must be initialised with this environment before Source is set. The state is
        /// created before the URL so that the URL and the later check use the same value.
        /// </summary>
        private async void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
            try
            {
                // Constants.webViewPath serves as both the browser executable folder and the user
                // data folder.
                webViewEnvironment = await CoreWebView2Environment.CreateAsync(Constants.webViewPath, Constants.webViewPath);
                await Webview_Facebook.EnsureCoreWebView2Async(webViewEnvironment);
                // GetLoginUrl turns the anonymous object's properties into query parameters.
                // response_type=token makes Facebook return the token in the redirect's fragment,
                // which NavigationStarting reads.
                Facebook.FacebookClient fb = new Facebook.FacebookClient();
                fb.AppId = "YOUR_FACEBOOK_APP_ID";
                fb.AppSecret = "YOUR_FACEBOOK_APP_SECRET";
                facebookState = CreateState();
                Uri = fb.GetLoginUrl(new
                {
                    client_id = "YOUR_FACEBOOK_APP_ID",
                    redirect_uri = FacebookRedirectUri,
                    response_type = "token",
                    scope = "email",
                    state = facebookState
                });
                Webview_Facebook.Source = new Uri(Uri.AbsoluteUri);
            }
            catch (Exception ex)
            {
                Constants.WriteLog(Constants.Logfilename, "LoginSignUPFB UserControl_Loaded : " + ex.Message);
            }
        }
    }
}
