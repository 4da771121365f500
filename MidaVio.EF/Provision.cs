using System;

#nullable enable

namespace MidaVio.EF
{
    /// <summary>
    ///  The data class represents provision entity for entity frame work
    /// it's means instance can be created from database or save on the database.
    /// </summary>
     [System.Runtime.Serialization.DataContract]
public class Provision
    {
        /// <summary>
        /// Not a data member, so serialized provisions carry no id.
        /// </summary>
        public int ProvisionId { get; set; }
        [System.Runtime.Serialization.DataMember]
        public EnumProvisionState ProvisionState { get; set; }
        [System.Runtime.Serialization.DataMember]
        public EnumOpenProvisionType OpenProvisionType { get; set; }

        [System.Runtime.Serialization.DataMember]
        public DateTime Created { get; set; }
        /// <summary>
        /// Null while the provision is still open.
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public DateTime? Closed { get; set; }
        /// <summary>
        /// Null while open; stored as a nullable integer column.
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public EnumCloseProvisionType? CloseProvisionType { get; set; }
        [System.Runtime.Serialization.DataMember]
        public int HolderId { get; set; }
        /// <summary>
        /// Holder and Tag are not serialized; only their ids travel.
        /// </summary>
        public Holder? Holder { get; set; }
        [System.Runtime.Serialization.DataMember]
        public int TagId { get; set; }
        public Tag? Tag { get; set; }
    }
}
