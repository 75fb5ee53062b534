/*
 * Wraps a WinForms WebBrowser for one simulated user, exposing typing, clicking and text reads on
 * elements found by id, plus a Status string and an Active flag. Setting Status raises
 * StatusChanged; Terminate sets a TERMINATED status, clears Active and raises Terminated.
 */
using System;
using System.Windows.Forms;

namespace LoadTest
{
    public class Session
    {
        private string status;
        private EventHandler statusChangedHandler;
        private EventHandler terminatedHandler;

        public WebBrowser Web { get; set; }
        public Data Data { get; set; }
        public string Status
        {
            get { return status; }
            set
            {
                status = value;
                if ( statusChangedHandler != null )
                    statusChangedHandler( this, new EventArgs() );
            }
        }
        /// <summary>
        /// Starts true in the constructor; only Terminate clears it.
        /// </summary>
        public bool Active { get; private set; }

        public event EventHandler StatusChanged
        {
            add { statusChangedHandler += value; }
            remove { statusChangedHandler -= value; }
        }
        public event EventHandler Terminated
        {
            add { terminatedHandler += value; }
            remove { terminatedHandler -= value; }
        }

        public Session()
        {
            Active = true;
        }

        public void TypeText( String id, String text )
        {
            HtmlElement element = Web.Document.GetElementById( id );
            // A missing element only calls Terminate and returns without throwing, so the calling
            // step's later TypeText or Click calls still run.
            if ( element != null )
                element.SetAttribute( "value", text );
            else
                Terminate( "I can't see the " + id + " to type text into." );
        }

        public void Click( String id )
        {
            HtmlElement element = Web.Document.GetElementById( id );
            if ( element != null )
                element.InvokeMember( "click" );
            else
                Terminate( "I can't see the " + id + " element to click on." );
        }

        public String GetText( String id )
        {
            HtmlElement element = Web.Document.GetElementById( id );
            // Returns an empty string rather than null for a missing element, so callers can use
            // Length and Contains directly.
            return element == null ? "" : element.InnerText;
        }

        public String GetValue( String id )
        {
            HtmlElement element = Web.Document.GetElementById( id );
            return element == null ? "" : element.GetAttribute( "value" );
        }

        public void Terminate( String reason )
        {
            // Status is set before Active is cleared, so StatusChanged handlers still see Active
            // as true; Terminated fires last.
            Status = "TERMINATED:" + reason;
            Active = false;
            if ( terminatedHandler != null )
                terminatedHandler( this, new EventArgs() );
        }
    }
}
