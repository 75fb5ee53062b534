/*
 * Streams a post's picture, chosen by the numeric query value P, fetched from the social SOAP
 * service.
 */
namespace RalvoTra.UI.Secure {
    using System.Web;
    using RalvoTra.UI.Social;

    public class Picture : IHttpHandler {

        public void ProcessRequest(HttpContext context) {
            // A missing or non-numeric P makes int.Parse throw.
            int id = int.Parse(context.Request["P"]);

            using (var client = new SocialSoapClient()) {
                Attachment attach = client.GetPostPicture(id);
                // With no attachment, the response stays empty and keeps its default content type.
                if (attach != null) {
                    context.Response.ContentType = attach.MimeType;
                    context.Response.OutputStream.Write(attach.Data, 0, attach.Data.Length);
                }
            }
        }

        public bool IsReusable {
            get {
                return false;
            }
        }
    }
}
