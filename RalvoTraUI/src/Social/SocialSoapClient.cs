namespace RalvoTra.UI.Social
{
    using System.ServiceModel;
    using System.CodeDom.Compiler;
    
    
    [GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class SocialSoapClient : ClientBase<SocialSoap>, SocialSoap
    {
        /// <summary>
        /// Under Mono each new channel generates new XmlSerializer assemblies for its calls, which
        /// piles up and crashes the process, so all clients hand their calls, one at a time, to one
        /// channel, made anew when it faults.
        /// </summary>
        internal static readonly object Calls = new object();
        static SocialSoap shared;

        static SocialSoap Shared {
            get { return Share(ref shared); }
        }

        internal static T Share<T>(ref T channel) where T : class {
            if (channel == null || ((ICommunicationObject)channel).State == CommunicationState.Faulted)
                channel = new ChannelFactory<T>("*").CreateChannel();
            return channel;
        }

        public SocialSoapClient() {
        }
        
        public string Test() {
            lock (Calls) return Shared.Test();
        }

        public Attachment GetPostPicture(int id) {
            lock (Calls) return Shared.GetPostPicture(id);
        }

        public bool LogIn(string email, string password) {
            lock (Calls) return Shared.LogIn(email, password);
        }

        public string Register(string email, string password, string firstName, string lastName, string aboutMe) {
            lock (Calls) return Shared.Register(email, password, firstName, lastName, aboutMe);
        }

        public UserInfo Update(string email, string password, string firstName, string lastName, string aboutMe) {
            lock (Calls) return Shared.Update(email, password, firstName, lastName, aboutMe);
        }

        public string ResetPassword(string email) {
            lock (Calls) return Shared.ResetPassword(email);
        }

        public UserInfo GetUserByEmail(string email) {
            lock (Calls) return Shared.GetUserByEmail(email);
        }

        public UserInfo GetUserById(string selfEmail, int id) {
            lock (Calls) return Shared.GetUserById(selfEmail, id);
        }

        public Friendship GetFriendship(string selfEmail, int otherId) {
            lock (Calls) return Shared.GetFriendship(selfEmail, otherId);
        }

        public UserInfo[] GetFriends(string selfEmail, int otherId) {
            lock (Calls) return Shared.GetFriends(selfEmail, otherId);
        }

        public void Friend(string selfEmail, int otherId) {
            lock (Calls) Shared.Friend(selfEmail, otherId);
        }

        public void UnFriend(string selfEmail, int otherId) {
            lock (Calls) Shared.UnFriend(selfEmail, otherId);
        }

        public void Post(string selfEmail, string summary, string text, Attachment pic) {
            lock (Calls) Shared.Post(selfEmail, summary, text, pic);
        }

        public PostData[] GetPosts(int id, int n, int p) {
            lock (Calls) return Shared.GetPosts(id, n, p);
        }

        public PostData[] GetFriendFeed(string selfEmail, int n, int p) {
            lock (Calls) return Shared.GetFriendFeed(selfEmail, n, p);
        }

        public Friendship[] GetFriendRequests(string selfEmail) {
            lock (Calls) return Shared.GetFriendRequests(selfEmail);
        }

        public void Seed(bool clear, int regsPerDay, int postsPerUser, int friendsPerUser, System.DateTime start, System.DateTime end) {
            lock (Calls) Shared.Seed(clear, regsPerDay, postsPerUser, friendsPerUser, start, end);
        }

        public SeedBackgroundStatus GetSeedProgress() {
            lock (Calls) return Shared.GetSeedProgress();
        }
    }
}
