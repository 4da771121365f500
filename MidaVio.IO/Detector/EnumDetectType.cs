/*
 * Two detection states, connected and disconnected, carried by DetectEventArgs as its DetectType.
 */
namespace MidaVio.IO.Detector
{
    public enum EnumDetectType
    {
        Connected = 0,
        Disconnected = 1
    }
}
