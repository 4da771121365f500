/*
 * Encodes a local date and time, by default the moment of construction, as the 8-byte clock
 * payload that ToBytes returns.
 */
using System;
using System.IO;

namespace MidaVio.IO.Messaging
{
    public class SetRTCData
    {
        public const int Length = 8;

        private readonly DateTime _date;

        public SetRTCData(DateTime date)
        {
            _date = date;
        }

        public SetRTCData()
        {
            // The time is captured once here, so bytes produced later still carry the construction
            // time.
            _date = DateTime.Now;
        }

        public byte[] ToBytes()
        {
            using (var ms = new MemoryStream())
            {
                using (var bw = new BinaryWriter(ms))
                {
                    Serialize(bw);
                    ms.Flush();
                    return ms.ToArray();
                }
            }
        }

        /// <summary>
        /// The order matches what RTCBatteryVersionData.Create reads back: seconds first, and the
        /// year last as two little-endian bytes.
        /// </summary>
        private void Serialize(BinaryWriter bw)
        {
            bw.Write((byte)_date.Second);
            bw.Write((byte)_date.Minute);
            bw.Write((byte)_date.Hour);
            bw.Write((byte)_date.Hour);
            bw.Write((byte)_date.Day);
            bw.Write((byte)_date.Month);
            bw.Write((ushort)_date.Year);
        }
    }
}
