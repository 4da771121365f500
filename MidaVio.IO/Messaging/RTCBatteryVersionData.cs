/*
 * Decodes a 14-byte reply holding a clock, a battery reading and a firmware version, and lets the
 * decoded clock advance and be compared second by second. FromBytes reads the fields in order
 * through Create. CalcBattery converts a raw reading to volts, and HistoryReport also uses it for
 * event rows.
 */
using System;
using System.IO;

namespace MidaVio.IO.Messaging
{
    public class RTCBatteryVersionData
    {
        public byte Seconds { get; private set; }
        public byte Minutes { get; private set; }
        public byte Hour { get; private set; }
        public byte Day { get; private set; }
        public byte Month { get; private set; }
        public ushort Year { get; private set; }
        public double Battery { get; private set; }
        public string Version { get; set; }
        public byte VersionMajor { get; private set; }
        public byte VersionMinor { get; private set; }

        private static RTCBatteryVersionData Create(BinaryReader br)
        {
            var seconds = br.ReadByte();
            var minutes = br.ReadByte();
            var hour = br.ReadByte();
            br.ReadByte();
            var day = br.ReadByte();
            var month = br.ReadByte();
            var year = br.ReadUInt16();
            var battery = CalcBattery(br.ReadInt16());
            var versionMinor = br.ReadByte();
            var versionMajor = br.ReadByte();

            // A zero year is replaced by the date of DateTime.MinValue, 1/1/0001, so that
            // AddSecond can build a DateTime without throwing.
            if (year == 0)
            {
                var date = DateTime.MinValue;
                year = (ushort)date.Year;
                month = (byte)date.Month;
                day = (byte)date.Day;
            }

            return new RTCBatteryVersionData()
            {
                Seconds = seconds,
                Minutes = minutes,
                Hour = hour,
                Day = day,
                Month = month,
                Year = year,
                Battery = battery,
                VersionMajor = versionMajor,
                VersionMinor = versionMinor,
                Version = $"{versionMajor}.{versionMinor}"
            };
        }

        public static RTCBatteryVersionData FromBytes(byte[] bytes)
        {
            using (var ms = new MemoryStream(bytes))
            {
                using (BinaryReader br = new BinaryReader(ms))
                {
                    return Create(br);
                }
            }
        }

        /// <summary>
        /// A linear conversion: a raw 0 gives 4.36 × 0.6 = 2.616 V, and 10315 gives 0 V; larger
        /// readings give lower voltages.
        /// </summary>
        public static double CalcBattery(short q1)
        {
            return 4.36 * (0.6 - (q1 * 1.0) / 41260.0 * 2.4);
        }

        /// <summary>
        /// Goes through DateTime so rollovers carry: 23:59:59 on a year's last day becomes 00:00:00
        /// on the next year's first day. An invalid stored time throws.
        /// </summary>
        public void AddSecond()
        {
            var current = new DateTime(Year, Month, Day, Hour, Minutes, Seconds);
            var incremented = current.AddSeconds(1);

            Year = (ushort)incremented.Year;
            Month = (byte)incremented.Month;
            Day = (byte)incremented.Day;
            Hour = (byte)incremented.Hour;
            Minutes = (byte)incremented.Minute;
            Seconds = (byte)incremented.Second;
        }

        /// <summary>
        /// Compares to the second; the DateTime's milliseconds and Kind are ignored.
        /// </summary>
        public bool DateEquals(DateTime date)
        {
            return Year == date.Year && Month == date.Month && Day == date.Day && Hour == date.Hour && Minutes == date.Minute && Seconds == date.Second;
        }
    }

}
