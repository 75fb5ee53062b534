namespace RalvoTra.UI.Social {
    using System.Xml.Serialization;
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.233")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Attachment))]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://torderix.com/")]
    public abstract class ComplexObject : StructuralObject {
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.233")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://torderix.com/")]
    public class Attachment : ComplexObject {
        
        private byte[] dataField;
        
        private string fileNameField;
        
        private string mimeTypeField;
        
        private int sizeField;
        
        private string hashCodeField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0, DataType="base64Binary")]
        public byte[] Data {
            get {
                return this.dataField;
            }
            set {
                this.dataField = value;
                this.RaisePropertyChanged("Data");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string FileName {
            get {
                return this.fileNameField;
            }
            set {
                this.fileNameField = value;
                this.RaisePropertyChanged("FileName");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string MimeType {
            get {
                return this.mimeTypeField;
            }
            set {
                this.mimeTypeField = value;
                this.RaisePropertyChanged("MimeType");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public int Size {
            get {
                return this.sizeField;
            }
            set {
                this.sizeField = value;
                this.RaisePropertyChanged("Size");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public string HashCode {
            get {
                return this.hashCodeField;
            }
            set {
                this.hashCodeField = value;
                this.RaisePropertyChanged("HashCode");
            }
        }

        public void FromPicture(string filename, System.IO.Stream data) {
            using (System.Drawing.Image full = System.Drawing.Image.FromStream(data))
            using (System.Drawing.Image img = full.GetThumbnailImage(320, 200, null, System.IntPtr.Zero))
            using (System.IO.MemoryStream mem = new System.IO.MemoryStream()) {
                img.Save(mem, System.Drawing.Imaging.ImageFormat.Jpeg);
                mem.Flush();
                Data = mem.ToArray();
                FileName = System.IO.Path.GetFileNameWithoutExtension(filename) + ".jpg";
                HashCode = "";
                MimeType = "";
            }
            Size = Data.Length;
        }
    }
}
