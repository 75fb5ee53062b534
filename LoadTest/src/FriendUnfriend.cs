using System;
using System.Windows.Forms;
using System.Linq;

namespace LoadTest
{
    public class FriendUnfriend : Scenario
    {
        protected Step accept1;
        protected Step accept2;
        protected Step browse;
        protected Step friend;
        protected Step unfriend;

        private int _Id;
        public int Id { get => _Id; set => _Id = value; }

        protected HtmlElement FindConfirmButtons(Session s)
        {
            return s.Web.Document.GetElementsByTagName("input").Cast<HtmlElement>().Where(e => "Confirm".Equals(e.GetAttribute("VALUE")) || "Confrm".Equals(e.GetAttribute("VALUE")))
                .FirstOrDefault();
        }

        public FriendUnfriend()
        {
            var s1 = new Step("Check for friend requests");
            s1.OnAction = s => s.Web.Navigate(new Uri(s.Data.Target, "Secure/Status.aspx"));
            s1.OnNext = s => FindConfirmButtons(s) != null ? accept2 : browse;
            FirstStep = accept1 = s1;

            var s1b = new Step("Confirm a friend");
            s1b.OnAction = s =>
            {
                var b = FindConfirmButtons(s);
                if (b != null) b.InvokeMember("click");
            };
            s1b.OnNext = s => FindConfirmButtons(s) != null ? accept2 : browse;
            this.accept2 = s1b;

            var s2 = new Step("Edit friendship");
            s2.OnAction = s => s.Web.Navigate(new Uri(s.Data.Target, "Secure/Status.aspx?U=" + this.Id));
            s2.OnNext = s =>
            {
                if (!String.IsNullOrEmpty(s.GetValue("MainContent_Friend"))) return friend;
                if (!String.IsNullOrEmpty(s.GetValue("MainContent_Unfriend"))) return unfriend;
                return NextScenario;
            };
            browse = s2;

            var s3 = new Step("Friend");
            s3.OnAction = s =>
            {
                s.Click("MainContent_Friend");
            };
            s3.OnNext = s => NextScenario;
            friend = s3;


            var s4 = new Step("Unfriend");
            s4.OnAction = s =>
            {
                s.Click("MainContent_Unfriend");
            };
            s4.OnNext = s => NextScenario;
            unfriend = s4;
        }
    }
}
