/*
 * Plain data holder for one contact reading: serial, start time, duration, RSSI and distance as
 * strings, plus a MidaVio.EF Tag object.
 */
using System;
using MidaVio.EF;

namespace MidaVio.WinForms.DataEntities
{
    public class TagHardwareDataEntity
    {
        public string ContactTagSerial { get; set; }
        public DateTime StartDateTime { get; set; }
        public TimeSpan Duration { get; set; }

        public string RSSI { get; set; }
        public string DistanceString { get; set; }

        public Tag ContactTag { get; set; }
    }
}
