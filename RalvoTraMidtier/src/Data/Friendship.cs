/*
 * Defines the stored friendship entity: a request from one member to another, made at RequesT and
 * confirmed at ConfirmationT, which stays null while the request waits. The members are declared
 * in the order in which the UI's proxy reads them.
 */
using System;
using System.Data.Objects.DataClasses;
using System.Runtime.Serialization;

namespace RalvoTra.Midtier.Data
{
    /// <summary>
    /// Entity Framework entity of the model namespace "Data"; IsReference on the data contract
    /// keeps object identity when it is serialized.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName = "Data", Name = "Friendship")]
    [Serializable]
    [DataContract(IsReference = true)]
    public class Friendship : EntityObject
    {
        /// <summary>
        /// A null value means the request is still pending; Social.GetUserById counts a friendship
        /// only when this is set.
        /// </summary>
        private Nullable<DateTime> _ConfirmationT;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<DateTime> ConfirmationT
        {
            get
            {
                return _ConfirmationT;
            }
            set
            {
                // The change tracker records every assignment through this Changing/Changed pair;
                // unlike the key setters, this one reports even when the value is unchanged.
                ReportPropertyChanging("ConfirmationT");
                _ConfirmationT = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ConfirmationT");
            }
        }

        private int _FromId;
        /// <summary>
        /// FromId and ToId together form the entity key; FromId is the member who made the request.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMember()]
        public int FromId
        {
            get
            {
                return _FromId;
            }
            set
            {
                // Key setters report and assign only when the value differs, so assigning the
                // current key again does nothing.
                if (_FromId != value)
                {
                    ReportPropertyChanging("FromId");
                    _FromId = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("FromId");
                }
            }
        }

        private DateTime _RequesT;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public DateTime RequesT
        {
            get
            {
                return _RequesT;
            }
            set
            {
                ReportPropertyChanging("RequesT");
                _RequesT = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("RequesT");
            }
        }

        /// <summary>
        /// The member the request was sent to; Social.GetFriendRequests selects pending rows by
        /// this side.
        /// </summary>
        private int _ToId;
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMember()]
        public int ToId
        {
            get
            {
                return _ToId;
            }
            set
            {
                if (_ToId != value)
                {
                    ReportPropertyChanging("ToId");
                    _ToId = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("ToId");
                }
            }
        }
    }
}
