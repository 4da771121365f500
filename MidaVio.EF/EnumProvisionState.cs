namespace MidaVio.EF
{
    /// <summary>
    /// Stored as an integer column.
    /// </summary>
    public enum EnumProvisionState
    {
        Open = 0,
        Closed = 1
    }
}
