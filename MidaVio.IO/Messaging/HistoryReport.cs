/*
 * Parses contact history records read from a device into HistoryReport rows, and merges a day's
 * rows per address. FromBytesBetweenDates and FromBytesToday read a leading message-type byte and
 * return nothing when it marks an empty report. Otherwise they read fixed-size records until the
 * buffer ends, numbering the kept rows from firstLine. In each record, a sixth address byte of
 * 0x0A or more marks a contact with a duration and an RSSI; a lower value marks an event named by
 * EnumEvent, which may carry a battery voltage instead. GetCompressedHistoryReportsOfToday sorts
 * rows by address and folds each run of equal addresses into one row.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace MidaVio.IO.Messaging
{

    public class HistoryReport
    {
        /// <summary>
        /// Set only by the FromBytes methods, counting up from firstLine over the kept rows.
        /// </summary>
        public int Line { get; private set; }
        public DateTime ContactDate { get; }
        /// <value>Not empty when loading from read</value>
        public string StartTime { get; } = String.Empty;
        public string AddrString { get; set; }
        /// <summary>
        /// Holds "mm:ss" for contacts; for events, a voltage such as "2.62 (V)" or an empty string;
        /// for merged rows, TimeSpan "c" format.
        /// </summary>
        public string Duration { get; }
        /// <summary>
        /// Holds the signed RSSI as text for contacts. Dated events hold three trailing bytes as
        /// "nn:nn:nn" here, and today's events hold an empty string.
        /// </summary>
        public string Rssi { get; }
        public EnumDistance Distance { get; }
        public string DistanceString { get; set; }
        public bool IsEvent { get; private set; }

        private enum EnumReportMessageType
        {
            Empty = 0,
            First = 1,
            Next = 2
        }

        /// <summary>
        /// GetDistance thresholds: above -83 is under 1 m, -83 down to -87 is 1 to 2 m, and below
        /// -87 is 2 to 3 m.
        /// </summary>
        const sbyte RssiLess1Meter = -83;
        const sbyte RssiLessBetween12Meter = -87;

        private HistoryReport(string addrString, string duration, string rssi, EnumDistance distance)
        {
            this.AddrString = addrString;
            this.Duration = duration;
            this.Rssi = rssi;
            this.Distance = distance;
            // An Undefined distance, which event rows use, shows as an empty string instead of the
            // enum name.
            this.DistanceString = Distance == EnumDistance.Undefined ? "" : distance.ToString();
        }

        private HistoryReport(DateTime contactDate, string addrString, string duration, string rssi, EnumDistance distance) : this(addrString, duration, rssi, distance)
        {
            ContactDate = contactDate;
        }

        private HistoryReport(string startTime, string addrString, string duration, string rssi, EnumDistance distance) : this(addrString, duration, rssi, distance)
        {
            StartTime = startTime;
        }

        /// <summary>
        /// Reads one 16-byte record: day, month, a little-endian Int16 year, a 6-byte address, then
        /// six bytes whose meaning depends on address[5]. An impossible date, such as day 0, makes
        /// the DateTime constructor throw.
        /// </summary>
        private static HistoryReport CreateBetweenDates(BinaryReader br)
        {
            byte day = br.ReadByte();
            byte month = br.ReadByte();
            short year = br.ReadInt16();
            DateTime date = new DateTime(year, month, day);
            byte[] addrBytes = br.ReadBytes(6);

            if (addrBytes[5] >= 0x0A)
            {
                var addrString = ConfigData.AddrToString(addrBytes);
                var sec = br.ReadByte();
                var min = br.ReadByte();
                // The record stores seconds first, but the duration is shown minutes first; sec 5
                // and min 2 give "02:05".
                var duration = $"{min:00}:{sec:00}";
                var rssi = br.ReadSByte();
                var distance = GetDistance(rssi);
                br.ReadBytes(3); // PowerEnergy,Counter1,Counter2;

                return new HistoryReport(date, addrString, duration, rssi.ToString(), distance);
            }
            else
            {
                var addrString = ((EnumEvent)addrBytes[5]).ToString();
                var batteryRaw = br.ReadInt16();
                br.ReadSByte();
                // Three single bytes, each padded to two digits, so 1, 2 and 30 give "01:02:30";
                // this string is stored as the row's Rssi.
                var trailingBytes = $"{br.ReadByte():00}:{br.ReadByte():00}:{br.ReadByte():00}";
                EnumEvent evt = (EnumEvent)addrBytes[5];
                string durationValue = "";
                // Only events within this EnumEvent range get a voltage from the raw Int16; all
                // others keep an empty duration.
                if (evt >= EnumEvent.Beacon_123_Normal_V__less_than_2_6 && evt <= EnumEvent.Beacon_EFF_Bad_V__less_than_2_6)
                {
                    durationValue = $"{RTCBatteryVersionData.CalcBattery(batteryRaw):0.00} (V)";
                }
                return new HistoryReport(date, addrString, durationValue, trailingBytes, EnumDistance.Undefined) { IsEvent = true };
            }
        }

        /// <summary>
        /// Reads one 12-byte record: a 6-byte address, then second, minute and hour, then three
        /// bytes for either a contact or an event. The date comes from today's local date, and only
        /// HH:mm is kept, so seconds are dropped. An hour above 23 makes the constructor throw.
        /// </summary>
        private static HistoryReport CreateToday(BinaryReader br)
        {
            byte[] addrBytes = br.ReadBytes(6);
            byte second = br.ReadByte();
            byte minute = br.ReadByte();
            byte hour = br.ReadByte();
            var dtNow = DateTime.Now;
            var dt = new DateTime(dtNow.Year, dtNow.Month, dtNow.Day, hour, minute, second);
            var startTime = dt.ToString("HH:mm");

            if (addrBytes[5] >= 0x0A)
            {
                var sec = br.ReadByte();
                var min = br.ReadByte();
                var duration = $"{min:00}:{sec:00}";
                var rssi = br.ReadSByte();
                var addrString = ConfigData.AddrToString(addrBytes);
                var distance = GetDistance(rssi);

                return new HistoryReport(startTime, addrString, duration, rssi.ToString(), distance);
            }
            else
            {
                short batteryRaw = br.ReadInt16();
                br.ReadByte();
                var addrString = ((EnumEvent)addrBytes[5]).ToString();
                var duration = "";
                EnumEvent evt = (EnumEvent)addrBytes[5];
                if (evt >= EnumEvent.Beacon_123_Normal_V__less_than_2_6 && evt <= EnumEvent.Beacon_EFF_Bad_V__less_than_2_6)
                {
                    duration = $"{RTCBatteryVersionData.CalcBattery(batteryRaw):0.00} (V)";
                }
                return new HistoryReport(startTime, addrString, duration, "", EnumDistance.Undefined) { IsEvent = true };
            }
        }

        /// <summary>
        /// Examples: -80 gives LessThan1Meter, -85 gives Between1And2Meters, and -90 gives
        /// Between2And3Meters.
        /// </summary>
        private static EnumDistance GetDistance(sbyte rssi)
        {
            EnumDistance distance;
            if (rssi > RssiLess1Meter)
            {
                distance = EnumDistance.LessThan1Meter;
            }
            else if (rssi >= RssiLessBetween12Meter)
            {
                distance = EnumDistance.Between1And2Meters;
            }
            else
            {
                distance = EnumDistance.Between2And3Meters;
            }
            return distance;
        }

        public static HistoryReport[] FromBytesBetweenDates(byte[] bytes, int firstLine, bool excludeEvents)
        {
            var result = new List<HistoryReport>();
            using (var ms = new MemoryStream(bytes))
            {
                using (BinaryReader br = new BinaryReader(ms))
                {
                    // Only Empty stops parsing; any other type value is parsed the same way.
                    EnumReportMessageType type = (EnumReportMessageType)br.ReadByte();
                    if (type == EnumReportMessageType.Empty)
                        return result.ToArray();

                    int line = firstLine;
                    // Records are read until the buffer is exhausted; a truncated final record
                    // throws, either from BinaryReader or from the address index.
                    while (ms.Position < ms.Length)
                    {
                        var item = CreateBetweenDates(br);
                        // Excluded events are dropped before numbering, so the kept rows stay
                        // consecutive.
                        if (item.IsEvent && excludeEvents)
                            continue;
                        item.Line = line++;
                        result.Add(item);
                    }
                    return result.ToArray();
                }
            }
        }

        public static HistoryReport[] FromBytesToday(byte[] bytes, int firstLine, bool excludeEvents)
        {
            var result = new List<HistoryReport>();
            using (var ms = new MemoryStream(bytes))
            {
                using (BinaryReader br = new BinaryReader(ms))
                {
                    // Same framing as FromBytesBetweenDates, but with 12-byte records from
                    // CreateToday.
                    EnumReportMessageType type = (EnumReportMessageType)br.ReadByte();
                    if (type == EnumReportMessageType.Empty)
                        return result.ToArray();

                    int line = firstLine;
                    while (ms.Position < ms.Length)
                    {
                        var item = CreateToday(br);
                        if (item.IsEvent && excludeEvents)
                            continue;
                        item.Line = line++;
                        result.Add(item);
                    }
                    return result.ToArray();
                }
            }
        }

        /// <returns>Returns a list combines history report by unique serial</returns> 

        public static List<HistoryReport> GetCompressedHistoryReportsOfToday(HistoryReport[] historyReportOfToday)
        {
            // Running totals for the current address run; an empty prevAddress means no run has
            // started yet.
            string prevAddress = string.Empty;

            int rssiShortestDistance = 0;
            EnumDistance shortestDistanceEnum = EnumDistance.Undefined;
            TimeSpan totalMeetingTime = TimeSpan.Zero;

            List<HistoryReport> lstHistoryReports = new List<HistoryReport>();

            if (historyReportOfToday != null)
            {
                // Sorting places equal addresses next to each other, so an address change means
                // the previous run is complete. That run is flushed as one row before the totals
                // reset.
                historyReportOfToday.OrderBy(hsOrd => hsOrd.AddrString).ToList().ForEach(historyTime =>
                {
                    if (historyTime.AddrString != prevAddress && prevAddress != string.Empty)
                    {
                        AddHistorySeparateValuesOfOneEntityToHistoryList(ref lstHistoryReports, rssiShortestDistance, shortestDistanceEnum, totalMeetingTime, prevAddress);
                        SetDefaultValuesForSumAndMinimumVariablesForNewSerialToInspect(ref rssiShortestDistance, ref shortestDistanceEnum, ref totalMeetingTime);
                    }

                    SetSumAndMinimumValuesForNewSerialToInspect(historyTime.Rssi, historyTime.Distance, historyTime.Duration, ref rssiShortestDistance, ref shortestDistanceEnum, ref totalMeetingTime);
                    prevAddress = historyTime.AddrString;
                });

                // The last run is never followed by a change, so it is flushed here; null or empty
                // input yields an empty list.
                if (historyReportOfToday.Length > 0)
                {
                    AddHistorySeparateValuesOfOneEntityToHistoryList(ref lstHistoryReports, rssiShortestDistance, shortestDistanceEnum, totalMeetingTime, prevAddress);
                }
            }
            return lstHistoryReports;
        }

        /// <summary>
        /// Builds the merged row with serialId as its address and the run's strongest RSSI as text;
        /// a run with no RSSI readings shows "0".
        /// </summary>
        private static void AddHistorySeparateValuesOfOneEntityToHistoryList(ref List<HistoryReport> lstHistoryReports, int rssiShortestDistance, EnumDistance shortestDistanceEnum, TimeSpan totalMeetingTime, string serialId)
        {
            // The result row is dated today; the summed time is formatted as [d.]hh:mm:ss, so no
            // part of a long total is lost.
            HistoryReport historyReport = new HistoryReport(DateTime.Now.Date, serialId, totalMeetingTime.ToString("c"), rssiShortestDistance.ToString(), shortestDistanceEnum);
            lstHistoryReports.Add(historyReport);
        }

        private static void SetDefaultValuesForSumAndMinimumVariablesForNewSerialToInspect(ref int rssiShortestDistance, ref EnumDistance shortestDistanceEnum, ref TimeSpan totalMeetingTime)
        {
            rssiShortestDistance = 0;
            shortestDistanceEnum = EnumDistance.Undefined;
            totalMeetingTime = TimeSpan.Zero;
        }

        /// <summary>
        /// Folds one row into the running values. For rows ("-90", "02:30") and ("-85", "01:45"),
        /// the RSSI becomes -85 and the total becomes 00:04:15.
        /// </summary>
        private static void SetSumAndMinimumValuesForNewSerialToInspect(string rssiShortestDistanceCurrent, EnumDistance shortestDistanceEnumCurrent, string totalMeetingTimeCurrent, ref int rssiShortestDistance, ref EnumDistance shortestDistanceEnum, ref TimeSpan totalMeetingTime)
        {
            int rssiShortestDistanceCurrentInt = 0;
            // An RSSI that is empty or cannot be parsed, as on event rows, gives 0; 0 counts as no
            // reading and leaves the running value unchanged.
            int.TryParse(rssiShortestDistanceCurrent, out rssiShortestDistanceCurrentInt);

            if (rssiShortestDistanceCurrentInt != 0 && rssiShortestDistance == 0)
                rssiShortestDistance = rssiShortestDistanceCurrentInt;
            else if (rssiShortestDistanceCurrentInt != 0 && rssiShortestDistance != 0)
                rssiShortestDistance = Math.Max(rssiShortestDistanceCurrentInt, rssiShortestDistance);//Will be negative value so use Max

            // Keeps the smaller numeric EnumDistance value of the run and this row, so the result
            // depends on the enum's value order.
            shortestDistanceEnum = (EnumDistance)Math.Min((int)shortestDistanceEnum, (int)shortestDistanceEnumCurrent); //Calculate shorter distance with enum

            TimeSpan totalMeetingTimeCurrentSpan;
            // Durations are parsed as the "mm:ss" strings of contact rows. If parsing fails, the
            // result is TimeSpan.Zero.
            TimeSpan.TryParseExact(totalMeetingTimeCurrent, @"mm\:ss", null, out totalMeetingTimeCurrentSpan);
            if (totalMeetingTimeCurrentSpan == TimeSpan.MinValue)
            {
                totalMeetingTimeCurrentSpan = TimeSpan.Zero;
            }

            totalMeetingTime += totalMeetingTimeCurrentSpan;
        }
    }
}
