namespace MidaVio.IO.Messaging
{
    public enum EnumEvent : int
    {
        GotoIdle = 0,
        TurnOnAccelerometer = 1,
        WakeUp = 2,
        GotoConfiguration = 3,
        PowerUp = 4,
        /// <summary>
        /// First and last of the events whose record carries a battery reading; only Battery does.
        /// They stand on either side of Battery because Mono then prints the value 5 as Battery.
        /// </summary>
        Beacon_123_Normal_V__less_than_2_6 = Battery,
        Battery = 5,
        Beacon_EFF_Bad_V__less_than_2_6 = Battery,
        StateRFOnlyAdver = 6,
        StateRFNothing = 7,
        ReturnStateRFScanAdver = 8,
        ReturnStateRFOnlyAdver = 9,
        /// <summary>
        /// Last follows the real events, so it equals their count and can bound loops or tables.
        /// </summary>
        Last = 10
    }
}
