/*
 * Post search page whose repeater binds through an ObjectDataSource that calls SearchPosts on this
 * page instance.
 */
namespace RalvoTra.UI.Secure {
    using System;
    using System.Collections.Generic;
    using System.Web.UI.WebControls;
    using RalvoTra.UI.SearchPosts;

    public class Search : System.Web.UI.Page {
        protected TextBox Query;
        protected Button ButtonSearch;
        protected Repeater ResultsList;

        protected ObjectDataSource Results;

        protected void Page_Load(object sender, EventArgs e) {
            // Hooked on every load, so the data source uses this page, with its Query box, instead
            // of making a new Search object.
            this.Results.ObjectCreating += (s, x) => x.ObjectInstance = this;
        }

        public IList<PostData> SearchPosts() {
            using (SearchPostsSoapClient soap = new SearchPostsSoapClient()) {
                // Sends the trimmed query with the fixed arguments 0 and 50.
                return soap.Find(this.Query.Text.Trim(), 0, 50);
            }
        }

        protected void DoSearch(object sender, EventArgs args) {
            ResultsList.DataBind();
        }
    }
}
