using System;
using System.Linq;
using System.Net;
using System.Threading;
using LoadTest;
using RalvoTra.UI.Social;
using Xunit;

namespace RalvoTra.Tests
{
    /// <summary>
    /// Each page of the running site, driven as a browser does through the load test's Session.
    /// </summary>
    public class SiteTests
    {
        /// <summary>
        /// Base of every page URL here and of the load test sessions in LoadTestTests.
        /// </summary>
        internal static readonly Uri Site = new Uri("http://localhost:8080/");

        /// <summary>
        /// Auto-reset: each Set releases one WaitOne and then clears, so each Wait consumes one
        /// completed load. A Set left over from an earlier load would let the next Wait return too
        /// early.
        /// </summary>
        readonly AutoResetEvent loaded = new AutoResetEvent(false);

        internal Session Browse()
        {
            var session = new Session { Web = new WebBrowser() };
            session.Web.DocumentCompleted += (sender, e) => loaded.Set();
            return session;
        }

        internal void Wait(Session session, Action<Session> action)
        {
            action(session);
            // Fails after 60 seconds if no DocumentCompleted came, for example when the action
            // loads no page.
            Assert.True(loaded.WaitOne(60000));
        }

        internal void Open(Session session, string page)
        {
            Wait(session, s => s.Web.Navigate(new Uri(Site, page)));
        }

        /// <summary>A new member, signed in in a new browser.</summary>
        Session LogIn(string email, string firstName)
        {
            using (var soap = new SocialSoapClient())
                soap.Register(email, "pw", firstName, "Tester", "");
            Session session = Browse();
            // Opening a secure page unsigned lands on the login form, which TypeText fills; after
            // the click the browser is expected back on Status.aspx.
            Open(session, "Secure/Status.aspx");
            session.TypeText("MainContent_Email", email);
            session.TypeText("MainContent_Password", "pw");
            Wait(session, s => s.Click("MainContent_btnLogin"));
            Assert.Equal("/Secure/Status.aspx", session.Web.Document.Url.AbsolutePath);
            return session;
        }

        static string[] Links(Session session)
        {
            // The visible texts of all links, used to spot menu items and user names on the page.
            return session.Web.Document.GetElementsByTagName("a").Select(a => a.InnerText).ToArray();
        }

        static HtmlElement Confirm(Session session)
        {
            // The first input whose value is Confirm, or null when the page offers no request to
            // confirm.
            return session.Web.Document.GetElementsByTagName("input").FirstOrDefault(e => e.GetAttribute("value") == "Confirm");
        }

        [Fact]
        public void LoginPageDeniesRegistersResetsAndLogsOut()
        {
            Session session = Browse();
            Open(session, "Default.aspx");
            Assert.Contains("[Log in]", Links(session));
            Assert.DoesNotContain("Log out", Links(session));

            // Without a login, the secure page ends on /Login.aspx.
            Open(session, "Secure/Profile.aspx");
            Assert.Equal("/Login.aspx", session.Web.Document.Url.AbsolutePath);
            string email = MidtierTests.NewEmail();
            session.TypeText("MainContent_Email", email);
            // Only the address is filled in, so the unknown member is denied; a reset for that
            // address then fails, as no account has it.
            Wait(session, s => s.Click("MainContent_btnLogin"));
            Assert.Equal("Access denied", session.GetText("MainContent_ErrorMessage"));
            Wait(session, s => s.Click("MainContent_passwordReset"));
            Assert.Equal("Cannot reset the password.", session.GetText("MainContent_ErrorMessage"));

            // The address is not typed again, so the register view is expected to keep the one
            // entered on the login form.
            Wait(session, s => s.Click("MainContent_register"));
            session.TypeText("MainContent_Password", "pw");
            session.TypeText("MainContent_FirstName", "Newcomer");
            session.TypeText("MainContent_LastName", "Smith");
            session.TypeText("MainContent_AboutMe", "Just arrived");
            Wait(session, s => s.Click("MainContent_btnRegister"));
            Assert.Equal("/Secure/Profile.aspx", session.Web.Document.Url.AbsolutePath);
            Assert.Contains("Newcomer Smith", Links(session));
            Assert.Contains("Log out", Links(session));

            // logout=1 on the login page ends the sign-in, so the next secure page redirects
            // again.
            Open(session, "Login.aspx?logout=1");
            Open(session, "Secure/Status.aspx");
            Assert.Equal("/Login.aspx", session.Web.Document.Url.AbsolutePath);
            Wait(session, s => s.Click("MainContent_register"));
            // Registering the same address again must be refused. Cancel goes back to the login
            // view, where a reset now succeeds because the account exists.
            session.TypeText("MainContent_Email", email);
            Wait(session, s => s.Click("MainContent_btnRegister"));
            Assert.Equal("User with this e-mail address already exists.", session.GetText("MainContent_ErrorMessage"));
            Wait(session, s => s.Click("MainContent_btnCancel"));
            Wait(session, s => s.Click("MainContent_passwordReset"));
            Assert.StartsWith("Your new password is ", session.GetText("MainContent_ErrorMessage"));
        }

        [Fact]
        public void StatusPagePostsAndMakesFriends()
        {
            string aEmail = MidtierTests.NewEmail(), bEmail = MidtierTests.NewEmail();
            Session a = LogIn(aEmail, "Alice"), b = LogIn(bEmail, "Bert");
            int aId, bId;
            using (var soap = new SocialSoapClient())
            {
                aId = soap.GetUserByEmail(aEmail).Id;
                bId = soap.GetUserByEmail(bEmail).Id;
            }

            a.TypeText("MainContent_Summary", "Sunny day");
            a.TypeText("MainContent_Text", "At the beach");
            // The new post is expected as a bold summary on the page the click loads.
            Wait(a, s => s.Click("MainContent_PostStatus"));
            Assert.NotNull(a.Web.Document.GetElementsByTagName("b").FirstOrDefault(e => e.InnerText == "Sunny day"));

            Open(a, "Secure/Status.aspx?U=" + bId);
            Assert.Equal("Bert Tester", a.GetText("MainContent_UserName"));
            // After the click the page is expected to offer Unfriend and to leave the Friend value
            // empty.
            Wait(a, s => s.Click("MainContent_Friend"));
            Assert.Equal("Unfriend", a.GetValue("MainContent_Unfriend"));
            Assert.Equal("", a.GetValue("MainContent_Friend"));

            Open(b, "Secure/Status.aspx");
            Assert.Contains("Alice Tester", Links(b));
            // Alice's link points at her status page by id.
            Assert.Contains(b.Web.Document.GetElementsByTagName("a"), l => l.InnerText == "Alice Tester" && l.GetAttribute("href").EndsWith("/Secure/Status.aspx?U=" + aId));
            Wait(b, s => Confirm(s).InvokeMember("click"));
            Assert.Null(Confirm(b));
            // Once the request is confirmed, Alice's post shows on Bert's status page.
            Assert.NotNull(b.Web.Document.GetElementsByTagName("b").FirstOrDefault(e => e.InnerText == "Sunny day"));

            Open(b, "Secure/Status.aspx?U=" + aId);
            Assert.Contains("Bert Tester", Links(b));
            Wait(b, s => s.Click("MainContent_Unfriend"));
            Assert.Equal("Friend", b.GetValue("MainContent_Friend"));
        }

        [Fact]
        public void ProfilePageSavesChanges()
        {
            string email = MidtierTests.NewEmail();
            Session session = LogIn(email, "Carl");
            Open(session, "Secure/Profile.aspx");
            Assert.Equal("Carl", session.GetValue("MainContent_FirstName"));
            session.TypeText("MainContent_FirstName", "Carlos");
            session.TypeText("MainContent_AboutMe", "Changed my mind");
            Wait(session, s => s.Click("MainContent_btnSave"));
            using (var soap = new SocialSoapClient())
            {
                UserInfo user = soap.GetUserByEmail(email);
                Assert.Equal("Carlos", user.FirstName);
                Assert.Equal("Changed my mind", user.Description);
                Assert.True(soap.LogIn(email, "pw"));
            }
        }

        [Fact]
        public void SearchPageShowsPostsWithTheirPictures()
        {
            string email = MidtierTests.NewEmail(), word = Guid.NewGuid().ToString("N");
            Session session = LogIn(email, "Dora");
            var pic = new Attachment();
            // A relative path from the test's output folder to a seed picture of the midtier.
            using (var png = System.IO.File.OpenRead("../../../../RalvoTraMidtier/src/App_Data/Seed/sea.png"))
                pic.FromPicture("sea.png", png);
            using (var soap = new SocialSoapClient())
                soap.Post(email, "Found " + word, "with a picture", pic);

            Open(session, "Secure/Search.aspx");
            session.TypeText("MainContent_Query", word);
            Wait(session, s => s.Click("MainContent_ButtonSearch"));
            Assert.Contains("Dora Tester", Links(session));
            // Exactly one image must come from Picture.ashx, the post's picture; its src is
            // relative to the search page's URL.
            string picture = session.Web.Document.GetElementsByTagName("img").Select(e => e.GetAttribute("src")).Single(src => src.StartsWith("Picture.ashx"));

            var request = WebRequest.Create(new Uri(session.Web.Document.Url, picture));
            request.Headers[HttpRequestHeader.Cookie] = session.Web.Document.Cookie;
            using (var response = request.GetResponse())
            using (var image = System.Drawing.Image.FromStream(response.GetResponseStream()))
                Assert.Equal(new System.Drawing.Size(320, 200), image.Size);
        }

        [Fact]
        public void SetupPageSeedsAndShowsProgress()
        {
            Session session = LogIn(MidtierTests.NewEmail(), "Emil");
            Open(session, "Secure/Setup.aspx");
            int users = int.Parse(session.GetText("MainContent_CurrentUserCount"));
            // Setting the start date to the end date makes a one-day seed, so 3 registrations a
            // day add exactly 3 users.
            session.TypeText("MainContent_FStartDate", session.GetValue("MainContent_FEndDate"));
            session.TypeText("MainContent_FRegsPerDay", "3");
            Wait(session, s => s.Click("MainContent_Register"));
            // Reloads every half second, up to 60 times, while the progress view is shown; each of
            // these pages must report Simulating day.
            for (int i = 0; i < 60 && session.Web.Document.GetElementById("MainContent_ProgressView") != null; i++)
            {
                Assert.StartsWith("Simulating day", session.GetText("MainContent_Progress"));
                Thread.Sleep(500);
                Open(session, "Secure/Setup.aspx");
            }
            Assert.Equal(users + 3, int.Parse(session.GetText("MainContent_CurrentUserCount")));
            Assert.Equal("", session.GetText("MainContent_Error"));
        }
    }
}

