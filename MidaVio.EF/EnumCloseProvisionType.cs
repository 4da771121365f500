namespace MidaVio.EF
{
    /// <summary>
    /// Stored as an integer column.
    /// </summary>
    public enum EnumCloseProvisionType
    {
        ReturnedNormally = 0,
        ReturnedLost = 1,
        ReturnedBroken = 2
    }
}
