// Stand-in for the WinForms WebBrowser (no engine under Mono).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Threading;
using System.Windows.Forms;
using HtmlAgilityPack;
using static System.Net.WebUtility;

namespace LoadTest
{
    public class WebBrowser
    {
        internal readonly CookieContainer cookies = new CookieContainer();

        public HtmlDocument Document { get; private set; }
        public event WebBrowserDocumentCompletedEventHandler DocumentCompleted;

        public void Navigate( Uri url )
        {
            Load( url, null );
        }

        internal void Load( Uri url, string body )
        {
            // Where no context exists, the base SynchronizationContext posts to the thread pool,
            // so DocumentCompleted may then arrive on any thread; the WinForms control raises it
            // on its own UI thread.
            SynchronizationContext context = SynchronizationContext.Current ?? new SynchronizationContext();
            ThreadPool.QueueUserWorkItem( _ =>
            {
                HtmlDocument document = Fetch( url, body );
                context.Post( state =>
                {
                    Document = document;
                    DocumentCompleted?.Invoke( this, new WebBrowserDocumentCompletedEventArgs( document.Url ) );
                }, null );
            } );
        }

        private HtmlDocument Fetch( Uri url, string body )
        {
            WebResponse response;
            try
            {
                HttpWebRequest request = (HttpWebRequest)WebRequest.Create( url );
                request.CookieContainer = cookies;
                if ( body != null )
                {
                    request.Method = "POST";
                    request.ContentType = "application/x-www-form-urlencoded";
                    using ( StreamWriter writer = new StreamWriter( request.GetRequestStream() ) )
                        writer.Write( body );
                }
                response = request.GetResponse();
            }
            catch ( WebException e ) when ( e.Response != null )
            {
                response = e.Response;
            }
            catch ( Exception e )
            {
                return new HtmlDocument( this, url, HtmlEncode( e.Message ) );
            }
            using ( StreamReader reader = new StreamReader( response.GetResponseStream() ) )
                return new HtmlDocument( this, response.ResponseUri, reader.ReadToEnd() );
        }
    }

    public class HtmlDocument
    {
        private readonly HtmlAgilityPack.HtmlDocument html = new HtmlAgilityPack.HtmlDocument();

        internal readonly WebBrowser Browser;
        public readonly Uri Url;
        public string Cookie { get { return Browser.cookies.GetCookieHeader( Url ); } }

        public HtmlDocument( WebBrowser browser, Uri url, string text )
        {
            Browser = browser;
            Url = url;
            html.LoadHtml( text );
        }

        public HtmlElement GetElementById( string id )
        {
            HtmlNode node = html.GetElementbyId( id );
            return node == null ? null : new HtmlElement( this, node );
        }

        public List<HtmlElement> GetElementsByTagName( string name )
        {
            return html.DocumentNode.Descendants( name ).Select( n => new HtmlElement( this, n ) ).ToList();
        }
    }

    public class HtmlElement
    {
        private HtmlDocument document;
        private HtmlNode node;

        public string InnerText { get { return HtmlDecode( node.InnerText ); } }

        public HtmlElement( HtmlDocument document, HtmlNode node )
        {
            this.document = document;
            this.node = node;
        }

        public string GetAttribute( string name )
        {
            return Attribute( node, name );
        }

        private static string Attribute( HtmlNode node, string name, string absent = "" )
        {
            return HtmlDecode( node.GetAttributeValue( name, absent ) );
        }

        public void SetAttribute( string name, string value )
        {
            if ( node.Name == "textarea" )
                node.InnerHtml = HtmlEncode( value );
            else
                node.SetAttributeValue( name, HtmlEncode( value ) );
        }

        /// <summary>
        /// Only an element whose type attribute is submit acts here, by submitting its nearest
        /// form, and null is always returned. The WinForms HtmlElement calls the named DOM member
        /// instead, so here clicking links or other elements does nothing and no script ever runs.
        /// </summary>
        public object InvokeMember( string name )
        {
            if ( GetAttribute( "type" ) == "submit" )
                Submit( node.Ancestors( "form" ).First() );
            return null;
        }

        private void Submit( HtmlNode form )
        {
            List<string> fields = new List<string>();
            foreach ( HtmlNode field in form.Descendants().Where( f => Attribute( f, "name" ) != "" ) )
            {
                string type = Attribute( field, "type" );
                bool check = type == "checkbox" || type == "radio";
                string value = Attribute( field, "value", check ? "on" : "" );
                if ( field.Name == "textarea" )
                    value = HtmlDecode( field.InnerText );
                else if ( field.Name == "select" )
                    value = Attribute( field.Descendants( "option" ).OrderBy( o => o.Attributes[ "selected" ] == null ).First(), "value" );
                else if ( field.Name != "input" || ( field != node && "|submit|file|button|reset|image|".Contains( "|" + type + "|" ) )
                    || ( check && field.Attributes[ "checked" ] == null ) )
                    continue;
                fields.Add( UrlEncode( Attribute( field, "name" ) ) + "=" + UrlEncode( value ) );
            }
            string body = String.Join( "&", fields );
            Uri action = new Uri( document.Url, Attribute( form, "action" ) );
            if ( Attribute( form, "method" ).ToLowerInvariant() == "post" )
                document.Browser.Load( action, body );
            else
                document.Browser.Load( new UriBuilder( action ) { Query = body }.Uri, null );
        }
    }
}
