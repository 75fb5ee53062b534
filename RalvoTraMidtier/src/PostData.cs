/*
 * Carries one post's number, summary, details, author and picture flag as plain settable
 * properties, without validation.
 */
using System.Web;

namespace RalvoTra.Midtier
{
    public class PostData
    {
        public int Id { get; set; }
        public string Summary { get; set; }
        public UserInfo Author { get; set; }
        public bool HasPicture { get; set; }
        public string Details { get; set; }
    }
}
