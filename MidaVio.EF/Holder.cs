using System;

#nullable enable

namespace MidaVio.EF
{
/// <summary>
///  The data class represents holder entity for entity frame work
/// it's means instance can be created from database or save on the database.
/// </summary>
   [System.Runtime.Serialization.DataContract]
    public class Holder
    {
        /// <summary>
        /// Key assigned by the database; it stays zero until the holder is saved.
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public int HolderId { get; set; }
        /// <summary>
        /// Must be unique across holders; a second holder with the same code fails on save because
        /// of the unique index.
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public string UniqueCode { get; set; } = null!;
        [System.Runtime.Serialization.DataMember]
        public string FirstName { get; set; } = null!;
        [System.Runtime.Serialization.DataMember]
        public string LastName { get; set; } = null!;
        [System.Runtime.Serialization.DataMember]
        public string Email { get; set; } = null!;
        [System.Runtime.Serialization.DataMember]
        public string Phone { get; set; } = null!;
        [System.Runtime.Serialization.DataMember]
        public string Address { get; set; } = null!;
        [System.Runtime.Serialization.DataMember]
        public DateTime Created { get; set; }
        /// <summary>
        /// Not a data member, so serialized holders carry no tag; it is also null unless the link
        /// was loaded with the holder.
        /// </summary>
        public HolderTag? HolderTag { get; set; } 
        [System.Runtime.Serialization.DataMember]
        public DateTime LastUpdateDate { get; set; } 
        /// <summary>
        /// Gets the associated tag.
        /// </summary>
        public string TagName
        {
            get
            {
                // An empty string means no tag link was loaded, which also covers a holder that
                // has one that wasn't loaded.
                if (HolderTag != null)
                {
                    // Assumes the link's Tag was loaded too; if it was not, this throws.
                    return HolderTag.Tag!.Serial;
                }

                return string.Empty;
            }
        } 
        /// <summary>
        /// Gets combined first name and last name.
        /// </summary>
        public string FullName
        {
            get
            {
                // With either name empty the result keeps the space, for example "Ann " for an
                // empty last name.
                return FirstName + " " + LastName;
            }
        }
    }
}
