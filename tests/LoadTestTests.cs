/*
 * Runs the load test's own scenarios through Program against the site at SiteTests.Site.
 * NewSession gives each session a random id. Run waits for Program.Run and returns its result.
 * Each fact checks the Status a scenario ends on and cross-checks the stored state through
 * SocialSoapClient.
 */
using System;
using System.Threading.Tasks;
using LoadTest;
using RalvoTra.UI.Social;
using Xunit;

namespace RalvoTra.Tests
{
    /// <summary>
    /// The load test's scenarios, run by the program's own driver against the running site.
    /// </summary>
    public class LoadTestTests
    {
        static Session NewSession()
        {
            // Random.Next excludes its upper bound, so the id lies between 1000000 and
            // int.MaxValue - 1, and a new run most likely gets an unused user.
            return Program.CreateSession(SiteTests.Site, new Random().Next(1000000, int.MaxValue));
        }

        static bool Run(Session session, int friendId)
        {
            Task<bool> run = Program.Run(session, friendId);
            // A scenario not done within 120000 ms fails the test instead of blocking it; Result
            // rethrows a faulted task's error wrapped in an AggregateException.
            Assert.True(run.Wait(120000));
            return run.Result;
        }

        [Fact]
        public void UsersRegisterThenFriendAndUnfriend()
        {
            Session a = NewSession(), b = NewSession();
            Assert.True(Run(a, 1));
            Assert.Equal("Enter registration data", a.Status);
            Assert.True(Run(b, 1));
            using (var soap = new SocialSoapClient())
            {
                int aId = soap.GetUserByEmail(a.Data.Email).Id, bId = soap.GetUserByEmail(b.Data.Email).Id;

                // A fresh session with the id of the first one. Run with friend bId is expected to
                // end on Friend and leave a request from a to b that is not yet confirmed.
                a = Program.CreateSession(SiteTests.Site, a.Data.Id);
                Assert.True(Run(a, bId));
                Assert.Equal("Friend", a.Status);
                Assert.Null(soap.GetFriendship(a.Data.Email, bId).ConfirmationT);

                b = Program.CreateSession(SiteTests.Site, b.Data.Id);
                Assert.True(Run(b, aId));
                Assert.Equal("Unfriend", b.Status);
                Assert.Null(soap.GetFriendship(a.Data.Email, bId));
            }
        }

        [Fact]
        public void ExistingUserWithAnotherPasswordGetsANewOne()
        {
            Session session = NewSession();
            using (var soap = new SocialSoapClient())
            {
                soap.Register(session.Data.Email, "another", "Old", "User", "");
                Assert.True(Run(session, 1));
                Assert.Equal("Reset password", session.Status);
                Assert.False(soap.LogIn(session.Data.Email, "another"));
            }
        }

        [Fact]
        public void SiteThatDoesNotAnswerTerminatesTheSession()
        {
            // Nothing is expected to answer on port 9 of localhost, so the run fails and its
            // status starts with TERMINATED:.
            Session session = Program.CreateSession(new Uri("http://localhost:9/"), 1);
            Assert.False(Run(session, 1));
            Assert.StartsWith("TERMINATED:", session.Status);
        }
    }
}
