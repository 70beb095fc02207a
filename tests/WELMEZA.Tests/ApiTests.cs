// The jobs' calls through WELMEZA.API against the stand-in web service, started once on the ApiUrl setting.
using JEU_CONTROLS;
using JEU_CONTROLS.ViewModel;
using Newtonsoft.Json;
using System;
using System.Configuration;
using System.Net;
using System.Net.Sockets;
using System.Threading.Tasks;
using WELMEZA;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace WELMEZA.Tests
{
    public class ServerFixture : IDisposable
    {
        /// <summary>
        /// The fixture's server keeps every account, PIN and site in memory for the whole class, so
        /// all tests share them. That is why each test signs up with a fresh NewEmail address.
        /// </summary>
        public WebService.Server Server = new WebService.Server();

        public ServerFixture()
        {
            Server.Start(ConfigurationManager.AppSettings["ApiUrl"]);
        }

        public void Dispose()
        {
            Server.Dispose();
        }
    }

    public class ApiTests : IClassFixture<ServerFixture>
    {
        private const string Password = "secret1";

        private static string NewEmail()
        {
            return "u" + Guid.NewGuid().ToString("N").Substring(0, 10) + "@example.com";
        }

        private static async Task<API.Transaction> Login(string email, string password)
        {
            return await API.LoginCall(email, password, 0, "", "test-pc", "", "00-11-22-33-44-55");
        }

        // Signs up and logs in as LoginCotrol and the host do: the reply's user, its token and id kept.
        private static async Task<API.UserData> SignedIn(string email)
        {
            Assert.True((await API.Register(email, Password, "test-pc", "00-11-22-33-44-55")).status);
            API.Transaction t = await Login(email, Password);
            // Serializing t.data and reading it back turns whatever object the transaction holds
            // into API.UserData, matching by the JSON field names id, name, email and token.
            API.UserData user = JsonConvert.DeserializeObject<API.UserData>(JsonConvert.SerializeObject(t.data));
            Constants.usertoken = user.token;
            Constants.id = user.id;
            return user;
        }

        private static async Task<API.Sync> Sync()
        {
            API.Transaction t = await API.SyncApi("00-11-22-33-44-55");
            Assert.True(t.status);
            // A false status fails the test here rather than yielding an empty Sync.
            return JsonConvert.DeserializeObject<API.Sync>(JsonConvert.SerializeObject(t.data));
        }

        private static async Task<API.Pagination> Page(int page)
        {
            API.Transaction t = await API.GetBlockWebSiteByUser(page, Constants.id, Constants.usertoken);
            Assert.True(t.status);
            // Here t.data is turned into text with ToString and parsed, unlike the
            // serialize-and-read-back used for the user.
            return JsonConvert.DeserializeObject<API.Pagination>(t.data.ToString());
        }

        [Fact]
        public async Task Login_RightPasswordGivesUser_WrongPasswordGivesMessage()
        {
            string email = NewEmail();
            await API.Register(email, Password, "test-pc", "00-11-22-33-44-55");
            API.Transaction right = await Login(email, Password);
            API.UserData user = JsonConvert.DeserializeObject<API.UserData>(JsonConvert.SerializeObject(right.data));
            Assert.True(right.status);
            Assert.False(string.IsNullOrEmpty(user.token));
            Assert.True(user.id > 0);
            Assert.Equal(email, user.email);

            API.Transaction wrong = await Login(email, "wrong");
            Assert.False(wrong.status);
            Assert.False(string.IsNullOrEmpty(wrong.msg));
        }

        [Fact]
        public async Task SignUp_NewAddressAccepted_SameAddressRefused()
        {
            string email = NewEmail();
            Assert.True((await API.Register(email, Password, "test-pc", "00-11-22-33-44-55")).status);
            // The second Register finds the address through FindByEmail, which ignores case, and
            // is refused with "The email has already been taken.".
            Assert.False((await API.Register(email, Password, "test-pc", "00-11-22-33-44-55")).status);
        }

        [Fact]
        public async Task ForgotPassword_KnownAddressAccepted_UnknownRefused()
        {
            string email = NewEmail();
            await API.Register(email, Password, "test-pc", "00-11-22-33-44-55");
            Assert.True((await API.ForgotPassword(email)).status);
            Assert.False((await API.ForgotPassword(NewEmail())).status);
        }

        [Fact]
        public async Task Pin_SetUpThenRightMatchesAndWrongFails()
        {
            API.UserData user = await SignedIn(NewEmail());
            Assert.True((await API.SetUpPinCall("5", "123456")).status);
            Assert.True((await API.CheckPinCall(user.id.ToString(), "123456", 0)).status);
            // A wrong PIN with attempt 0 fails without blocking, since only attempt 3 or more sets
            // is_block.
            Assert.False((await API.CheckPinCall(user.id.ToString(), "654321", 0)).status);
        }

        [Fact]
        public async Task Pin_FourthFailureBlocksEvenTheRightPin()
        {
            API.UserData user = await SignedIn(NewEmail());
            await API.SetUpPinCall("5", "123456");
            for (int attempt = 0; attempt <= 3; attempt++)
            {
                Assert.False((await API.CheckPinCall(user.id.ToString(), "000000", attempt)).status);
            }
            Assert.False((await API.CheckPinCall(user.id.ToString(), "123456", 0)).status);
            Assert.True((await Sync()).pin_protection.is_block);
        }

        [Fact]
        public async Task Pin_RetrieveSendsItAndAfterRemoveItIsGone()
        {
            string email = NewEmail();
            await SignedIn(email);
            await API.SetUpPinCall("5", "123456");
            API.Transaction retrieve = await API.RetrievePin();
            Assert.True(retrieve.status);
            Assert.Contains(email, retrieve.msg);

            Assert.True((await API.RemovePin()).status);
            // Once the PIN is removed, FillSync reports pin_protection as null and RetrievePin
            // fails with "Pin protection is not set.".
            Assert.Null((await Sync()).pin_protection);
            Assert.False((await API.RetrievePin()).status);
        }

        [Fact]
        public async Task Sync_GivesPinAndThreeDayTrial()
        {
            API.UserData user = await SignedIn(NewEmail());
            await API.SetUpPinCall("5", "123456");
            API.Sync sync = await Sync();
            Assert.Equal("123456", sync.pin_protection.pin);
            Assert.Equal(user.id, sync.pin_protection.user_id);
            Assert.True(sync.is_three_day_trial);
            // The trial ends 3 days after the account was created, and is_three_day_trial is true
            // because no PaidUntil is set. The five-minute window covers the time between sign-up
            // and this check.
            Assert.InRange(sync.three_day_trial_plan_detail.end_date, DateTime.Now.AddDays(3).AddMinutes(-5), DateTime.Now.AddDays(3));
        }

        [Fact]
        public async Task Blacklist_ElevenSitesGiveTwoPages_RepeatRefused_RemoveOne()
        {
            await SignedIn(NewEmail());
            // Eleven sites with a PageSize of 10 give page 1 with from 1, to 10 and 10 rows. Page
            // 2 gives from (2-1)*10+1 = 11 and to 11+1-1 = 11.
            for (int i = 1; i <= 11; i++)
            {
                Assert.True((await API.BlockWebsiteByUser(Constants.id, "site" + i + ".com", Constants.usertoken)).status);
            }
            API.Pagination first = await Page(1);
            Assert.Equal(11, first.total);
            Assert.Equal(1, first.from);
            Assert.Equal(10, first.to);
            Assert.Equal(10, first.data.Count);
            API.Pagination second = await Page(2);
            Assert.Equal(11, second.from);
            Assert.Equal(11, second.to);

            Assert.False((await API.BlockWebsiteByUser(Constants.id, "site1.com", Constants.usertoken)).status);
            // Rows are ordered by id, so first.data[0] is the oldest site. Removing it drops the
            // total from 11 to 10.
            Assert.True((await API.UnblockWebSiteByUser(first.data[0].id.Value, Constants.usertoken)).status);
            Assert.Equal(10, (await Page(1)).total);
        }

        [Fact]
        public async Task EditProfile_ChangesUserAndPassword_UnequalPasswordsRefused()
        {
            await SignedIn(NewEmail());
            string email = NewEmail();
            // For the update to pass, the name must be non-empty, the new email unused by others,
            // and password equal to c_password.
            EditUserProfile profile = new EditUserProfile { name = "New Name", email = email, device_name = "test-pc", password = "changed1", c_password = "changed1" };
            Assert.True((await API.UpdateProfile(profile)).status);
            // Logging in with the new address and password shows that both were stored.
            API.Transaction login = await Login(email, "changed1");
            Assert.True(login.status);
            Assert.Equal("New Name", JsonConvert.DeserializeObject<API.UserData>(JsonConvert.SerializeObject(login.data)).name);

            // The email is now this account's own, so only the password mismatch can refuse this
            // update.
            profile.c_password = "other1";
            Assert.False((await API.UpdateProfile(profile)).status);
        }

        [Fact]
        public async Task UnreachableService_CallGivesNull()
        {
            // Port 0 lets the system pick a free port. Stopping the listener right away leaves
            // nothing listening there.
            TcpListener free = new TcpListener(IPAddress.Loopback, 0);
            free.Start();
            int port = ((IPEndPoint)free.LocalEndpoint).Port;
            free.Stop();
            string saved = API.ApiUrl;
            try
            {
                API.ApiUrl = "http://127.0.0.1:" + port + "/api/";
                // With no service reachable, the test expects null from the API call rather than
                // an exception.
                Assert.Null(await API.ForgotPassword(NewEmail()));
            }
            finally
            {
                // The address is restored so later tests in the class reach the fixture's server
                // again.
                API.ApiUrl = saved;
            }
        }
    }
}
