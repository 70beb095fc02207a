/*
 * Runs a Google sign-in in the embedded browser using the authorization-code flow. The browser
 * element's own Loaded handler creates a random state and the consent URL, while the control's
 * Loaded handler sets up the WebView2 environment and then navigates to Google's consent page, so
 * the browser is never started with the default environment. When a navigation start reaches
 * the redirect address with a code and the matching state, the code is exchanged for an access
 * token. When WELMEZA.API.authType is "Login", the userinfo profile is then fetched and its email,
 * subject and given name are stored. isComplete is then set and NavigationCompleted's work run at
 * once, as the redirect may have finished loading meanwhile: it disposes the browser and hides the
 * window.
 */
using System;
using System.Collections.Generic;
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
using System.Net.Mail;

namespace JEU_CONTROLS
{
    /// <summary>
    /// Interaction logic for LoginSignUPGoogle.xaml
    /// </summary>
    public partial class LoginSignUPGoogle : UserControl
    {
        /// <summary>
        /// Set in NavigationStarting once a profile with a given name has been stored, which then
        /// runs NavigationCompleted itself. That resets it, then disposes the browser and hides the
        /// window.
        /// </summary>
        public bool isComplete = false;


        /// <summary>
        /// Used in three places: the consent URL, the token exchange and the redirect match in
        /// NavigationStarting. The consent URL and the token exchange must send the same value.
        /// </summary>
        string GoogleRedirect_uri = "https://sample.example";
        public string GoogleClient_ID = "YOUR_GOOGLE_CLIENT_ID";
        public string GoogleClient_secret = "YOUR_GOOGLE_CLIENT_SECRET";
        string GoogleURL = "";
        /// <summary>
        /// Null until the browser element loads, so no redirect is accepted before this control has
        /// issued its own consent URL.
        /// </summary>
        private string googleState;
        private CoreWebView2Environment webViewEnvironment;
        public LoginSignUPGoogle()
        {
            InitializeComponent();
        }

        private async void LoginSignUpGoogle_Loaded(object sender, RoutedEventArgs e)
        {
            try
            {
                // Constants.webViewPath serves as both the browser executable folder and the user
                // data folder.
                webViewEnvironment = await CoreWebView2Environment.CreateAsync(Constants.webViewPath, Constants.webViewPath);
                await Webview_google.EnsureCoreWebView2Async(webViewEnvironment);
                Webview_google.Source = new Uri(GoogleURL);
            }
            catch (Exception ex)
            {
                Constants.WriteLog(Constants.Logfilename, ex.Message + "  From Google Signup");
            }
        }

        /// <summary>
        /// Sets initLogin to false before disposing the browser and closing the host window.
        /// </summary>
        private void btn_close_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                WELMEZA.API.initLogin = false;
                Webview_google.Dispose();
                Window.GetWindow(this).Close();
            }
            catch (Exception ex)
            {

            }

        }

        private async void Webview_google_NavigationStarting(object sender, CoreWebView2NavigationStartingEventArgs e)
        {

            try
            {
                var responseUri = new Uri(e.Uri);
                // Google returns the code and state in the query string, whereas the Facebook
                // panel reads its token from the fragment.
                string code = GetParameter(responseUri.Query, "code");
                // Query and fragment are left out of the address comparison. Only a code whose
                // state matches this control's request is exchanged.
                if (Uri.Compare(responseUri, new Uri(GoogleRedirect_uri), UriComponents.SchemeAndServer | UriComponents.Path, UriFormat.Unescaped, StringComparison.OrdinalIgnoreCase) == 0
                    && !string.IsNullOrEmpty(code)
                    && googleState != null
                    && GetParameter(responseUri.Query, "state") == googleState)
                {
                    // Authorization-code exchange. The form-encoded body carries the code, the
                    // client credentials and the same redirect_uri that was used in the consent
                    // URL.
                    var tokenRequest = new FormUrlEncodedContent(new Dictionary<string, string>
                    {
                        {"code", code},
                        {"client_id", GoogleClient_ID},
                        {"client_secret", GoogleClient_secret},
                        {"redirect_uri", GoogleRedirect_uri},
                        {"grant_type", "authorization_code"}
                    });
                    var httpClient = new HttpClient();
                    var response = await httpClient.PostAsync("https://www.googleapis.com/oauth2/v4/token", tokenRequest);
                    var responseContent = await response.Content.ReadAsStringAsync();
                    httpClient.Dispose();
                    var googleToken = JsonConvert.DeserializeObject<WELMEZA.API.Googleplus_RootObject>(responseContent);

                    WELMEZA.API.Googleplus_User_RootObject userInfo = new WELMEZA.API.Googleplus_User_RootObject();
                    string token = "";
                    // A reply without access_token ends the handler with nothing stored and the
                    // window left open.
                    if (googleToken != null && !string.IsNullOrEmpty(googleToken.access_token))
                    {
                        token = googleToken.access_token;
                        WELMEZA.API.accessToken = token;
                        // The access token is stored for any authType. The profile fetch and
                        // completion happen only for "Login"; for any other value isComplete stays
                        // false.
                        if (WELMEZA.API.authType == "Login")
                        {
                            string requestUrl = "https://www.googleapis.com/oauth2/v3/userinfo?access_token=" + token;
                            using (HttpClient userInfoClient = new HttpClient())
                            {
                                // Turning off ExpectContinue keeps the "Expect: 100-continue"
                                // header off this GET.
                                userInfoClient.MaxResponseContentBufferSize = int.MaxValue;
                                userInfoClient.DefaultRequestHeaders.ExpectContinue = false;
                                HttpRequestMessage httpRequestMessage = new HttpRequestMessage();
                                httpRequestMessage.Method = HttpMethod.Get;
                                httpRequestMessage.RequestUri = new Uri(requestUrl);
                                var userInfoResponse = await userInfoClient.SendAsync(httpRequestMessage);
                                string content = await userInfoResponse.Content.ReadAsStringAsync();

                                userInfo = JsonConvert.DeserializeObject<WELMEZA.API.Googleplus_User_RootObject>(content);

                                // given_name alone decides success. If it is null, nothing is
                                // stored even when email and sub are present.
                                string name = userInfo.given_name;
                                string familyname = userInfo.family_name;
                                string picture = userInfo.picture;

                                if (name != null)
                                {
                                    WELMEZA.API.Google_User_Email = userInfo.email;
                                    // sub is the account's subject identifier from the userinfo
                                    // reply, and it becomes profile_id.
                                    WELMEZA.API.profile_id = userInfo.sub;
                                    WELMEZA.API.name = name;
                                    WELMEZA.API.isLoginbyGoogleOrFb = true;
                                    Webview_google.CoreWebView2.Profile.ClearBrowsingDataAsync();
                                    Webview_google.CoreWebView2.CookieManager.DeleteAllCookies();
                                    WELMEZA.API.initLogin = true;
                                    isComplete = true;
                                    Webview_google_NavigationCompleted(sender, null);
                                }
                            }
                        }
                    }

                }
            }
            catch (Exception ex)
            {
                Constants.WriteLog(Constants.Logfilename, "LoginSignUPGoogle Webview_google_NavigationStarting : " + ex.Message);
            }

        }

        /// <summary>
        /// Returns the unescaped value of the first pair whose key equals name, or null. For
        /// example, "?code=a%2Fb&amp;state=9F" has its '?' trimmed; asking for code returns "a/b"
        /// and asking for state returns "9F". An empty query yields a single empty pair and
        /// therefore null.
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
        /// 32 random bytes rendered as 64 uppercase hex characters, with the dashes from
        /// BitConverter removed.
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
        /// Fires when the browser element itself loads, before the control's Loaded has set up the
        /// browser. It creates a fresh state for each load and escapes "email profile" to
        /// email%20profile in the consent URL, which the control's Loaded then navigates to.
        /// </summary>
        private void Webview_google_Loaded(object sender, RoutedEventArgs e)
        {
            try
            {
                googleState = CreateState();
                GoogleURL = "https://accounts.google.com/o/oauth2/v2/auth?client_id=" + Uri.EscapeDataString(GoogleClient_ID) +
                "&redirect_uri=" + Uri.EscapeDataString(GoogleRedirect_uri) +
                "&response_type=code" +
                "&scope=" + Uri.EscapeDataString("email profile") +
                "&state=" + Uri.EscapeDataString(googleState);
            }
            catch (Exception ex)
            {

            }
        }

        /// <summary>
        /// Acts only after NavigationStarting has set isComplete, and is also run by it then. It
        /// resets the flag first, then disposes the browser and hides the window.
        /// </summary>
        private void Webview_google_NavigationCompleted(object sender, CoreWebView2NavigationCompletedEventArgs e)
        {
            try
            {
                if (isComplete == true)
                {
                    isComplete = false;
                    Webview_google.Dispose();
                    Window.GetWindow(this).Hide();
                }
            }
            catch (Exception ex)
            {

            }
        }

        private void LoginSignUpGoogle_Unloaded(object sender, RoutedEventArgs e)
        {

        }
    }
}
