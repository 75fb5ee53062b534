/*
 * The sign-in page: it logs members in, registers them, resets passwords and signs them out,
 * calling the Social service and then forms authentication. Log-in and registration share the
 * Email and Password boxes, and ShowRegistration and CancelRegistration switch between the log-in
 * commands and the extra registration fields.
 */
namespace RalvoTra.UI {
    using System;
    using System.Web.Security;
    using System.Web.UI.WebControls;

    public class Login : System.Web.UI.Page {
        protected TextBox Email;
        protected TextBox Password;
        protected Panel LoginCommands;
        protected Panel RegisterFields;
        protected TextBox FirstName;
        protected TextBox LastName;
        protected TextBox AboutMe;
        protected Label ErrorMessage;

        protected void Page_Load(object sender, EventArgs e) {
            // Any value of logout signs the member out; Redirect then ends the response.
            if (Request["logout"] != null) {
                FormsAuthentication.SignOut();
                Response.Redirect("~/Default.aspx");
            }
        }

        protected void LogIn(object sender, EventArgs e) {
            using (var soap = new RalvoTra.UI.Social.SocialSoapClient()) {
                // The email becomes the forms-authentication name that the secure pages read back;
                // false makes the cookie last only for the browser session.
                if (soap.LogIn(Email.Text, Password.Text))
                    FormsAuthentication.RedirectFromLoginPage(Email.Text, false);
                else
                    ErrorMessage.Text = "Access denied";
            }
        }

        protected void ShowRegistration(object sender, EventArgs e) {
            RegisterFields.Visible = true;
            LoginCommands.Visible = false;
        }

        protected void CancelRegistration(object sender, EventArgs e) {
            RegisterFields.Visible = false;
            LoginCommands.Visible = true;
        }

        protected void RegisterUser(object sender, EventArgs e) {
            using (var soap = new RalvoTra.UI.Social.SocialSoapClient()) {
                // A null result means the account was created, and the new member is signed in at
                // once.
                string error = soap.Register(Email.Text, Password.Text, FirstName.Text, LastName.Text, AboutMe.Text);
                if (error != null)
                    ErrorMessage.Text = error;
                else
                    FormsAuthentication.RedirectFromLoginPage(Email.Text, false);
            }
        }

        protected void ResetPassword(object sender, EventArgs e) {
            using (var soap = new RalvoTra.UI.Social.SocialSoapClient()) {
                string newPassword = soap.ResetPassword(Email.Text);
                // The new password is shown on the page itself.
                ErrorMessage.Text = newPassword == null ? "Cannot reset the password." : "Your new password is " + newPassword;
            }
        }
    }
}
