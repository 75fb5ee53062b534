/*
 * Application-wide event handlers, where only the error handler does any work. Start, end and
 * session events are left empty, so failures are the only application-level behaviour here.
 */
namespace RalvoTra.UI {
    using System;
    using System.Web;
    using System.Web.Security;
    using System.Web.SessionState;

    public class Global : System.Web.HttpApplication {

        private void Application_Start(object sender, EventArgs e) {
        }

        private void Application_End(object sender, EventArgs e) {
        }

        private void Application_Error(object sender, EventArgs e) {
            HttpContext context = HttpContext.Current;
            context.Response.StatusCode = 500;
            context.Response.Write("Oops. Something went wrong. Please try again later, we are working on fixing it.");
            // Clearing the error stops ASP.NET from replacing the 500 response and its fixed
            // message with its own error page.
            context.Server.ClearError();
        }

        private void Session_Start(object sender, EventArgs e) {
        }

        private void Session_End(object sender, EventArgs e) {
        }
    }
}
