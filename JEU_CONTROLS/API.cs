/*
 * Reaches the filtering service's web API. Every call posts a JSON body to a path under the base
 * address from the host program's ApiUrl setting, sends the user's token as a bearer header, and
 * returns the service's reply as a Transaction, or null when the service can't be reached or
 * answers with no JSON. The static fields carry the signed-in user and the state of a social login
 * between the controls and the host.
 */
using JEU_CONTROLS;
using JEU_CONTROLS.ViewModel;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text;
using System.Threading.Tasks;

namespace WELMEZA
{
    /// <summary>
    /// Every call and shared field is static; the nested classes are reply shapes that callers fill
    /// by turning Transaction.data back into JSON.
    /// </summary>
    public class API
    {
        #region Shared state
        /// <summary>
        /// Starts as an empty UserData, not null, so reading pin_protection before any login gives
        /// null instead of throwing. SocialLogin replaces it with the login reply, and Logout puts
        /// a fresh one back.
        /// </summary>
        public static UserData userData = new UserData();
        public static string authType = "";
        /// <summary>
        /// The Google access token that SocialLogin sends as access_token. It is not the service's
        /// bearer token, which lives in Constants.usertoken.
        /// </summary>
        public static string accessToken = "";
        public static string profile_id = "";
        /// <summary>
        /// The Facebook values that SocialLogin reads when socialMedia is 2: the e-mail, the id
        /// sent as profile_id and the token sent as access_token.
        /// </summary>
        public static string FB_Email;
        public static string FB_Name;
        public static string FB_Id;
        public static string FB_AccessToken;
        public static string Google_User_Email;
        public static string name;
        public static bool isLoginbyGoogleOrFb;
        /// <summary>
        /// SocialLogin clears this before it opens a social panel. After the modal window has
        /// closed, it goes on to the service login only if this is true.
        /// </summary>
        public static bool initLogin;
        public static BlockedWebsite blockedWebsite;

        /// <summary>
        /// The same value as Constants.IsLogin, which MainControl reads before a sync.
        /// </summary>
        public static bool IsLogin
        {
            // Holds no value of its own, so setting API.IsLogin or Constants.IsLogin changes both.
            get { return Constants.IsLogin; }
            set { Constants.IsLogin = value; }
        }

        /// <summary>
        /// Ends with a slash, so the call paths below are joined to it.
        /// </summary>
        public static string ApiUrl = ConfigurationManager.AppSettings["ApiUrl"];
        /// <summary>
        /// One client serves every call. No default headers are set on it, because each request
        /// carries its own token, so calls with different tokens can share it.
        /// </summary>
        private static readonly HttpClient client = new HttpClient();
        #endregion

        #region Calls
        /// <summary>
        /// The anonymous object's property names become the JSON keys, so accessToken and
        /// macAddress go out as access_token and mac_address. The parameters accessToken and
        /// profile_id hide the static fields with those names. SocialLogin passes an empty
        /// password.
        /// </summary>
        public static async Task<Transaction> LoginCall(string email, string password, int social_media, string accessToken, string device_name, string profile_id, string macAddress)
        {
            return await Post("login", new { email, password, social_media, access_token = accessToken, device_name, profile_id, mac_address = macAddress }, Constants.usertoken);
        }

        public static async Task<Transaction> Register(string email, string password, string device_name, string macAddress)
        {
            // A null token makes Post send no Authorization header; forgot-password does the same.
            return await Post("register", new { email, password, device_name, mac_address = macAddress }, null);
        }

        public static async Task<Transaction> ForgotPassword(string email)
        {
            return await Post("forgot-password", new { email }, null);
        }

        public static async Task<Transaction> SyncApi(string mac)
        {
            return await Post("sync", new { mac_address = mac }, Constants.usertoken);
        }

        public static async Task<Transaction> SetUpPinCall(string time, string pin)
        {
            return await Post("pin/setup", new { time, pin }, Constants.usertoken);
        }

        public static async Task<Transaction> CheckPinCall(string user_id, string pin, int attempt)
        {
            return await Post("pin/check", new { user_id, pin, attempt }, Constants.usertoken);
        }

        public static async Task<Transaction> RemovePin()
        {
            return await Post("pin/remove", new { }, Constants.usertoken);
        }

        public static async Task<Transaction> RetrievePin()
        {
            return await Post("pin/retrieve", new { }, Constants.usertoken);
        }

        public static async Task<Transaction> BlockWebsiteByUser(int id, string domain, string token)
        {
            // These three blocked-website calls use the token their caller passes instead of
            // Constants.usertoken.
            return await Post("blocked-websites/add", new { user_id = id, domain }, token);
        }

        public static async Task<Transaction> GetBlockWebSiteByUser(int page, int id, string token)
        {
            return await Post("blocked-websites/list", new { page, user_id = id }, token);
        }

        public static async Task<Transaction> UnblockWebSiteByUser(int id, string token)
        {
            return await Post("blocked-websites/remove", new { id }, token);
        }

        public static async Task<Transaction> UpdateProfile(EditUserProfile profile)
        {
            return await Post("profile/update", profile, Constants.usertoken);
        }

        /// <summary>
        /// The path is joined to ApiUrl as plain text: a base ending in api/ and the path pin/check
        /// give api/pin/check. Any failure, from a network error to a body that is not JSON, is
        /// logged and turned into null, so callers test for null before they read status.
        /// </summary>
        private static async Task<Transaction> Post(string path, object body, string token)
        {
            try
            {
                // If ApiUrl is missing, null joined with the path gives just the path. SendAsync
                // rejects that relative address because the client has no BaseAddress, and the
                // catch below handles it.
                HttpRequestMessage request = new HttpRequestMessage(HttpMethod.Post, ApiUrl + path)
                {
                    Content = new StringContent(JsonConvert.SerializeObject(body), Encoding.UTF8, "application/json")
                };
                if (!string.IsNullOrEmpty(token))
                {
                    // The header goes on this message, not on the shared client, so one call's
                    // token never reaches another call.
                    request.Headers.Authorization = new AuthenticationHeaderValue("Bearer", token);
                }
                HttpResponseMessage response = await client.SendAsync(request);
                // The body is read whatever the HTTP status code. An error reply that holds
                // Transaction JSON still reaches the caller, and its status field reports the
                // outcome.
                string content = await response.Content.ReadAsStringAsync();
                return JsonConvert.DeserializeObject<Transaction>(content);
            }
            catch (Exception ex)
            {
                Constants.WriteLog(Constants.Logfilename, "API " + path + " : " + ex.Message);
                return null;
            }
        }
        #endregion

        #region Replies
        /// <summary>
        /// Json.NET fills data, typed object, with a JSON token. Callers test status and show msg.
        /// </summary>
        public class Transaction
        {
            public bool status { get; set; }
            public string msg { get; set; }
            public object data { get; set; }
        }

        /// <summary>
        /// The signed-in user: the account and, from Sync, its plan and PIN.
        /// </summary>
        public class UserData : Sync
        {
            public int id { get; set; }
            public string name { get; set; }
            public string email { get; set; }
            public string token { get; set; }
            public bool isAdminPlan { get; set; }
        }

        /// <summary>
        /// Property names match the reply's snake_case keys. UserData derives from this class, so
        /// one login reply fills both the account fields and these plan fields.
        /// </summary>
        public class Sync
        {
            public bool is_subscription { get; set; }
            public Subscription_Detail subscription_detail { get; set; }
            public bool is_three_day_trial { get; set; }
            public Trial_Plan_Detail three_day_trial_plan_detail { get; set; }
            /// <summary>
            /// Null means no PIN is on record. PinControlClicked tests this and sets it back to
            /// null after a removal.
            /// </summary>
            public Pin_Protection pin_protection { get; set; }
            public int subscription_autonew_days { get; set; }
        }

        public class Subscription_Detail
        {
            public DateTime expired_date { get; set; }
        }

        public class Trial_Plan_Detail
        {
            public DateTime start_date { get; set; }
            public DateTime end_date { get; set; }
        }

        public class Pin_Protection
        {
            public int user_id { get; set; }
            public string pin { get; set; }
            public string time { get; set; }
            public bool is_block { get; set; }
        }

        public class Retrieve_Pin
        {
            public int user_id { get; set; }
            public string email { get; set; }
        }

        public class BlockedWebsite
        {
            /// <summary>
            /// Nullable, so a key missing from the reply stays null instead of becoming 0.
            /// </summary>
            public int? id { get; set; }
            public int? user_id { get; set; }
            public string domain { get; set; }
        }

        public class Pagination
        {
            public int? total { get; set; }
            public int? from { get; set; }
            public int? to { get; set; }
            public List<BlockedWebsite> data { get; set; }
        }

        public class Googleplus_RootObject
        {
            public string access_token { get; set; }
        }

        public class Googleplus_User_RootObject
        {
            public string sub { get; set; }
            public string email { get; set; }
            public string given_name { get; set; }
            public string family_name { get; set; }
            public string picture { get; set; }
        }
        #endregion
    }
}
