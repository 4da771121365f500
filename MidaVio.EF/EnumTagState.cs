namespace MidaVio.EF
{
    /// <summary>
    /// Stored as an integer column.
    /// </summary>
    public enum EnumTagState
    {
        FreeToAssign = 0,
        Assigned = 1,
        Lost = 2,
        Broken = 3
    }
}
