/*
 * Drives a load test from a window: the user enters a site address and a number of simulated
 * users, and Start builds one session per user with Program.CreateSession, adds a list row for it
 * and launches it with Program.Run. Each session's StatusChanged event copies its Status into the
 * row's second column. The Start button stays disabled until every run task has finished.
 */
using System;
using System.Drawing;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace LoadTest
{
    public class MainForm : Form
    {
        private TextBox target = new TextBox { Text = "http://localhost:8080/", Width = 300 };
        private NumericUpDown users = new NumericUpDown { Minimum = 1, Maximum = 1000, Value = 5 };
        private Button start = new Button { Text = "Start" };
        private ListView sessions = new ListView { View = View.Details, Dock = DockStyle.Fill, FullRowSelect = true };
        private Random random = new Random();

        public MainForm()
        {
            Text = "Load test";
            Size = new Size( 700, 400 );
            var top = new FlowLayoutPanel { Dock = DockStyle.Top, Height = 34 };
            top.Controls.AddRange( new Control[] { new Label { Text = "Site", AutoSize = true }, target, new Label { Text = "Users", AutoSize = true }, users, start } );
            sessions.Columns.Add( "User", 60 );
            sessions.Columns.Add( "Status", 600 );
            Controls.Add( sessions );
            Controls.Add( top );
            start.Click += ( sender, e ) => Start();
        }

        private void Start()
        {
            int count = (int)users.Value;
            // The text must parse as an absolute URI; if it does not, the constructor throws
            // before the list is cleared or the button is disabled.
            var target = new Uri( this.target.Text );
            var runs = new Task[count];
            sessions.Items.Clear();
            start.Enabled = false;
            for ( int i = 1; i <= count; i++ )
            {
                Session session = Program.CreateSession( target, i );
                ListViewItem row = sessions.Items.Add( i.ToString() );
                row.SubItems.Add( "" );
                // Session and row are declared inside the loop, so each handler updates only the
                // row of its own session.
                session.StatusChanged += ( sender, e ) => row.SubItems[1].Text = session.Status;
                // Next's upper bound is exclusive, so for 5 users the friend id is 1 to 5, and it
                // can equal the user's own number i.
                runs[i - 1] = Program.Run( session, random.Next( 1, count + 1 ) );
            }
            // The continuation is scheduled on the UI synchronization context that was current
            // when Start ran from the click, so the button is re-enabled on the UI thread.
            Task.WhenAll( runs ).ContinueWith( t => start.Enabled = true, TaskScheduler.FromCurrentSynchronizationContext() );
        }
    }
}
