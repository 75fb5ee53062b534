namespace RalvoTra.UI.Social
{
    using System.ServiceModel;
    using System.CodeDom.Compiler;
    
    
    [GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class SocialSoapClient : ClientBase<SocialSoap>, SocialSoap
    {
        public SocialSoapClient() {
        }
        
        public string Test() {
            return base.Channel.Test();
        }

        public Attachment GetPostPicture(int id) {
            return base.Channel.GetPostPicture(id);
        }

        public bool LogIn(string email, string password) {
            return base.Channel.LogIn(email, password);
        }

        public string Register(string email, string password, string firstName, string lastName, string aboutMe) {
            return base.Channel.Register(email, password, firstName, lastName, aboutMe);
        }

        public UserInfo Update(string email, string password, string firstName, string lastName, string aboutMe) {
            return base.Channel.Update(email, password, firstName, lastName, aboutMe);
        }

        public string ResetPassword(string email) {
            return base.Channel.ResetPassword(email);
        }

        public UserInfo GetUserByEmail(string email) {
            return base.Channel.GetUserByEmail(email);
        }

        public UserInfo GetUserById(string selfEmail, int id) {
            return base.Channel.GetUserById(selfEmail, id);
        }

        public Friendship GetFriendship(string selfEmail, int otherId) {
            return base.Channel.GetFriendship(selfEmail, otherId);
        }

        public UserInfo[] GetFriends(string selfEmail, int otherId) {
            return base.Channel.GetFriends(selfEmail, otherId);
        }

        public void Friend(string selfEmail, int otherId) {
            base.Channel.Friend(selfEmail, otherId);
        }

        public void UnFriend(string selfEmail, int otherId) {
            base.Channel.UnFriend(selfEmail, otherId);
        }

        public void Post(string selfEmail, string summary, string text, Attachment pic) {
            base.Channel.Post(selfEmail, summary, text, pic);
        }

        public PostData[] GetPosts(int id, int n, int p) {
            return base.Channel.GetPosts(id, n, p);
        }

        public PostData[] GetFriendFeed(string selfEmail, int n, int p) {
            return base.Channel.GetFriendFeed(selfEmail, n, p);
        }

        public Friendship[] GetFriendRequests(string selfEmail) {
            return base.Channel.GetFriendRequests(selfEmail);
        }

        public void Seed(bool clear, int regsPerDay, int postsPerUser, int friendsPerUser, System.DateTime start, System.DateTime end) {
            base.Channel.Seed(clear, regsPerDay, postsPerUser, friendsPerUser, start, end);
        }

        public SeedBackgroundStatus GetSeedProgress() {
            return base.Channel.GetSeedProgress();
        }
    }
}
