/*
 * Unit tests for the MidaVio message framing and for parsing hand-built byte payloads into
 * configuration, history and clock/battery/version objects. Each test builds its input byte by
 * byte. It then checks the decoded fields, writes the object back to bytes and compares them, and
 * tries malformed input. The history tests share the TagB address and lay out one record after
 * another after a leading byte. The records differ in size: today's records are 12 bytes and dated
 * records are 16.
 */
using System;
using System.IO;
using System.Linq;
using MidaVio.IO.Messaging;
using Xunit;

namespace MidaVio.Tests
{
    public class ProtocolTests
    {
        [Fact]
        public void MessageIsFramedWithLengthAndXorChecksumAndParsesBack()
        {
            var msg = new MidaVioMessage((byte)EnumCommandCode.SetRTC, new byte[] { 1, 2, 3 });
            // Expected frame: the 0x45 first byte, the command code 0x75, a two-byte length with
            // the low byte first (3, 0), the data, and then the XOR of every byte before it.
            Assert.Equal(new byte[] { 0x45, 0x75, 3, 0, 1, 2, 3, 0x45 ^ 0x75 ^ 3 ^ 1 ^ 2 ^ 3 }, msg.MessageBytes);

            var parsed = new MidaVioMessage(new MemoryStream(msg.MessageBytes));
            Assert.Equal(0x75, parsed.Code);
            Assert.Equal(new byte[] { 1, 2, 3 }, parsed.Data);
            // Changing only the first byte to 0x44 must be rejected.
            Assert.ThrowsAny<Exception>(() => new MidaVioMessage(new MemoryStream(new byte[] { 0x44, 0x75, 0, 0 })));
            // Five bytes end inside the data, so the read runs out of stream.
            Assert.Throws<EndOfStreamException>(() => new MidaVioMessage(new MemoryStream(msg.MessageBytes.Take(5).ToArray())));
        }

        /// <summary>
        /// Bytes 1 to 44 give each field a distinct, traceable value. The last two are set to zero.
        /// </summary>
        public static byte[] ConfigBytes()
        {
            var bytes = Enumerable.Range(1, 44).Select(i => (byte)i).ToArray();
            bytes[42] = bytes[43] = 0;
            return bytes;
        }

        [Fact]
        public void ConfigData2ReadsAndWritesTheSame44Bytes()
        {
            var bytes = ConfigBytes();
            var config = ConfigData2.FromBytes(bytes);
            // The address is taken from bytes 5 to 10 and shown in reverse order. The stamp is the
            // first four bytes read low byte first. The time comes from the 13th and 14th bytes,
            // FirstActivation from the 40th, and SessionTimePre prints the 42nd byte before the
            // 41st.
            Assert.Equal("0A:09:08:07:06:05", config.AddrString);
            Assert.Equal(0x04030201u, config.Stamp);
            Assert.Equal(13, config.Time2Store.Second);
            Assert.Equal(14, config.Time2Store.Minute);
            Assert.Equal(40, config.FirstActivation);
            Assert.Equal("42:41", config.SessionTimePre.ToString());
            Assert.Equal(bytes, config.ToBytes());

            config.Mode = 3;
            Assert.Equal(3, ConfigData2.FromBytes(config.ToBytes()).Mode);
            // ConfigData reads the same buffer but writes back only 36 bytes.
            Assert.Equal(36, ConfigData.FromBytes(bytes).ToBytes().Length);
            Assert.False(config.ProductionPassed);
        }

        static byte[] Contact(byte[] addr, byte sec, byte min, sbyte rssi) => addr.Concat(new byte[] { sec, min, (byte)rssi }).ToArray();

        static readonly byte[] TagB = { 0xB6, 0xB5, 0xB4, 0xB3, 0xB2, 0xB1 };

        [Fact]
        public void TodayHistoryParsesContactsEventsAndLineNumbers()
        {
            var contact = new byte[] { 0 }.Concat(TagB).Concat(new byte[] { 5, 30, 9, 10, 2, unchecked((byte)-80) }).ToArray();
            // Event records are 12 bytes long with the event code at offset 5. For Battery, the 10
            // at offset 8 is expected to render as "2.62 (V)".
            var battery = new byte[] { 0, 0, 0, 0, 0, (byte)EnumEvent.Battery, 0, 0, 10, 0, 0, 0 };
            var wakeUp = new byte[] { 0, 0, 0, 0, 0, (byte)EnumEvent.WakeUp, 0, 0, 11, 0x10, 0x20, 0 };
            var payload = new byte[] { 1 }.Concat(contact.Skip(1)).Concat(battery).Concat(wakeUp).ToArray();

            // Line numbers count up from the 4 passed in, with one per row, so the three records
            // become 4, 5 and 6.
            var rows = HistoryReport.FromBytesToday(payload, 4, false);
            Assert.Equal(new[] { 4, 5, 6 }, rows.Select(r => r.Line));
            Assert.Equal("B1:B2:B3:B4:B5:B6", rows[0].AddrString);
            Assert.Equal("09:30", rows[0].StartTime);
            Assert.Equal("02:10", rows[0].Duration);
            Assert.Equal("-80", rows[0].Rssi);
            Assert.Equal(EnumDistance.LessThan1Meter, rows[0].Distance);
            Assert.True(rows[1].IsEvent);
            Assert.Equal("2.62 (V)", rows[1].Duration);
            Assert.Equal(EnumEvent.WakeUp.ToString(), rows[2].AddrString);
            Assert.Equal("", rows[2].Duration);
            Assert.Equal("", rows[2].DistanceString);

            // With the contacts-only flag set, both events are dropped and numbering restarts at
            // the given 1.
            var contactsOnly = HistoryReport.FromBytesToday(payload, 1, true);
            Assert.Equal(new[] { 1 }, contactsOnly.Select(r => r.Line));
            // A 4-byte payload is shorter than one record, so no rows come back.
            Assert.Empty(HistoryReport.FromBytesToday(new byte[] { 0, 1, 2, 3 }, 1, false));
        }

        [Fact]
        public void HistoryByDatesParsesDatedContactsAndEvents()
        {
            // A dated record begins with day, month and a year read low byte first (0x07EA =
            // 2026), followed by the address, the duration seconds and minutes, and the RSSI,
            // padded to 16 bytes.
            var contact = new byte[] { 14, 12, 0xEA, 0x07 }.Concat(TagB).Concat(new byte[] { 10, 2, unchecked((byte)-85), 0, 0, 0 });
            var battery = new byte[] { 13, 12, 0xEA, 0x07, 0, 0, 0, 0, 0, (byte)EnumEvent.Battery, 0, 0, 0, 8, 9, 10 };
            var rows = HistoryReport.FromBytesBetweenDates(new byte[] { 2 }.Concat(contact).Concat(battery).ToArray(), 1, false);

            Assert.Equal(new DateTime(2026, 12, 14), rows[0].ContactDate);
            Assert.Equal("02:10", rows[0].Duration);
            Assert.Equal(EnumDistance.Between1And2Meters, rows[0].Distance);
            Assert.Equal(new DateTime(2026, 12, 13), rows[1].ContactDate);
            Assert.Equal("2.62 (V)", rows[1].Duration);
            // For a dated event, the last three bytes come back as a time in the Rssi column.
            Assert.Equal("08:09:10", rows[1].Rssi);
            Assert.Single(HistoryReport.FromBytesBetweenDates(new byte[] { 2 }.Concat(contact).Concat(battery).ToArray(), 1, true));
        }

        /// <summary>
        /// The cases pin the band edges: -82 is the weakest value under 1 m, -83 to -87 fall in 1–2
        /// m, and -88 starts 2–3 m.
        /// </summary>
        [Theory]
        [InlineData(-82, EnumDistance.LessThan1Meter)]
        [InlineData(-83, EnumDistance.Between1And2Meters)]
        [InlineData(-87, EnumDistance.Between1And2Meters)]
        [InlineData(-88, EnumDistance.Between2And3Meters)]
        public void RssiMapsToDistanceBands(int rssi, EnumDistance expected)
        {
            var payload = new byte[] { 1 }.Concat(TagB).Concat(new byte[] { 0, 0, 9, 0, 1, unchecked((byte)(sbyte)rssi) }).ToArray();
            Assert.Equal(expected, HistoryReport.FromBytesToday(payload, 1, true)[0].Distance);
        }

        [Fact]
        public void CompressedTodayHistorySumsDurationsAndKeepsNearestPerTag()
        {
            var other = new byte[] { 0xC6, 0xC5, 0xC4, 0xC3, 0xC2, 0xC1 };
            var payload = new byte[] { 1 }
                .Concat(TagB).Concat(new byte[] { 0, 0, 9, 30, 1, unchecked((byte)-90) })
                .Concat(other).Concat(new byte[] { 0, 0, 10, 0, 50, unchecked((byte)-70) })
                .Concat(TagB).Concat(new byte[] { 0, 0, 11, 40, 59, unchecked((byte)-84) }).ToArray();

            var rows = HistoryReport.GetCompressedHistoryReportsOfToday(HistoryReport.FromBytesToday(payload, 1, true));
            Assert.Equal(new[] { "B1:B2:B3:B4:B5:B6", "C1:C2:C3:C4:C5:C6" }, rows.Select(r => r.AddrString));
            // The two TagB durations are 1:30 and 59:40, which add up to 61:10, or 01:01:10. The
            // stronger RSSI, -84 rather than -90, is kept along with its distance band.
            Assert.Equal("01:01:10", rows[0].Duration);
            Assert.Equal("-84", rows[0].Rssi);
            Assert.Equal(EnumDistance.Between1And2Meters, rows[0].Distance);
            // 50 minutes from the single record is shown as hours:minutes:seconds.
            Assert.Equal("00:50:00", rows[1].Duration);
            Assert.Empty(HistoryReport.GetCompressedHistoryReportsOfToday(new HistoryReport[0]));
        }

        [Fact]
        public void RtcBatteryVersionReadsClockBatteryAndVersion()
        {
            // The bytes are seconds, minutes, hour, an unused byte, day, month, the year 2026 read
            // low byte first, the battery raw value 0x101E = 4126, and the version bytes minor 12
            // and major 1.
            var data = RTCBatteryVersionData.FromBytes(new byte[] { 59, 59, 23, 0, 31, 12, 0xEA, 0x07, 0x1E, 0x10, 12, 1 });
            Assert.Equal("1.12", data.Version);
            Assert.Equal(4.36 * (0.6 - 4126 / 41260.0 * 2.4), data.Battery, 6);
            // One second past 23:59:59 on 31 Dec 2026 must roll over day, month and year together.
            data.AddSecond();
            Assert.True(data.DateEquals(new DateTime(2027, 1, 1, 0, 0, 0)));

            // With day, month and year all zero, adding a second gives 1 Jan of year 1 while the
            // time of day becomes 03:02:02.
            var zeroYear = RTCBatteryVersionData.FromBytes(new byte[] { 1, 2, 3, 0, 0, 0, 0, 0, 0, 0, 9, 1 });
            zeroYear.AddSecond();
            Assert.True(zeroYear.DateEquals(new DateTime(1, 1, 1, 3, 2, 2)));
        }
    }
}
