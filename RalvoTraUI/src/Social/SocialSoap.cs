namespace RalvoTra.UI.Social
{
    using System.ServiceModel;
    using System.CodeDom.Compiler;
    
    
    [GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [ServiceContractAttribute(Namespace="http://torderix.com/", ConfigurationName="Social.SocialSoap")]
    public interface SocialSoap
    {
        [OperationContractAttribute(Action="http://torderix.com/Test", ReplyAction="*")]
        [XmlSerializerFormatAttribute(SupportFaults=true)]
        string Test();

        [OperationContractAttribute(Action = "http://torderix.com/GetPostPicture", ReplyAction = "*")]
        [XmlSerializerFormatAttribute(SupportFaults=true)]
        [ServiceKnownType(typeof(StructuralObject))]
        Attachment GetPostPicture(int id);

        [OperationContractAttribute(Action="http://torderix.com/LogIn", ReplyAction="*")]
        [XmlSerializerFormatAttribute(SupportFaults=true)]
        bool LogIn(string email, string password);
        
        [OperationContractAttribute(Action="http://torderix.com/Register", ReplyAction="*")]
        [XmlSerializerFormatAttribute(SupportFaults=true)]
        string Register(string email, string password, string firstName, string lastName, string aboutMe);
        
        [OperationContractAttribute(Action="http://torderix.com/Update", ReplyAction="*")]
        [XmlSerializerFormatAttribute(SupportFaults=true)]
        [ServiceKnownType(typeof(StructuralObject))]
        UserInfo Update(string email, string password, string firstName, string lastName, string aboutMe);
        
        [OperationContractAttribute(Action="http://torderix.com/ResetPassword", ReplyAction="*")]
        [XmlSerializerFormatAttribute(SupportFaults=true)]
        [ServiceKnownType(typeof(StructuralObject))]
        [return: System.ServiceModel.MessageParameterAttribute(Name="newPassword")]
        string ResetPassword(string email);
        
        [OperationContractAttribute(Action="http://torderix.com/GetUserByEmail", ReplyAction="*")]
        [XmlSerializerFormatAttribute(SupportFaults=true)]
        [ServiceKnownType(typeof(StructuralObject))]
        UserInfo GetUserByEmail(string email);
        
        [OperationContractAttribute(Action="http://torderix.com/GetUserById", ReplyAction="*")]
        [XmlSerializerFormatAttribute(SupportFaults=true)]
        [ServiceKnownType(typeof(StructuralObject))]
        UserInfo GetUserById(string selfEmail, int id);
        
        [OperationContractAttribute(Action="http://torderix.com/GetFriendship", ReplyAction="*")]
        [XmlSerializerFormatAttribute(SupportFaults=true)]
        [ServiceKnownType(typeof(StructuralObject))]
        Friendship GetFriendship(string selfEmail, int otherId);
        
        [OperationContractAttribute(Action="http://torderix.com/GetFriends", ReplyAction="*")]
        [XmlSerializerFormatAttribute(SupportFaults=true)]
        [ServiceKnownType(typeof(StructuralObject))]
        UserInfo[] GetFriends(string selfEmail, int otherId);
        
        [OperationContractAttribute(Action="http://torderix.com/Friend", ReplyAction="*")]
        [XmlSerializerFormatAttribute(SupportFaults=true)]
        [ServiceKnownType(typeof(StructuralObject))]
        void Friend(string selfEmail, int otherId);
        
        [OperationContractAttribute(Action="http://torderix.com/UnFriend", ReplyAction="*")]
        [XmlSerializerFormatAttribute(SupportFaults=true)]
        [ServiceKnownType(typeof(StructuralObject))]
        void UnFriend(string selfEmail, int otherId);
        
        [OperationContractAttribute(Action="http://torderix.com/Post", ReplyAction="*")]
        [XmlSerializerFormatAttribute(SupportFaults=true)]
        [ServiceKnownType(typeof(StructuralObject))]
        void Post(string selfEmail, string summary, string text, Attachment pic);
        
        [OperationContractAttribute(Action="http://torderix.com/GetPosts", ReplyAction="*")]
        [XmlSerializerFormatAttribute(SupportFaults=true)]
        [ServiceKnownType(typeof(StructuralObject))]
        PostData[] GetPosts(int id, int n, int p);
        
        [OperationContractAttribute(Action="http://torderix.com/GetFriendFeed", ReplyAction="*")]
        [XmlSerializerFormatAttribute(SupportFaults=true)]
        [ServiceKnownType(typeof(StructuralObject))]
        PostData[] GetFriendFeed(string selfEmail, int n, int p);
        
        [OperationContractAttribute(Action="http://torderix.com/GetFriendRequests", ReplyAction="*")]
        [XmlSerializerFormatAttribute(SupportFaults=true)]
        [ServiceKnownType(typeof(StructuralObject))]
        Friendship[] GetFriendRequests(string selfEmail);
        
        [OperationContractAttribute(Action="http://torderix.com/Seed", ReplyAction="*")]
        [XmlSerializerFormatAttribute(SupportFaults=true)]
        [ServiceKnownType(typeof(StructuralObject))]
        void Seed(bool clear, int regsPerDay, int postsPerUser, int friendsPerUser, System.DateTime start, System.DateTime end);

        [OperationContractAttribute(Action="http://torderix.com/GetSeedProgress", ReplyAction="*")]
        [XmlSerializerFormatAttribute(SupportFaults=true)]
        [ServiceKnownType(typeof(StructuralObject))]
        SeedBackgroundStatus GetSeedProgress();
    }
}
