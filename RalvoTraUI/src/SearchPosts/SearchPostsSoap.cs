namespace RalvoTra.UI.SearchPosts
{
    using System.ServiceModel;
    using System.CodeDom.Compiler;
    using RalvoTra.UI.Social;


    [GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [ServiceContractAttribute(Namespace="http://torderix.com/", ConfigurationName="SearchPosts.SearchPostsSoap")]
    public interface SearchPostsSoap
    {
        [OperationContractAttribute(Action="http://torderix.com/Find", ReplyAction="*")]
        [XmlSerializerFormatAttribute(SupportFaults=true)]
        PostData[] Find(string query, int first, int count);
    }

    [GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class SearchPostsSoapClient : ClientBase<SearchPostsSoap>, SearchPostsSoap
    {
        static SearchPostsSoap shared;

        public SearchPostsSoapClient() {
        }

        public PostData[] Find(string query, int first, int count) {
            lock (SocialSoapClient.Calls) return SocialSoapClient.Share(ref shared).Find(query, first, count);
        }
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://torderix.com/")]
    public partial class PostData {
        public int Id { get; set; }
        public string Summary { get; set; }
        public UserInfo Author { get; set; }
        public bool HasPicture { get; set; }
        public string Details { get; set; }
    }
}
