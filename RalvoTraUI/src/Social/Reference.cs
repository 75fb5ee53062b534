namespace RalvoTra.UI.Social {
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://torderix.com/")]
    public partial class PostData : object, System.ComponentModel.INotifyPropertyChanged {
        
        private UserInfo authorField;
        
        private Attachment pictureField;
        
        private string selfEmailField;
        
        private string summaryField;
        
        private string textField;
        
        private System.DateTime tsField;
        
        private bool hasPictureField;
        
        private string detailsField;
        
        private int idField;
        public UserInfo Author {
            get {
                return this.authorField;
            }
            set {
                this.authorField = value;
                this.RaisePropertyChanged("Author");
            }
        }
        
        public Attachment Picture {
            get {
                return this.pictureField;
            }
            set {
                this.pictureField = value;
                this.RaisePropertyChanged("Picture");
            }
        }
        
        public string selfEmail {
            get {
                return this.selfEmailField;
            }
            set {
                this.selfEmailField = value;
                this.RaisePropertyChanged("selfEmail");
            }
        }
        
        public string Summary {
            get {
                return this.summaryField;
            }
            set {
                this.summaryField = value;
                this.RaisePropertyChanged("Summary");
            }
        }
        
        public string Text {
            get {
                return this.textField;
            }
            set {
                this.textField = value;
                this.RaisePropertyChanged("Text");
            }
        }
        
        public System.DateTime Ts {
            get {
                return this.tsField;
            }
            set {
                this.tsField = value;
                this.RaisePropertyChanged("Ts");
            }
        }
        
        public int Id {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
                this.RaisePropertyChanged("Id");
            }
        }
        
        public bool HasPicture {
            get {
                return this.hasPictureField;
            }
            set {
                this.hasPictureField = value;
                this.RaisePropertyChanged("HasPicture");
            }
        }
        
        public string Details {
            get {
                return this.detailsField;
            }
            set {
                this.detailsField = value;
                this.RaisePropertyChanged("Details");
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://torderix.com/")]
    public partial class SeedBackgroundStatus : object, System.ComponentModel.INotifyPropertyChanged {
        
        private string CancelationTsField;
        
        private int FailedField;
        
        private int InsertedField;
        
        private string StartTsField;
        
        private System.Guid TaskIdField;

        private System.DateTime currentDateField;
        
        private string errorField;
        
        private bool inProgressField;
        
        private double progressField;
        
        private int totalPostsField;
        
        private int totalUsersField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order = 0)]
        public string CancellationTs
        {
            get
            {
                return this.CancelationTsField;
            }
            set
            {
                this.CancelationTsField = value;
                this.RaisePropertyChanged("CancellationTs");
            }
        }


        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public int Failed {
            get {
                return this.FailedField;
            }
            set {
                this.FailedField = value;
                this.RaisePropertyChanged("Failed");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public int Inserted {
            get {
                return this.InsertedField;
            }
            set {
                this.InsertedField = value;
                this.RaisePropertyChanged("Inserted");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order = 3)]
        public string StartTs
        {
            get
            {
                return this.StartTsField;
            }
            set
            {
                this.StartTsField = value;
                this.RaisePropertyChanged("StartTs");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public System.Guid TaskId {
            get {
                return this.TaskIdField;
            }
            set {
                this.TaskIdField = value;
                this.RaisePropertyChanged("TaskId");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public System.DateTime CurrentDate {
            get {
                return this.currentDateField;
            }
            set {
                this.currentDateField = value;
                this.RaisePropertyChanged("CurrentDate");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public string Error {
            get {
                return this.errorField;
            }
            set {
                this.errorField = value;
                this.RaisePropertyChanged("Error");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=7)]
        public bool InProgress {
            get {
                return this.inProgressField;
            }
            set {
                this.inProgressField = value;
                this.RaisePropertyChanged("InProgress");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=8)]
        public double Progress {
            get {
                return this.progressField;
            }
            set {
                this.progressField = value;
                this.RaisePropertyChanged("Progress");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=9)]
        public int TotalPosts {
            get {
                return this.totalPostsField;
            }
            set {
                this.totalPostsField = value;
                this.RaisePropertyChanged("TotalPosts");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=10)]
        public int TotalUsers {
            get {
                return this.totalUsersField;
            }
            set {
                this.totalUsersField = value;
                this.RaisePropertyChanged("TotalUsers");
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://torderix.com/")]
    public partial class UserInfo : object, System.ComponentModel.INotifyPropertyChanged {
        
        private string aboutMeField;
        
        private string backgroundPictureField;
        
        private string emailField;
        
        private string firstNameField;
        
        private string lastNameField;
        
        private string profilePictureField;
        
        private int idField;
        
        private string descriptionField;
        
        private bool isRegisteredField;
        
        private bool isFriendField;
        
        private bool isSelfField;
        

        public string AboutMe {
            get {
                return this.aboutMeField;
            }
            set {
                this.aboutMeField = value;
                this.RaisePropertyChanged("AboutMe");
            }
        }

        public string BackgroundPicture {
            get {
                return this.backgroundPictureField;
            }
            set {
                this.backgroundPictureField = value;
                this.RaisePropertyChanged("BackgroundPicture");
            }
        }
        
        public string Email {
            get {
                return this.emailField;
            }
            set {
                this.emailField = value;
                this.RaisePropertyChanged("Email");
            }
        }
        
        public string FirstName {
            get {
                return this.firstNameField;
            }
            set {
                this.firstNameField = value;
                this.RaisePropertyChanged("FirstName");
            }
        }
        
        public string LastName {
            get {
                return this.lastNameField;
            }
            set {
                this.lastNameField = value;
                this.RaisePropertyChanged("LastName");
            }
        }

        public string ProfilePicture
        {
            get
            {
                return this.profilePictureField;
            }
            set
            {
                this.profilePictureField = value;
                this.RaisePropertyChanged("ProfilePicture");
            }
        }
        
        public int Id {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
                this.RaisePropertyChanged("Id");
            }
        }
        
        public string Description {
            get {
                return this.descriptionField;
            }
            set {
                this.descriptionField = value;
                this.RaisePropertyChanged("Description");
            }
        }
        
        public bool IsRegistered {
            get {
                return this.isRegisteredField;
            }
            set {
                this.isRegisteredField = value;
                this.RaisePropertyChanged("IsRegistered");
            }
        }
        
        public bool IsFriend {
            get {
                return this.isFriendField;
            }
            set {
                this.isFriendField = value;
                this.RaisePropertyChanged("IsFriend");
            }
        }
        
        public bool IsSelf {
            get {
                return this.isSelfField;
            }
            set {
                this.isSelfField = value;
                this.RaisePropertyChanged("IsSelf");
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://torderix.com/")]
    public partial class Friendship : object, System.ComponentModel.INotifyPropertyChanged {
        
        private System.Nullable<System.DateTime> confirmationTField;
        
        private int fromIdField;
        
        private System.DateTime requesTField;
        
        private int toIdField;
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=0)]
        public System.Nullable<System.DateTime> ConfirmationT {
            get {
                return this.confirmationTField;
            }
            set {
                this.confirmationTField = value;
                this.RaisePropertyChanged("ConfirmationT");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public int FromId {
            get {
                return this.fromIdField;
            }
            set {
                this.fromIdField = value;
                this.RaisePropertyChanged("FromId");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public System.DateTime RequesT {
            get {
                return this.requesTField;
            }
            set {
                this.requesTField = value;
                this.RaisePropertyChanged("RequesT");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public int ToId {
            get {
                return this.toIdField;
            }
            set {
                this.toIdField = value;
                this.RaisePropertyChanged("ToId");
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.17929")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Friendship[]))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Attachment))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(PostData[]))]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://torderix.com/")]
    public partial class StructuralObject : object, System.ComponentModel.INotifyPropertyChanged {
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.17929")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Friendship[]))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Attachment))]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://torderix.com/")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(PostData[]))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(SeedBackgroundStatus))]
    public partial class SeedStatus : StructuralObject {
    }
}
