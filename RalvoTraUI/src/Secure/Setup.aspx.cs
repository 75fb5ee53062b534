/*
 * Admin page that starts and watches a database seeding run on the social service. Each request
 * reads the seed status to choose between the settings panel and a progress panel. While a run is
 * in progress, the page reloads itself every two seconds. Submitting the form starts a run and
 * redirects back here.
 */
namespace RalvoTra.UI.Secure {
    using System;
    using System.Web;
    using System.Web.UI;
    using System.Web.UI.HtmlControls;
    using RalvoTra.UI.Social;
    using System.Web.UI.WebControls;
    using System.Security;

    public class Setup : System.Web.UI.Page {
        protected Panel ConfigureSeed;
        protected CheckBox FClearDatabase;
        protected TextBox FStartDate;
        protected TextBox FEndDate;
        protected TextBox FRegsPerDay;
        protected TextBox FPostsPerDay;
        protected TextBox FFriendsPerDay;
        protected Button Register;
        protected Panel ProgressView;
        protected Label Progress;
        protected Label CurrentUserCount;
        protected Label CurrentPostCount;
        protected Label Error;

        /// <summary>
        /// Runs on postbacks too, so the error label and panels always reflect the latest status. A
        /// click handler runs later and can overwrite Error.Text.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e) {
            using (var soap = new RalvoTra.UI.Social.SocialSoapClient()) {
                RalvoTra.UI.Social.SeedBackgroundStatus status = soap.GetSeedProgress();
                Error.Text = status.Error;
                if (status.InProgress) {
                    ConfigureSeed.Visible = false;
                    ProgressView.Visible = true;
                    // The Progress value is formatted as a percentage, so 0.4567 shows as
                    // "45.67%".
                    Progress.Text = string.Format("Simulating day {0}, {1:0.00%} complete...", status.CurrentDate, status.Progress);
                    // Reloading with a GET keeps polling until InProgress turns false.
                    ClientScript.RegisterClientScriptBlock(GetType(), "reload", "setTimeout('window.location.reload()',2000);", true);
                } else {
                    ConfigureSeed.Visible = true;
                    ProgressView.Visible = false;
                }
                CurrentPostCount.Text = status.TotalPosts.ToString();
                CurrentUserCount.Text = status.TotalUsers.ToString();
            }

            // Defaults go in only on first load: the range is the last 100 days up to today, with
            // rates of 2, 1 and 1.
            if (!IsPostBack) {
                this.FStartDate.Text = DateTime.Now.Date.AddDays(-100).ToShortDateString();
                this.FEndDate.Text = DateTime.Now.Date.ToShortDateString();
                this.FRegsPerDay.Text = "2";
                this.FPostsPerDay.Text = "1";
                this.FFriendsPerDay.Text = "1";
            }
        }

        protected void SeedDatabase(object sender, EventArgs a) {
            using (var soap = new RalvoTra.UI.Social.SocialSoapClient()) {
                try {
                    soap.Seed(FClearDatabase.Checked,
                                int.Parse(FRegsPerDay.Text), int.Parse(FPostsPerDay.Text), int.Parse(FFriendsPerDay.Text),
                                DateTime.Parse(FStartDate.Text), DateTime.Parse(FEndDate.Text));
                } catch (FormatException e) {
                    // On a format error the message is shown HTML-encoded and there is no
                    // redirect, so the typed values stay in the form.
                    Error.Text = Server.HtmlEncode(e.Message);
                    return;
                }
                // Redirecting to the same URL makes the next request a GET, which shows the
                // progress view.
                Response.Redirect(Request.Url.AbsoluteUri);
            }
        }

    }
}
