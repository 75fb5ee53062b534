/*
 * Master page shared by the site's pages. At init it gives content controls predictable client
 * IDs. On load it looks up the signed-in user and shows either a status link or a log-in link,
 * signing out users who are not registered. It also builds a footer string from assembly
 * attributes.
 */
namespace RalvoTra.UI {
    using System;
    using System.Reflection;
    using System.Web;
    using System.Web.UI;
    using System.Web.UI.WebControls;
    using System.Security.Principal;
    using System.Web.Security;
    using RalvoTra.UI.Social;
    using System.Security;

    public class SiteMaster : MasterPage {
        protected ContentPlaceHolder HeadContent;
        protected Literal LoginInfo;
        protected Menu NavigationMenu;
        protected ContentPlaceHolder MainContent;

        protected override void OnInit(EventArgs e) {
            base.OnInit(e);
            MainContent.ClientIDMode = ClientIDMode.Static;
            // Covers only controls that exist at init time. A control is changed only if its mode
            // is Inherit, so explicit modes are kept.
            SetPredictable(MainContent);
        }

        private void SetPredictable(Control parent) {
            foreach (Control c in parent.Controls) {
                if (c.ClientIDMode == ClientIDMode.Inherit)
                    c.ClientIDMode = ClientIDMode.Predictable;
                SetPredictable(c);
            }
        }

        protected void Page_Load(object sender, EventArgs e) {
            IPrincipal p = HttpContext.Current.User;
            UserInfo user = null;

            if (p != null && p.Identity != null && !string.IsNullOrEmpty(p.Identity.Name)) {
                using (var soap = new RalvoTra.UI.Social.SocialSoapClient()) {
                    user = soap.GetUserByEmail(p.Identity.Name);
                    // A signed-in name that is not registered is signed out and treated as
                    // anonymous for this request.
                    if (!user.IsRegistered) {
                        user = null;
                        FormsAuthentication.SignOut();
                    }
                }
            }

            if (user != null) {
                // The link base is the current URL with its path set to the application root.
                LoginInfo.Text = Util.GetUserLink(new UriBuilder(Request.Url) { Path = Page.ResolveUrl("~/") }, user, "Status");
            } else {
                LoginInfo.Text = string.Format("<a href=\"{0}\">[Log in]</a>", Page.ResolveUrl("~/Secure/Status.aspx"));
                // Anonymous visitors lose the menu item at index 6, so the menu needs at least
                // seven items.
                NavigationMenu.Items.RemoveAt(6);
            }
        }

        private string GetAttr<T>(Assembly a, Func<T, string> eval, string defValue) {
            object[] res = a.GetCustomAttributes(typeof(T), false);
            // Returns the first attribute of type T passed through eval, or defValue if there is
            // none.
            return (null == res || res.Length <= 0) ? defValue : eval((T)res[0]);
        }

        protected string GetAssemblyInfo() {
            Assembly assembly = typeof(Util).Assembly;
            AssemblyName name = assembly.GetName();
            return string.Format("{0} version {2}.{3}.{4} <a href=\"http://www.torderix.com\" target=_blank>{1}</a>",
                    GetAttr<AssemblyTitleAttribute>(assembly, t => t.Title, "RalvoTra Demo App"),
                    GetAttr<AssemblyCopyrightAttribute>(assembly, t => t.Copyright, "TordeRix Consulting LLC"),
                    name.Version.Major, name.Version.Minor, name.Version.Build);
        }
    }
}
