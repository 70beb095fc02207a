/*
 * Stand-in for the filtering service's web API: an HttpListener on a loopback prefix that answers
 * every call of the client's API class from accounts, PINs and blocked sites it keeps in memory.
 * Every reply is JSON {"status","msg","data"}; calls that need the bearer token answer 401 without it.
 * Tests start it in-process and may read or change Accounts and Sites while holding lock (Accounts).
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;

namespace WebService
{
    public class Server : IDisposable
    {
        public const string DefaultPrefix = "http://localhost:5080/api/";
        public const int PageSize = 10;
        public readonly List<Account> Accounts = new List<Account>();
        public readonly List<BlockedWebsite> Sites = new List<BlockedWebsite>();

        private HttpListener listener;
        private Thread loop;
        private string basePath;
        private int nextSiteId = 1;
        private volatile bool running;

        private class Reply
        {
            public bool status;
            public string msg;
            public object data;
            [JsonIgnore] public int code = 200;
        }

        #region Running
        public void Start(string prefix)
        {
            if (!prefix.EndsWith("/")) prefix += "/";
            basePath = new Uri(prefix.Replace("*", "localhost").Replace("+", "localhost")).AbsolutePath;
            listener = new HttpListener();
            listener.Prefixes.Add(prefix);
            listener.Start();
            running = true;
            loop = new Thread(Listen) { IsBackground = true };
            loop.Start();
        }

        public void Stop()
        {
            if (listener == null) return;
            running = false;
            listener.Close();
            loop.Join(2000);
            listener = null;
        }

        public void Dispose()
        {
            Stop();
        }

        private void Listen()
        {
            HttpListener current = listener;
            while (running)
            {
                try
                {
                    HttpListenerContext context = current.GetContext();
                    ThreadPool.QueueUserWorkItem(_ => Answer(context));
                }
                catch (Exception ex)
                {
                    if (!running) return;
                    Console.WriteLine("Server Listen : " + ex.Message);
                }
            }
        }

        private void Answer(HttpListenerContext context)
        {
            try
            {
                string body;
                using (StreamReader reader = new StreamReader(context.Request.InputStream, Encoding.UTF8))
                {
                    body = reader.ReadToEnd();
                }
                string path = context.Request.Url.AbsolutePath;
                path = path.StartsWith(basePath, StringComparison.OrdinalIgnoreCase) ? path.Substring(basePath.Length) : path;
                string auth = context.Request.Headers["Authorization"] ?? "";
                string token = auth.StartsWith("Bearer ", StringComparison.OrdinalIgnoreCase) ? auth.Substring(7).Trim() : "";
                Reply reply = Handle(path.Trim('/').ToLowerInvariant(), body, token);
                byte[] bytes = new UTF8Encoding(false).GetBytes(JsonConvert.SerializeObject(reply));
                context.Response.StatusCode = reply.code;
                context.Response.ContentType = "application/json; charset=utf-8";
                context.Response.ContentLength64 = bytes.Length;
                context.Response.OutputStream.Write(bytes, 0, bytes.Length);
                context.Response.Close();
            }
            catch (Exception ex)
            {
                Console.WriteLine("Server Answer : " + ex.Message);
            }
        }

        private Reply Handle(string path, string body, string token)
        {
            lock (Accounts)
            {
                try
                {
                    JObject b = string.IsNullOrWhiteSpace(body) ? new JObject() : JObject.Parse(body);
                    switch (path)
                    {
                        case "register": return Register(b);
                        case "login": return Login(b);
                        case "forgot-password": return ForgotPassword(b);
                    }
                    string[] needToken = { "sync", "pin/setup", "pin/check", "pin/remove", "pin/retrieve", "blocked-websites/add", "blocked-websites/list", "blocked-websites/remove", "profile/update" };
                    if (!needToken.Contains(path)) return Fail("Not found");
                    Account me = Accounts.FirstOrDefault(a => token != "" && a.Token == token);
                    if (me == null) return new Reply { status = false, msg = "Unauthenticated.", code = 401 };
                    switch (path)
                    {
                        case "sync": return SyncCall(me);
                        case "pin/setup": return SetUpPin(me, b);
                        case "pin/check": return CheckPin(b);
                        case "pin/remove": return RemovePin(me);
                        case "pin/retrieve": return RetrievePin(me);
                        case "blocked-websites/add": return AddSite(me, b);
                        case "blocked-websites/list": return ListSites(me, b);
                        case "blocked-websites/remove": return RemoveSite(me, b);
                        default: return UpdateProfile(me, b);
                    }
                }
                catch (Exception ex)
                {
                    return Fail("Invalid request: " + ex.Message);
                }
            }
        }
        #endregion

        #region Accounts
        private Reply Register(JObject b)
        {
            string email = Str(b, "email").Trim();
            string password = Str(b, "password");
            if (!IsEmail(email)) return Fail("The email must be a valid email address.");
            if (password == "") return Fail("The password field is required.");
            if (FindByEmail(email) != null) return Fail("The email has already been taken.");
            Account a = Create(email);
            a.Password = password;
            return Ok("Registered successfully", Describe(a));
        }

        private Reply Login(JObject b)
        {
            string email = Str(b, "email").Trim();
            int social = Int(b, "social_media");
            Account a;
            if (social == 0)
            {
                a = FindByEmail(email);
                if (a == null || a.Password == "" || a.Password != Str(b, "password")) return Fail("Invalid email or password.");
            }
            else if (social == 1 || social == 2)
            {
                string profileId = Str(b, "profile_id").Trim();
                if (profileId == "") return Fail("The profile id field is required.");
                a = Accounts.FirstOrDefault(x => x.ProfileId == profileId);
                if (a == null && email != "") a = FindByEmail(email);
                if (a == null) a = Create(email);
                a.ProfileId = profileId;
            }
            else
            {
                return Fail("Unknown login type.");
            }
            return Ok("Login successfully", Describe(a));
        }

        private Reply ForgotPassword(JObject b)
        {
            Account a = FindByEmail(Str(b, "email").Trim());
            if (a == null) return Fail("We can't find a user with that email address.");
            return Ok("Mail has been sent to " + a.Email + " to reset your password.", null);
        }

        private Reply SyncCall(Account me)
        {
            return Ok("Sync successfully", FillSync(me, new Sync()));
        }

        private Reply UpdateProfile(Account me, JObject b)
        {
            string name = Str(b, "name").Trim();
            string email = Str(b, "email").Trim();
            string password = Str(b, "password");
            if (name == "") return Fail("The name field is required.");
            if (!IsEmail(email)) return Fail("The email must be a valid email address.");
            Account other = FindByEmail(email);
            if (other != null && other != me) return Fail("The email has already been taken.");
            if (password != "" && password != Str(b, "c_password")) return Fail("The password confirmation does not match.");
            me.Name = name;
            me.Email = email;
            if (password != "") me.Password = password;
            return Ok("Profile updated successfully", Describe(me));
        }
        #endregion

        #region PIN
        private Reply SetUpPin(Account me, JObject b)
        {
            string pin = Str(b, "pin").Trim();
            if (!Regex.IsMatch(pin, "^[0-9]{6}$")) return Fail("The pin must be 6 digits.");
            me.Pin = new Pin_Protection { user_id = me.Id, pin = pin, time = Str(b, "time"), is_block = false };
            return Ok("Pin set successfully", me.Pin);
        }

        private Reply CheckPin(JObject b)
        {
            int userId = Int(b, "user_id");
            Account a = Accounts.FirstOrDefault(x => x.Id == userId);
            if (a == null) return Fail("User not found.");
            if (a.Pin == null) return Fail("Pin protection is not set.");
            if (a.Pin.is_block) return Fail("Your pin is blocked.");
            if (a.Pin.pin == Str(b, "pin").Trim()) return Ok("Pin matched", new Retrieve_Pin { user_id = a.Id, email = a.Email });
            // The client sends the failures before this one: three earlier and this makes the fourth.
            if (Int(b, "attempt") >= 3)
            {
                a.Pin.is_block = true;
                return Fail("Invalid pin. Your pin has been blocked.");
            }
            return Fail("Invalid pin.");
        }

        private Reply RemovePin(Account me)
        {
            if (me.Pin == null) return Fail("Pin protection is not set.");
            me.Pin = null;
            return Ok("Pin removed successfully", null);
        }

        private Reply RetrievePin(Account me)
        {
            if (me.Pin == null) return Fail("Pin protection is not set.");
            return Ok("Your pin has been sent to " + me.Email, new Retrieve_Pin { user_id = me.Id, email = me.Email });
        }
        #endregion

        #region Blocked websites
        // The sites are the caller's (by token); the user_id in the body is not trusted.
        private Reply AddSite(Account me, JObject b)
        {
            string domain = Str(b, "domain").Trim();
            if (domain == "") return Fail("The domain field is required.");
            if (Sites.Any(s => s.user_id == me.Id && string.Equals(s.domain, domain, StringComparison.OrdinalIgnoreCase)))
                return Fail("This website is already blocked.");
            BlockedWebsite site = new BlockedWebsite { id = nextSiteId++, user_id = me.Id, domain = domain };
            Sites.Add(site);
            return Ok("Website blocked successfully", site);
        }

        private Reply ListSites(Account me, JObject b)
        {
            int page = Math.Max(1, Int(b, "page"));
            List<BlockedWebsite> mine = Sites.Where(s => s.user_id == me.Id).OrderBy(s => s.id).ToList();
            List<BlockedWebsite> shown = mine.Skip((page - 1) * PageSize).Take(PageSize).ToList();
            int? from = shown.Count > 0 ? (page - 1) * PageSize + 1 : (int?)null;
            return Ok("Blocked websites", new Pagination { total = mine.Count, from = from, to = from + shown.Count - 1, data = shown });
        }

        private Reply RemoveSite(Account me, JObject b)
        {
            int id = Int(b, "id");
            BlockedWebsite site = Sites.FirstOrDefault(s => s.id == id && s.user_id == me.Id);
            if (site == null) return Fail("Website not found.");
            Sites.Remove(site);
            return Ok("Website unblocked successfully", null);
        }
        #endregion

        #region Helpers
        private Account Create(string email)
        {
            Account a = new Account
            {
                Id = Accounts.Count == 0 ? 1 : Accounts.Max(x => x.Id) + 1,
                Email = email,
                Name = email.Contains("@") ? email.Substring(0, email.IndexOf('@')) : email
            };
            Accounts.Add(a);
            return a;
        }

        private Account FindByEmail(string email)
        {
            return email == "" ? null : Accounts.FirstOrDefault(a => string.Equals(a.Email, email, StringComparison.OrdinalIgnoreCase));
        }

        private UserData Describe(Account a)
        {
            return FillSync(a, new UserData { id = a.Id, name = a.Name, email = a.Email, token = a.Token });
        }

        private T FillSync<T>(Account a, T s) where T : Sync
        {
            DateTime now = DateTime.Now;
            bool paid = a.PaidUntil.HasValue && a.PaidUntil.Value > now;
            s.is_subscription = paid;
            s.subscription_detail = paid ? new Subscription_Detail { expired_date = a.PaidUntil.Value } : null;
            s.is_three_day_trial = !paid && now < a.Created.AddDays(3);
            s.three_day_trial_plan_detail = new Trial_Plan_Detail { start_date = a.Created, end_date = a.Created.AddDays(3) };
            s.pin_protection = a.Pin;
            s.subscription_autonew_days = 0;
            return s;
        }

        private static bool IsEmail(string email)
        {
            return Regex.IsMatch(email, @"^[^@\s]+@[^@\s]+\.[^@\s]+$");
        }

        private static string Str(JObject b, string name)
        {
            JToken t = b[name];
            return t == null || t.Type == JTokenType.Null ? "" : t.ToString();
        }

        private static int Int(JObject b, string name)
        {
            int value;
            return int.TryParse(Str(b, name).Trim(), out value) ? value : 0;
        }

        private static Reply Ok(string msg, object data)
        {
            return new Reply { status = true, msg = msg, data = data };
        }

        private static Reply Fail(string msg)
        {
            return new Reply { status = false, msg = msg, data = null };
        }
        #endregion
    }
}
