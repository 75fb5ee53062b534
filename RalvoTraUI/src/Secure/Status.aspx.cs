/*
 * The member page. Without a U value it shows the signed-in member's pending friend requests and
 * friend feed; with U it shows that member's name, friends and posts and offers Friend or
 * Unfriend. Page_Load fills the repeaters from the Social service and binds them once; each action
 * handler calls the service and then redirects to the same URL so the page reloads with fresh
 * data.
 */
namespace RalvoTra.UI.Secure {
    using System;
    using System.Linq;
    using System.Web.UI.WebControls;
    using RalvoTra.UI.Social;

    public class Status : System.Web.UI.Page {
        protected Panel Self;
        protected Repeater Requests;
        protected TextBox Summary;
        protected TextBox Text;
        protected FileUpload Picture;
        protected Panel Other;
        protected Label UserName;
        protected Button Friend;
        protected Button Unfriend;
        protected Repeater Friends;
        protected Repeater Posts;

        string Email {
            // The name stored at log-in, which is the member's email.
            get { return Context.User.Identity.Name; }
        }

        protected void Page_Load(object sender, EventArgs e) {
            string other = Request["U"];
            Self.Visible = other == null;
            Other.Visible = other != null;
            using (var soap = new SocialSoapClient()) {
                if (other == null) {
                    // Each pending request costs one extra GetUserById call to build the asker's
                    // link.
                    Requests.DataSource = soap.GetFriendRequests(Email).Select(f => new {
                        f.FromId,
                        Asker = UserLink(soap.GetUserById(Email, f.FromId)),
                        Ago = Util.GetDuration(DateTime.Now - f.RequesT)
                    }).ToArray();
                    // The first 20 feed posts, page 0.
                    Posts.DataSource = soap.GetFriendFeed(Email, 20, 0);
                } else {
                    // A U value that is not a number makes int.Parse throw.
                    int id = int.Parse(other);
                    UserInfo user = soap.GetUserById(Email, id);
                    Friendship friendship = soap.GetFriendship(Email, id);
                    UserName.Text = Server.HtmlEncode(user.FirstName + " " + user.LastName);
                    // Friend shows when no row exists or when the pending request came from the
                    // other member, so clicking it confirms; if 7 asked self, FromId is 7 and
                    // Friend shows, while if self asked 7, Unfriend shows instead.
                    Friend.Visible = user.IsRegistered && !user.IsSelf && (friendship == null || (friendship.ConfirmationT == null && friendship.FromId == id));
                    // Unfriend covers both a confirmed friendship and a request self has sent.
                    Unfriend.Visible = user.IsRegistered && !user.IsSelf && !Friend.Visible;
                    Friends.DataSource = soap.GetFriends(Email, id);
                    Posts.DataSource = soap.GetPosts(id, 20, 0);
                }
            }
            DataBind();
        }

        protected string UserLink(object user) {
            // Links are built against the site root taken from the current request URL.
            return Util.GetUserLink(new UriBuilder(Request.Url) { Path = ResolveUrl("~/") }, (UserInfo)user, "Status");
        }

        protected void Confirm(object sender, RepeaterCommandEventArgs e) {
            using (var soap = new SocialSoapClient())
                soap.Friend(Email, int.Parse((string)e.CommandArgument));
            Response.Redirect(Request.RawUrl);
        }

        protected void DoPost(object sender, EventArgs e) {
            Attachment pic = null;
            if (Picture.HasFile) {
                pic = new Attachment();
                pic.FromPicture(Picture.FileName, Picture.FileContent);
            }
            using (var soap = new SocialSoapClient())
                soap.Post(Email, Summary.Text, Text.Text, pic);
            // Redirecting after the post makes a browser refresh reload the page instead of
            // sending the post again.
            Response.Redirect(Request.RawUrl);
        }

        protected void DoFriend(object sender, EventArgs e) {
            using (var soap = new SocialSoapClient())
                soap.Friend(Email, int.Parse(Request["U"]));
            Response.Redirect(Request.RawUrl);
        }

        protected void DoUnfriend(object sender, EventArgs e) {
            using (var soap = new SocialSoapClient())
                soap.UnFriend(Email, int.Parse(Request["U"]));
            Response.Redirect(Request.RawUrl);
        }
    }
}
