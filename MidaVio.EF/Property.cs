namespace MidaVio.EF
{
/// <summary>
/// The data class represents property entity for entity frame work
/// it's means instance can be created from database or save on the database.
/// </summary>
    public class Property
    {
        /// <summary>
        /// Key assigned by the database.
        /// </summary>
        public int PropertyId { get; set; }
        /// <summary>
        /// Unique across properties; adding a second entry with the same key fails on save.
        /// </summary>
        public string Key { get; set; } = null!;
        public string Value { get; set; } = null!;
    }
}
