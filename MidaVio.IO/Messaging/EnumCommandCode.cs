/*
 * Maps command names to one-byte codes; each value is a character literal cast to byte and then
 * held as the enum's int.
 */
namespace MidaVio.IO.Messaging
{
    public enum EnumCommandCode : int
    {
        GetParameters = (byte)'#',
        SetParameters = (byte)'Y',
        StartTestModeRX = (byte)'.',
        SetRTC = (byte)'u',
        GetDataToday = (byte)':',
        GetDataByDates = (byte)'\\',
        SetClearTodayData = (byte)'h',
        SetClearArchiveData = (byte)'y',
        /// <summary>
        /// Characters above ASCII, like this one, are below 256, so the byte cast keeps them whole.
        /// </summary>
        StartTestModeTX = (byte)'¥',
        GetRtcBatteryVersion = (byte)'¦',
        GetRSSITest = (byte)'\u001B',
        GetBatteryTest = (byte)'z',
        PutRSSI1Meter = (byte)'(',
        PutProductionPassTestAfter = (byte)'n',
        PutProductionPassDeepSleepAfter = (byte)'Ù',
        SetDeviceDeepSleep = (byte)'©',
    }
}
