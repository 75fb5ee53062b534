/*
 * Profile page for the signed-in user, keyed by the identity name. On first load it fills the form
 * from the SOAP service; the Save command sends the edited fields back.
 */
namespace RalvoTra.UI.Secure {
    using System;
    using RalvoTra.UI.Social;
    using System.Web.UI;
    using System.Web.UI.WebControls;
    using System.Web;

    public class Profile : System.Web.UI.Page {
        protected Panel RegisterOptions;
        protected Label lblEmail;
        protected TextBox Email;
        protected Label lblPassword;
        protected TextBox Password;
        protected Label lblFirstName;
        protected TextBox FirstName;
        protected Label lblLastName;
        protected TextBox LastName;
        protected Label lblAboutMe;
        protected TextBox AboutMe;
        protected Panel Commands;
        protected Button btnSave;

        UserInfo user;

        /// <summary>
        /// Fields are filled only on the first request, so posted-back edits are kept. The password
        /// box is never prefilled.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e) {
            if (!IsPostBack) {
                using (var soap = new RalvoTra.UI.Social.SocialSoapClient()) {
                    UserInfo = soap.GetUserByEmail(Context.User.Identity.Name);

                    Email.Text = Context.User.Identity.Name;
                    FirstName.Text = UserInfo.FirstName;
                    LastName.Text = UserInfo.LastName;
                    AboutMe.Text = UserInfo.Description;
                }
            }
        }

        protected UserInfo UserInfo {
            get { return user; }
            set { this.user = value; }
        }

        /// <summary>
        /// Only the "Save" command name does anything; any other name is ignored.
        /// </summary>
        protected void FormCommand(object sender, CommandEventArgs args) {
            if ("Save".Equals(args.CommandName)) {
                Save();
            }
        }

        protected void Save() {
            using (RalvoTra.UI.Social.SocialSoapClient soap = new RalvoTra.UI.Social.SocialSoapClient()) {
                // The service's reply replaces the cached user, but the text boxes are not
                // refilled from it.
                UserInfo = soap.Update(this.Context.User.Identity.Name, Password.Text, FirstName.Text, LastName.Text, AboutMe.Text);
            }
        }
    }
}
