namespace RalvoTra.UI.Social {
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://torderix.com/")]
    public partial class PostData : object, System.ComponentModel.INotifyPropertyChanged {
        
        private string authorField;
        
        private Attachment pictureField;
        
        private string selfEmailField;
        
        private string summaryField;
        
        private string textField;
        
        private System.DateTime tsField;
        
        private int idField;
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string Author {
            get {
                return this.authorField;
            }
            set {
                this.authorField = value;
                this.RaisePropertyChanged("Author");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public Attachment Picture {
            get {
                return this.pictureField;
            }
            set {
                this.pictureField = value;
                this.RaisePropertyChanged("Picture");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string selfEmail {
            get {
                return this.selfEmailField;
            }
            set {
                this.selfEmailField = value;
                this.RaisePropertyChanged("selfEmail");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public string Summary {
            get {
                return this.summaryField;
            }
            set {
                this.summaryField = value;
                this.RaisePropertyChanged("Summary");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public string Text {
            get {
                return this.textField;
            }
            set {
                this.textField = value;
                this.RaisePropertyChanged("Text");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public System.DateTime Ts {
            get {
                return this.tsField;
            }
            set {
                this.tsField = value;
                this.RaisePropertyChanged("Ts");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public int Uid {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
                this.RaisePropertyChanged("Uid");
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

        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string AboutMe {
            get {
                return this.aboutMeField;
            }
            set {
                this.aboutMeField = value;
                this.RaisePropertyChanged("AboutMe");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string BackgroundPicture {
            get {
                return this.backgroundPictureField;
            }
            set {
                this.backgroundPictureField = value;
                this.RaisePropertyChanged("BackgroundPicture");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string Email {
            get {
                return this.emailField;
            }
            set {
                this.emailField = value;
                this.RaisePropertyChanged("Email");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public string FirstName {
            get {
                return this.firstNameField;
            }
            set {
                this.firstNameField = value;
                this.RaisePropertyChanged("FirstName");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public string LastName {
            get {
                return this.lastNameField;
            }
            set {
                this.lastNameField = value;
                this.RaisePropertyChanged("LastName");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order = 5)]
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
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://torderix.com/")]
    public partial class Attachment : object, System.ComponentModel.INotifyPropertyChanged {
        
        private byte[] fileContentsField;
        
        private int fileSizeField;
        
        private string mimeTypeField;
        [System.Xml.Serialization.XmlElementAttribute("FileContents", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=0)]
        public byte[] FileContents {
            get {
                return this.fileContentsField;
            }
            set {
                this.fileContentsField = value;
                this.RaisePropertyChanged("FileContents");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("FileSize", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=1)]
        public int FileSize {
            get {
                return this.fileSizeField;
            }
            set {
                this.fileSizeField = value;
                this.RaisePropertyChanged("FileSize");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("MimeType", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=2)]
        public string MimeType {
            get {
                return this.mimeTypeField;
            }
            set {
                this.mimeTypeField = value;
                this.RaisePropertyChanged("MimeType");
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
