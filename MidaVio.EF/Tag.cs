using System;

#nullable enable

namespace MidaVio.EF
{
/// <summary>
/// The data class represents tag entity for entity frame work
/// it's means instance can be created from database or save on the database.
/// </summary>
    [System.Runtime.Serialization.DataContract]
    public class Tag
    {
        [System.Runtime.Serialization.DataMember]
        public int TagId { get; set; }
        [System.Runtime.Serialization.DataMember]
        public string Serial { get; set; } = null!;
        [System.Runtime.Serialization.DataMember]
        public string Version { get; set; } = string.Empty;
        [System.Runtime.Serialization.DataMember]
        public DateTime Created { get; set; }
        /// <summary>
        /// Stored as an integer, so renumbering enum members changes the meaning of saved rows.
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public EnumTagState TagState { get; set; }
        /// <summary>
        /// Null unless the link was loaded with the tag.
        /// </summary>
        public HolderTag? HolderTag { get; set; }
        /// <summary>
        /// return combined holder firstName and holder lastName
        /// </summary>
        public string HolderName
        {
            get
            {
                if(HolderTag != null)
                {
                    // Assumes the link's Holder was loaded too; if it was not, this throws.
                    return HolderTag.Holder!.FirstName + " " + HolderTag.Holder!.LastName;
                }

                return string.Empty;
            }
        }
    }
}
