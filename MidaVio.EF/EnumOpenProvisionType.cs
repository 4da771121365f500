namespace MidaVio.EF
{
    /// <summary>
    /// Stored as an integer column.
    /// </summary>
    public enum EnumOpenProvisionType
    {
        Normal = 0,
        Temporary = 1
    }
}
