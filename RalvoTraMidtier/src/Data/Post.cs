/*
 * Defines the stored post entity: a summary and text written at a time, with an optional picture
 * kept as an Attachment value; it belongs to one UserAccount through Data.UserAccountPost.
 */
using System;
using System.Data.Objects.DataClasses;
using System.Runtime.Serialization;

namespace RalvoTra.Midtier.Data
{
    [EdmEntityTypeAttribute(NamespaceName = "Data", Name = "Post")]
    [Serializable]
    [DataContract(IsReference = true)]
    public class Post : EntityObject
    {
        /// <summary>
        /// Entity key; Social.Insert does not write it, so the database assigns it.
        /// </summary>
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
                if (_Id != value)
                {
                    ReportPropertyChanging("Id");
                    _Id = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("Id");
                }
            }
        }

        private string _Summary;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public string Summary
        {
            get
            {
                return _Summary;
            }
            set
            {
                ReportPropertyChanging("Summary");
                // The false argument marks the value as not nullable, so a null Summary is
                // rejected here, matching IsNullable=false.
                _Summary = StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("Summary");
            }
        }

        private string _Text;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public string Text
        {
            get
            {
                return _Text;
            }
            set
            {
                ReportPropertyChanging("Text");
                _Text = StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("Text");
            }
        }

        /// <summary>
        /// Time of writing; Util.Posts orders posts newest first by this column.
        /// </summary>
        private DateTime _Ts;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public DateTime Ts
        {
            get
            {
                return _Ts;
            }
            set
            {
                ReportPropertyChanging("Ts");
                _Ts = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("Ts");
            }
        }

        /// <summary>
        /// Picture is a complex property: an Attachment value stored in this post's own picture_*
        /// columns rather than in a separate entity.
        /// </summary>
        private Attachment _Picture;
        [EdmComplexPropertyAttribute()]
        [DataMember()]
        public Attachment Picture
        {
            get
            {
                // On the first read with nothing set, GetValidValue creates an empty Attachment
                // because the property is not nullable, so Picture does not return null;
                // Social.Insert relies on this when it reads p.Picture members for a post without
                // a picture.
                _Picture = GetValidValue(_Picture, "Picture", false, _PictureInitialized);
                _PictureInitialized = true;
                return _Picture;
            }
            set
            {
                ReportPropertyChanging("Picture");
                // SetValidValue links the new Attachment to this entity; SeedDays gives each post
                // its own Duplicate() of a picture rather than one shared instance.
                _Picture = SetValidValue(_Picture, value, "Picture");
                _PictureInitialized = true;
                ReportPropertyChanged("Picture");
            }
        }
        /// <summary>
        /// Records whether Picture has been read or set; while false, the getter may still create a
        /// default Attachment.
        /// </summary>
        private bool _PictureInitialized;
    }
}
