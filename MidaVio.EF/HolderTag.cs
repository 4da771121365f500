#nullable enable

namespace MidaVio.EF
{
/// <summary>
///  The data class represents holder tag entity for entity frame work
/// it's means instance can be created from database or save on the database.
/// HolderTag are where the database content is joined.
/// </summary>
     [System.Runtime.Serialization.DataContract]
public class HolderTag
    {
        /// <summary>
        /// Part of the composite key together with TagId; each holder may appear in only one link.
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public int HolderId { get; set; }
        public Holder? Holder { get; set; }
        /// <summary>
        /// Unique on its own as well, so a tag links to at most one holder.
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public int TagId { get; set; }
        public Tag? Tag { get; set; }
    }
}
