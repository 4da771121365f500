/*
 * Distance bands as consecutive values 0 to 2, with 3 for none.
 */
namespace MidaVio.IO.Messaging
{
    public enum EnumDistance : int
    {
        LessThan1Meter = 0,
        Between1And2Meters = 1,
        Between2And3Meters = 2,
        Undefined = 3,
    }
}
