/*
 * Starts the MainForm window and supplies its two helpers. CreateSession gives user number i its
 * own WebBrowser and account data derived from i. Run drives a session through registration and
 * then the friend/unfriend scenario, advancing one step each time the session's browser finishes
 * loading a page.
 */
using System;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace LoadTest
{
    public static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.Run( new MainForm() );
        }

        public static Session CreateSession( Uri target, int i )
        {
            return new Session {
                Web = new WebBrowser(),
                Data = new Data {
                    Target = target,
                    Email = "user" + i + "@loadtest.example",
                    Password = "Password" + i,
                    FirstName = "User",
                    LastName = "Number " + i,
                    About = "Load test user number " + i,
                    Id = i
                }
            };
        }

        /// <summary>
        /// Runs Registration, then FriendUnfriend towards the user friendId, one step a page load;
        /// the task ends with the session: true when the steps ran out, false when it terminated.
        /// </summary>
        public static Task<bool> Run( Session session, int friendId )
        {
            // FriendUnfriend's first step is handed to the registration as its NextScenario.
            var registration = new Registration { NextScenario = new FriendUnfriend { Id = friendId }.FirstStep };
            IStep step = registration.FirstStep;
            var done = new TaskCompletionSource<bool>();
            // Both outcomes use TrySetResult, so whichever of termination or the end of the steps
            // comes first sets the result, and the later call is ignored.
            session.Terminated += ( sender, e ) => done.TrySetResult( false );
            session.Web.DocumentCompleted += ( sender, e ) =>
            {
                // Page loads that arrive after the session stops being Active do not advance the
                // step.
                if ( !session.Active )
                    return;
                step = step.Next( session );
                if ( step == null )
                    done.TrySetResult( true );
                else
                    step.Action( session );
            };
            // Only the first action is started here; every later step starts from the
            // DocumentCompleted handler.
            step.Action( session );
            return done.Task;
        }
    }
}
