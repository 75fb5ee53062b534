/*
 * Simulates a user handling friend requests and then friending or unfriending one user. It loads
 * the status page, clicks Confirm buttons one per step until none remain, opens the page of user
 * Id, clicks Friend or Unfriend, and hands over to NextScenario. Each OnNext picks the next step
 * from the page just loaded.
 */
using System;
using System.Windows.Forms;
using System.Linq;

namespace LoadTest
{
    public class FriendUnfriend : Scenario
    {
        protected Step checkRequests;
        protected Step confirm;
        protected Step browse;
        protected Step friend;
        protected Step unfriend;

        private int _Id;
        public int Id { get => _Id; set => _Id = value; }

        /// <summary>
        /// Returns the first input whose VALUE attribute is exactly "Confirm" or "Confrm", or null
        /// if the page has none.
        /// </summary>
        protected HtmlElement FindConfirmButtons(Session s)
        {
            return s.Web.Document.GetElementsByTagName("input").Cast<HtmlElement>().Where(e => "Confirm".Equals(e.GetAttribute("VALUE")) || "Confrm".Equals(e.GetAttribute("VALUE")))
                .FirstOrDefault();
        }

        public FriendUnfriend()
        {
            FirstStep = checkRequests = new Step("Check for friend requests");
            checkRequests.OnAction = s => s.Web.Navigate(new Uri(s.Data.Target, "Secure/Status.aspx"));
            // The lambda reads the confirm and browse fields only when it runs, so their later
            // assignment is seen.
            checkRequests.OnNext = s => FindConfirmButtons(s) != null ? confirm : browse;

            confirm = new Step("Confirm a friend");
            confirm.OnAction = s =>
            {
                var b = FindConfirmButtons(s);
                if (b != null) b.InvokeMember("click");
            };
            // Repeats itself until no Confirm button is left.
            confirm.OnNext = s => FindConfirmButtons(s) != null ? confirm : browse;

            browse = new Step("Edit friendship");
            // If Id was never set, this requests U=0.
            browse.OnAction = s => s.Web.Navigate(new Uri(s.Data.Target, "Secure/Status.aspx?U=" + this.Id));
            browse.OnNext = s =>
            {
                // Friend is tested first, so it wins when both values are set.
                if (!String.IsNullOrEmpty(s.GetValue("MainContent_Friend"))) return friend;
                if (!String.IsNullOrEmpty(s.GetValue("MainContent_Unfriend"))) return unfriend;
                return NextScenario;
            };

            friend = new Step("Friend");
            friend.OnAction = s =>
            {
                s.Click("MainContent_Friend");
            };
            friend.OnNext = s => NextScenario;


            unfriend = new Step("Unfriend");
            unfriend.OnAction = s =>
            {
                s.Click("MainContent_Unfriend");
            };
            unfriend.OnNext = s => NextScenario;
        }
    }
}
