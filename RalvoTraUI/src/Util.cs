/*
 * Builds small pieces of page output for the UI. GetUserLink turns a user into an HTML link to a
 * page under Secure, with the user's id as the query and the HTML-encoded name and description.
 * GetDuration renders a time span as a rounded count of the largest unit that fits.
 */
namespace RalvoTra.UI {
    using System;
    using System.Web;
    using RalvoTra.UI.Social;

    public class Util {
        internal static string GetUserLink(UriBuilder uri, UserInfo user, string page) {
            HttpServerUtility srv = HttpContext.Current.Server;
            uri.Query = "U=" + user.Id;
            string displayName = user.FirstName + " " + user.LastName;
            uri.Path = uri.Path + "Secure/" + page + ".aspx";
            return string.Format("<a href=\"{0}\" onclick=\"showUserPopupDialog(this); return false;\" title=\"{1}\">{2}</a>",
                                    uri.ToString(), srv.HtmlEncode(user.Description), srv.HtmlEncode(displayName));
        }

        internal static string GetDuration(TimeSpan timeSpan) {
            double days = timeSpan.TotalDays;
            // For example, 400 days gives 1.1 years, and 45 days gives 2 months because 1.5 rounds
            // to even. Exactly 1 day falls through to the minute branch and gives 24 hours.
            if (days > 365) return Math.Round(days / 365, 1) + " years";
            if (days > 30) return Math.Round(days / 30, 0) + " months";
            if (days > 7) return Math.Round(days / 7, 0) + " weeks";
            if (days > 1) return Math.Round(days, 0) + " days";

            double totalMinutes = timeSpan.TotalMinutes;
            if (totalMinutes > 60) return Math.Round(totalMinutes / 60, 0) + " hours";
            return Math.Round(timeSpan.TotalMinutes, 0) + " minutes";
        }
    }
}
