/*
 * Defines the stored member entity and the picture attachment value for the Entity Framework
 * model. Each scalar setter wraps its assignment in change-reporting calls so the object context
 * can track edits. The post and friendship collections are read from and attached to the entity's
 * relationship manager by association name. An attachment is filled by FromFile or FromPicture,
 * which decode an image, shrink it to fit 320 by 240 and store only the JPEG bytes with a derived
 * name and size.
 */
using System;
using System.Data.Objects.DataClasses;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Runtime.Serialization;
using System.Xml.Serialization;

[assembly: EdmSchemaAttribute()]
[assembly: EdmRelationshipAttribute("Data", "UserAccountPost", "UserAccount", System.Data.Metadata.Edm.RelationshipMultiplicity.One, typeof(RalvoTra.Midtier.Data.UserAccount), "Post", System.Data.Metadata.Edm.RelationshipMultiplicity.Many, typeof(RalvoTra.Midtier.Data.Post))]
[assembly: EdmRelationshipAttribute("Data", "FriendRequestRelation", "UserAccount", System.Data.Metadata.Edm.RelationshipMultiplicity.One, typeof(RalvoTra.Midtier.Data.UserAccount), "Friendship", System.Data.Metadata.Edm.RelationshipMultiplicity.Many, typeof(RalvoTra.Midtier.Data.Friendship))]
[assembly: EdmRelationshipAttribute("Data", "FriendConfirmationRelation", "UserAccount", System.Data.Metadata.Edm.RelationshipMultiplicity.One, typeof(RalvoTra.Midtier.Data.UserAccount), "Friendship", System.Data.Metadata.Edm.RelationshipMultiplicity.Many, typeof(RalvoTra.Midtier.Data.Friendship))]

namespace RalvoTra.Midtier.Data 
{
    /// <summary>
    /// Member entity keyed by Id; the attributes tie it to the UserAccount type in the Data model
    /// so the framework can map, serialize and track it.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName = "Data", Name = "UserAccount")]
    [Serializable]
    [DataContract(IsReference = true)]
    public class UserAccount : EntityObject
    {
        /// <summary>
        /// Create a new UserAccount object.
        /// </summary>
        public static UserAccount CreateUserAccount(int id, string firstName, string lastName, string aboutMe, string email, string password)
        {
            // Sets every scalar through its property, so each value passes the same null check as
            // later edits; the navigation collections are not set here.
            return new UserAccount { Id = id , FirstName = firstName, LastName = lastName, AboutMe = aboutMe, Email = email, Password = password};
        }
        
        #region Primitive Properties
        private int _Id; 
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMember()]
        public int Id
        {
            get
            {
                return _Id; 
            }
            set
            {
                // Only Id skips notification when the value is unchanged; the other setters report
                // a change on every assignment, even of the same value.
                if (_Id != value)
                {
                    ReportPropertyChanging("Id");
                    _Id = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("Id");
                }
            }
        }
        
        private string _FirstName; 
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public string FirstName
        {
            get
            {
                return _FirstName; 
            }
            set
            {
                ReportPropertyChanging("FirstName");
                // Passing false marks the column as non-nullable, so assigning null throws a
                // constraint error instead of storing it; LastName, AboutMe, Email and Password
                // follow the same rule.
                _FirstName = StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("FirstName");
            }
        }
        
        private string _LastName; 
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public string LastName
        {
            get
            {
                return _LastName; 
            }
            set
            {
                ReportPropertyChanging("LastName");
                _LastName = StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("LastName");
            }
        }
        
        private string _AboutMe; 
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public string AboutMe
        {
            get
            {
                return _AboutMe; 
            }
            set
            {
                ReportPropertyChanging("AboutMe");
                _AboutMe = StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("AboutMe");
            }
        }
        
        private string _Email; 
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public string Email
        {
            get
            {
                return _Email; 
            }
            set
            {
                ReportPropertyChanging("Email");
                _Email = StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("Email");
            }
        }
        
        private string _Password; 
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public string Password
        {
            get
            {
                return _Password; 
            }
            set
            {
                ReportPropertyChanging("Password");
                _Password = StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("Password");
            }
        }
        #endregion

    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
        [XmlIgnore]
        [SoapIgnore]
        [DataMember()]
        [EdmRelationshipNavigationPropertyAttribute("Data", "UserAccountPost", "Post")]
        public EntityCollection<Post> Posts
        {
            get
            {
                // Reads the tracked collection for the Data.UserAccountPost association, addressed
                // by its Post end role, so a post added here is linked to this account in the
                // context.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<Post>("Data.UserAccountPost", "Post");
            }
            set
            {
                // A null assignment is ignored and the existing collection stays; a non-null
                // collection is initialized as this account's end of the association.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<Post>("Data.UserAccountPost", "Post", value);
                }
            }
        }

    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
        [XmlIgnore]
        [SoapIgnore]
        [DataMember()]
        [EdmRelationshipNavigationPropertyAttribute("Data", "FriendRequestRelation", "Friendship")]
        public EntityCollection<Friendship> FriendRequests
        {
            get
            {
                // Requests and confirmations both hold Friendship entities but through separate
                // associations, so a Friendship linked here does not appear in
                // FriendConfirmations.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<Friendship>("Data.FriendRequestRelation", "Friendship");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<Friendship>("Data.FriendRequestRelation", "Friendship", value);
                }
            }
        }

    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
        [XmlIgnore]
        [SoapIgnore]
        [DataMember()]
        [EdmRelationshipNavigationPropertyAttribute("Data", "FriendConfirmationRelation", "Friendship")]
        public EntityCollection<Friendship> FriendConfirmations
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<Friendship>("Data.FriendConfirmationRelation", "Friendship");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<Friendship>("Data.FriendConfirmationRelation", "Friendship", value);
                }
            }
        }
    }

    /// <summary>
    /// Complex value rather than an entity: it has no key of its own and is stored as part of the
    /// entity that holds it, and every column is nullable.
    /// </summary>
    [EdmComplexTypeAttribute(NamespaceName = "Data", Name = "Attachment")]
    [Serializable]
    [DataContract(IsReference = true)]
    public class Attachment : ComplexObject
    {
        #region Primitive Properties
        private byte[] _Data; 
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public byte[] Data
        {
            get
            {
                return StructuralObject.GetValidValue(_Data);
            }
            set
            {
                ReportPropertyChanging("Data");
                // Passing true allows null, so Data, like every Attachment column, may be left
                // unset.
                _Data = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("Data");
            }
        }
        
        private string _FileName; 
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public string FileName
        {
            get
            {
                return _FileName; 
            }
            set
            {
                ReportPropertyChanging("FileName");
                _FileName = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("FileName");
            }
        }
        
        private string _MimeType; 
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public string MimeType
        {
            get
            {
                return _MimeType; 
            }
            set
            {
                ReportPropertyChanging("MimeType");
                _MimeType = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("MimeType");
            }
        }
        
        private Nullable<int> _Size; 
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<int> Size
        {
            get
            {
                return _Size; 
            }
            set
            {
                ReportPropertyChanging("Size");
                _Size = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("Size");
            }
        }
        
        private string _HashCode; 
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public string HashCode
        {
            get
            {
                return _HashCode; 
            }
            set
            {
                ReportPropertyChanging("HashCode");
                _HashCode = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("HashCode");
            }
        }
        #endregion
        /// <summary>
        /// Decodes the stream as an image, so non-image data throws before any property changes;
        /// the original picture is never stored, only its thumbnail.
        /// </summary>
        public void FromPicture(string filename, Stream data)
        {
            Image full_size_image = Image.FromStream(data);
            Image thumbnail;

            // Scale never exceeds 1, so small pictures keep their size. Landscape images are first
            // fit to 320 wide, then to 240 high if still taller, portrait and square ones to 240
            // high: 640x480 gives 0.5 and 320x240, 400x350 gives 0.69 and 274x240, 200x300 gives 0.8
            // and 160x240, and 400x400 gives 0.6 and 240x240.
            double scale = 1.0;
            if(full_size_image.Width > full_size_image.Height)
            {
                if (full_size_image.Width > 320)
                    scale = 320.0 / full_size_image.Width;
                if (full_size_image.Height * scale > 240)
                    scale = 240.0 / full_size_image.Height;
            }
            else if (full_size_image.Height > 240)
                scale = 240.0 / full_size_image.Height;

            // Floor drops fractions, so 1000x333 at a scale of 0.32 gives 320x106.
            int width = (int)Math.Floor(full_size_image.Width * scale);
            int height = (int)Math.Floor(full_size_image.Height * scale);

            // Neither an abort callback nor callback data is used, so null and IntPtr.Zero are
            // passed.
            thumbnail = full_size_image.GetThumbnailImage(width, height, null, IntPtr.Zero);
            full_size_image.Dispose();

            using (thumbnail)
            using (MemoryStream ms = new MemoryStream())
            {
                // The output is JPEG whatever the input format was, so the name keeps the original
                // base name with a .jpg extension: uploads/cat.png becomes cat.jpg.
                thumbnail.Save(ms, ImageFormat.Jpeg);
                ms.Flush();
                Data = ms.ToArray();
                FileName = Path.GetFileNameWithoutExtension(filename) + ".jpg";
                // HashCode and MimeType are set to empty strings rather than computed.
                HashCode = "";
                MimeType = "";
            }

            // Size is the byte length of the encoded thumbnail, not of the uploaded picture, taken
            // from the array already copied out of the stream.
            Size = Data.Length;
        }
        /// <summary>
        /// Opens the file read-only and closes it once the thumbnail is built, also when decoding
        /// throws; the full path is passed as the name, so only its base name is kept.
        /// </summary>
        public void FromFile(string path)
        {
            using (FileStream data = File.OpenRead(path))
            {
                FromPicture(path, data);
            }
        }
        /// <summary>
        /// Creates a separate Attachment carrying the same five values, each set through its
        /// property so the same null rules apply.
        /// </summary>
        public Attachment Duplicate()
        {
            return new Attachment
            {
                Data = Data,
                FileName = FileName,
                HashCode = HashCode,
                MimeType = MimeType,
                Size = Size
            };
        }
    }
}
