/*
 * The SearchPosts web service: finds the posts whose summary or text holds a query.
 */
using System.Web.Services;

namespace RalvoTra.Midtier
{
    [WebService(Namespace = "http://torderix.com/")]
    public class SearchPosts : WebService
    {
        [WebMethod]
        public PostData[] Find(string query, int first, int count)
        {
            using (var c = Util.Open())
                return Util.Posts(c, "strpos(lower(p.summary), lower(@p0)) > 0 OR strpos(lower(p.text), lower(@p0)) > 0", count, first, query);
        }
    }
}
