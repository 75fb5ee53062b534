/*
 * Exercises the midtier's services over SOAP through the UI's generated clients, against the
 * running site and its shared database. Every test makes its own accounts through NewEmail, so
 * earlier data doesn't disturb the checks. Seed progress is read as a before-and-after difference
 * for the same reason. The assembly attribute turns off parallel test runs, so tests here and in
 * SiteTests and LoadTestTests run one after another against the one site.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Threading;
using RalvoTra.UI.SearchPosts;
using RalvoTra.UI.Social;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace RalvoTra.Tests
{
    /// <summary>
    /// The midtier's services over SOAP through the UI's clients, against the running site and its database.
    /// </summary>
    public class MidtierTests
    {
        /// <summary>
        /// The 32 hex digits of a new Guid under test.example give an address no earlier run has
        /// used.
        /// </summary>
        internal static string NewEmail()
        {
            return Guid.NewGuid().ToString("N") + "@test.example";
        }

        [Fact]
        public void AccountsRegisterLogInResetAndUpdate()
        {
            using (var soap = new SocialSoapClient())
            {
                string email = NewEmail();
                // Register gives null on success and the message text on failure; the second call
                // reuses the address with other data and must be refused.
                Assert.Null(soap.Register(email, "secret", "Ann", "Lee", "Hello"));
                Assert.Equal("User with this e-mail address already exists.", soap.Register(email, "other", "A", "B", "C"));
                Assert.True(soap.LogIn(email, "secret"));
                Assert.False(soap.LogIn(email, "other"));
                Assert.False(soap.LogIn(NewEmail(), "secret"));

                // ResetPassword returns the new password, which replaces the old one at once; an
                // unknown address gives null.
                string newPassword = soap.ResetPassword(email);
                Assert.False(soap.LogIn(email, "secret"));
                Assert.True(soap.LogIn(email, newPassword));
                Assert.Null(soap.ResetPassword(NewEmail()));

                // Update is passed an empty password, and the LogIn with newPassword afterwards
                // shows that the stored password is kept in that case.
                UserInfo user = soap.Update(email, "", "Anna", "Lee", "Changed");
                Assert.Equal("Anna", user.FirstName);
                Assert.True(soap.LogIn(email, newPassword));
                user = soap.GetUserByEmail(email);
                Assert.True(user.IsRegistered && user.IsSelf && user.Id > 0);
                Assert.Equal("Changed", user.Description);
                Assert.False(soap.GetUserByEmail(NewEmail()).IsRegistered);
                // An unknown id such as -5 gives a UserInfo whose Id is -1, not null.
                Assert.Equal(-1, soap.GetUserById(email, -5).Id);
            }
        }

        [Fact]
        public void ManyClientsCallingAtOnceKeepTheProcessAlive()
        {
            // 300 calls, up to 8 at a time, each with a new SocialSoapClient. All of them go
            // through its one shared channel under the Calls lock, and the test passes only if
            // every call still answers.
            System.Threading.Tasks.Parallel.For(0, 300, new System.Threading.Tasks.ParallelOptions { MaxDegreeOfParallelism = 8 }, i =>
            {
                using (var soap = new SocialSoapClient())
                    Assert.False(soap.GetUserByEmail("nobody@test.example").IsRegistered);
            });
        }

        [Fact]
        public void FriendshipsAreRequestedConfirmedAndRemoved()
        {
            using (var soap = new SocialSoapClient())
            {
                string a = NewEmail(), b = NewEmail();
                soap.Register(a, "pw", "Ann", "A", "");
                soap.Register(b, "pw", "Bob", "B", "");
                int aId = soap.GetUserByEmail(a).Id, bId = soap.GetUserByEmail(b).Id;

                // A second Friend from the same side still leaves one request, as Single checks.
                // It appears only among b's requests, stays unconfirmed, and doesn't yet make them
                // friends.
                soap.Friend(a, bId);
                soap.Friend(a, bId);
                Friendship request = soap.GetFriendRequests(b).Single();
                Assert.Equal(aId, request.FromId);
                Assert.Equal(bId, request.ToId);
                Assert.Null(request.ConfirmationT);
                Assert.Empty(soap.GetFriendRequests(a));
                Assert.False(soap.GetUserById(a, bId).IsFriend);
                Assert.Empty(soap.GetFriends(a, aId));

                // The reverse Friend confirms the pending request: ConfirmationT becomes set, b
                // has no requests left, and each now sees the other as a friend.
                soap.Friend(b, aId);
                Assert.NotNull(soap.GetFriendship(a, bId).ConfirmationT);
                Assert.Empty(soap.GetFriendRequests(b));
                Assert.True(soap.GetUserById(a, bId).IsFriend);
                Assert.False(soap.GetUserById(a, bId).IsSelf);
                Assert.True(soap.GetUserById(a, aId).IsSelf);
                Assert.Equal(bId, soap.GetFriends(b, aId).Single().Id);

                // UnFriend from the other side removes the friendship itself, so GetFriendship
                // returns null.
                soap.UnFriend(b, aId);
                Assert.Null(soap.GetFriendship(a, bId));
                Assert.Empty(soap.GetFriends(a, bId));
            }
        }

        [Fact]
        public void PostsMakeTheFeedOfSelfAndFriendsWithPictures()
        {
            using (var soap = new SocialSoapClient())
            {
                string a = NewEmail(), b = NewEmail(), c = NewEmail();
                foreach (string email in new[] { a, b, c })
                    soap.Register(email, "pw", "Poster", email.Substring(0, 4), "");
                int aId = soap.GetUserByEmail(a).Id, bId = soap.GetUserByEmail(b).Id;
                soap.Friend(a, bId);
                soap.Friend(b, aId);

                var pic = new Attachment();
                using (var bitmap = new Bitmap(64, 48))
                using (var png = new MemoryStream())
                {
                    bitmap.Save(png, System.Drawing.Imaging.ImageFormat.Png);
                    png.Position = 0;
                    pic.FromPicture("photo.png", png);
                }
                // The order of posting matters: the feed is expected newest first, so B1 comes
                // before A1. C1 is left out because c is not a friend of a.
                soap.Post(a, "A1", "First of A", null);
                soap.Post(c, "C1", "Not a friend", null);
                soap.Post(b, "B1", "First of B", pic);

                var feed = soap.GetFriendFeed(a, 10, 0);
                Assert.Equal(new[] { "B1", "A1" }, feed.Select(p => p.Summary));
                Assert.Equal(bId, feed[0].Author.Id);
                Assert.Equal("Poster", feed[0].Author.FirstName);
                Assert.Equal("First of B", feed[0].Details);
                Assert.True(feed[0].HasPicture);
                Assert.False(feed[1].HasPicture);
                // Page size 1 and page 1 give only the second post, so the last argument counts
                // pages of the given size from zero.
                Assert.Equal(new[] { "A1" }, soap.GetFriendFeed(a, 1, 1).Select(p => p.Summary));

                Attachment stored = soap.GetPostPicture(feed[0].Id);
                Assert.Equal(pic.Data, stored.Data);
                // The stored picture keeps the JPEG bytes and .jpg name that FromPicture made; a
                // post without a picture gives null.
                Assert.Equal("photo.jpg", stored.FileName);
                Assert.Equal(pic.Data.Length, stored.Size);
                Assert.Null(soap.GetPostPicture(feed[1].Id));
                // GetPosts lists only the given user's own posts, not those of friends.
                Assert.Equal(new[] { "A1" }, soap.GetPosts(aId, 10, 0).Select(p => p.Summary));
            }
        }

        [Fact]
        public void SearchFindsTheQueryInSummaryOrText()
        {
            string word = Guid.NewGuid().ToString("N");
            using (var soap = new SocialSoapClient())
            using (var search = new SearchPostsSoapClient())
            {
                string email = NewEmail();
                soap.Register(email, "pw", "Finder", "F", "");
                soap.Post(email, "In the summary " + word, "nothing", null);
                // Matching is expected to ignore case, and results come newest first, so the post
                // matched in its text leads.
                soap.Post(email, "Other", "In the text " + word.ToUpper(), null);
                soap.Post(email, "Unrelated", "nothing", null);

                var found = search.Find(word, 0, 10);
                Assert.Equal(new[] { "Other", "In the summary " + word }, found.Select(p => p.Summary));
                Assert.Equal("Finder", found[0].Author.FirstName);
                // Here the second argument acts as a number of results to skip: starting at 1
                // leaves only the older match.
                Assert.Equal(new[] { "In the summary " + word }, search.Find(word, 1, 10).Select(p => p.Summary));
            }
        }

        [Fact]
        public void SeedSimulatesEachDayInTheBackground()
        {
            using (var soap = new SocialSoapClient())
            {
                // Totals are read before seeding because other tests share the database.
                SeedBackgroundStatus before = soap.GetSeedProgress();
                DateTime end = DateTime.Today;
                // Two registrations a day without clearing, from two days back to today. The 6 new
                // users expected below mean three days, with the end day included.
                soap.Seed(false, 2, 1, 1, end.AddDays(-2), end);
                SeedBackgroundStatus status = soap.GetSeedProgress();
                // Polls every half second, up to 120 times, about a minute, while the seed runs in
                // the background.
                for (int i = 0; i < 120 && status.InProgress; i++, status = soap.GetSeedProgress())
                    Thread.Sleep(500);

                Assert.False(status.InProgress);
                Assert.Null(status.Error);
                Assert.Equal(1.0, status.Progress);
                Assert.Equal(end, status.CurrentDate);
                Assert.Equal(before.TotalUsers + 6, status.TotalUsers);
                // The bound 2 + 4 + 6 fits one post a day by each seeded user registered so far: 2
                // users on the first day, then 4, then 6.
                Assert.True(status.TotalPosts >= before.TotalPosts + 2 + 4 + 6);
            }
        }
    }
}
