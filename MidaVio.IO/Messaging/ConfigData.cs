/*
 * Converts device settings between objects and fixed-size byte arrays, always little-endian
 * because BinaryReader and BinaryWriter are. FromBytes wraps the array in a reader and hands it to
 * Create, which pulls the fields in wire order into the full constructor. ToBytes runs the virtual
 * Serialize into a memory stream. ConfigData2 reads and writes the base record first and then its
 * own tail, and the small time types read and write their own two bytes. GetHistoryByDatesData
 * builds a separate fixed 8-byte date-range payload.
 */
using System;
using System.IO;
using System.Linq;
using System.Text;

namespace MidaVio.IO.Messaging
{
    /// <summary>
    /// Device settings in a fixed binary layout. Create and Serialize must list the fields in the
    /// same order and with the same widths: 4+6+1+1+2+2+4+2+2+2+2+1+1+1+1+1+1+1+1 = 36 bytes.
    /// </summary>
    public class ConfigData
    {
        /// <summary>
        /// The first 4 bytes on the wire. It is set only by the constructors, and ToString leaves
        /// it out.
        /// </summary>
        public uint Stamp { get; }

        /// <summary>
        /// Always exactly 6 bytes. The constructors copy into this array and throw if the source
        /// has any other length.
        /// </summary>
        public byte[] Addr { get; } = new byte[6];

        public byte PaLow { get; set; }

        /// <summary>
        /// One byte on the wire, stored as two's complement, so 0xC4 reads back as -60.
        /// </summary>
        public sbyte RSSILow { get; set; }

        /// <summary>
        /// Both constructors replace this initial instance. The property is get-only, but Second
        /// and Minute stay settable, so the object itself can still change.
        /// </summary>
        public TimeMs Time2Store { get; } = new TimeMs(0, 0);

        public TimeMs Timeout { get; } = new TimeMs(0, 0);

        /// <summary>
        /// Four bytes on the wire, while ScanningTime and AdvertisingInterval take two each.
        /// </summary>
        public uint AdvertisingTime { get; set; }

        public ushort ScanningTime { get; set; }

        public ushort AdvertisingInterval { get; set; }

        public TimeHm TimeStart { get; } = new TimeHm(0, 0);

        public TimeHm TimeStop { get; } = new TimeHm(0, 0);

        public byte Organization { get; }

        /// <summary>
        /// ToString leaves this value out, and it is the only settings field other than Stamp that
        /// it omits.
        /// </summary>
        public byte FlagOnlyOrganization { get; }

        public byte Mode { get; set; }

        public sbyte RSSI1Meter { get; }

        public byte PaHigh { get; set; }

        public sbyte RSSIHighLow { get; set; }

        public sbyte RSSIHighHigh { get; set; }

        /// <summary>
        /// The final byte of the 36-byte base layout.
        /// </summary>
        public byte TestPass { get;  }

        private const byte ProductionOK = 0x55;

        /// <summary>
        /// True only when TestPass holds the production marker.
        /// </summary>
        public bool ProductionPassed => TestPass == ProductionOK;

        /// <summary>
        /// Computed again on every read from the current Addr contents, so it reflects later edits
        /// to the array.
        /// </summary>
        public string AddrString => AddrToString(Addr);

        /// <summary>
        /// A null source throws ArgumentNullException before any field is read. ConfigData2 depends
        /// on this, because it chains here before it touches its own fields.
        /// </summary>
        public ConfigData(ConfigData other)
        {
            if (other == null) throw new ArgumentNullException(nameof(other));
            Stamp = other.Stamp;
            if (other.Addr == null || other.Addr.Length != 6)
                throw new ArgumentException(nameof(Addr));
            // Copying into this instance's own array means later changes to other.Addr do not show
            // up here.
            other.Addr.CopyTo(Addr, 0);
            PaLow = other.PaLow;
            RSSILow = other.RSSILow;
            // The time objects are shared with the source rather than copied, so editing one
            // changes both instances.
            Time2Store = other.Time2Store;
            Timeout = other.Timeout;
            AdvertisingTime = other.AdvertisingTime;
            ScanningTime = other.ScanningTime;
            AdvertisingInterval = other.AdvertisingInterval;
            TimeStart = other.TimeStart;
            TimeStop = other.TimeStop;
            Organization = other.Organization;
            FlagOnlyOrganization = other.FlagOnlyOrganization;
            Mode = other.Mode;
            RSSI1Meter = other.RSSI1Meter;
            PaHigh = other.PaHigh;
            RSSIHighLow = other.RSSIHighLow;
            RSSIHighHigh = other.RSSIHighHigh;
            TestPass = other.TestPass;
        }

        /// <summary>
        /// The TimeMs and TimeHm arguments are stored as given without a null check. A null one is
        /// kept, and Serialize or ToString then throw NullReferenceException when they reach it.
        /// </summary>
        public ConfigData(uint stamp, byte[] addr, byte paLow, sbyte rssiLow, TimeMs time2Store, TimeMs timeout, uint advertisingTime,
            ushort scanningTime, ushort advertisingInterval, TimeHm timeStart, TimeHm timeStop, byte organization,
            byte flagOnlyOrganization, byte mode, sbyte rssi1Meter, byte paHigh, sbyte rssiHighLow, sbyte rssiHighHigh, byte testPass)
        {
            Stamp = stamp;
            if (addr == null || addr.Length != 6)
                throw new ArgumentException(nameof(addr));
            // Only the contents are copied, so the caller's array is not kept.
            addr.CopyTo(Addr, 0);
            PaLow = paLow;
            RSSILow = rssiLow;
            Time2Store = time2Store;
            Timeout = timeout;
            AdvertisingTime = advertisingTime;
            ScanningTime = scanningTime;
            AdvertisingInterval = advertisingInterval;
            TimeStart = timeStart;
            TimeStop = timeStop;
            Organization = organization;
            FlagOnlyOrganization = flagOnlyOrganization;
            Mode = mode;
            RSSI1Meter = rssi1Meter;
            PaHigh = paHigh;
            RSSIHighLow = rssiHighLow;
            RSSIHighHigh = rssiHighHigh;
            TestPass = testPass;
        }

  

        /// <summary>
        /// Bytes after the first 36 are ignored, so a 44-byte ConfigData2 buffer parses here as its
        /// base part. A null array makes the MemoryStream constructor throw ArgumentNullException.
        /// </summary>
        public static ConfigData FromBytes(byte[] bytes)
        {
            using (var ms = new MemoryStream(bytes))
            {
                using (var br = new BinaryReader(ms))
                {
                    // Create is static, so this always binds to the base version, even when
                    // ConfigData2 hides it.
                    return Create(br);
                }
            }
        }

        /// <summary>
        /// Because Serialize is virtual, this gives 36 bytes for a ConfigData and 44 for a
        /// ConfigData2.
        /// </summary>
        public byte[] ToBytes()
        {

            using (var ms = new MemoryStream())
            {
                using (var bw = new BinaryWriter(ms))
                {
                    Serialize(bw);
                    ms.Flush();
                    // ToArray copies the whole stream, whatever the current position is.
                    return ms.ToArray();
                }
            }
        }

        /// <summary>
        /// The arguments are read left to right, which matches the wire order. A short buffer
        /// throws EndOfStreamException, and a short address read fails the length check.
        /// </summary>
        protected static ConfigData Create(BinaryReader br)
        {
            return new ConfigData(
                br.ReadUInt32(),
                br.ReadBytes(6),
                br.ReadByte(),
                br.ReadSByte(),
                new TimeMs(br),
                new TimeMs(br),
                br.ReadUInt32(),
                br.ReadUInt16(),
                br.ReadUInt16(),
                new TimeHm(br),
                new TimeHm(br),
                br.ReadByte(),
                br.ReadByte(), 
                br.ReadByte(),
                br.ReadSByte(),
                br.ReadByte(),
                br.ReadSByte(),
                br.ReadSByte(),
                br.ReadByte());
        }

        /// <summary>
        /// Writes in the same order as Create reads. ConfigData2 calls this first, so the base
        /// fields always lead the buffer.
        /// </summary>
        public virtual void Serialize(BinaryWriter bw)
        {
            if (bw == null)
                throw new ArgumentNullException(nameof(bw));

            bw.Write(Stamp);
            // The array is written raw, with no length prefix, and it is always 6 bytes because
            // Addr cannot be replaced.
            bw.Write(Addr);
            bw.Write(PaLow);
            bw.Write(RSSILow);
            Time2Store.Serialize(bw);
            Timeout.Serialize(bw);
            bw.Write(AdvertisingTime);
            bw.Write(ScanningTime);
            bw.Write(AdvertisingInterval);
            TimeStart.Serialize(bw);
            TimeStop.Serialize(bw);
            bw.Write(Organization);
            bw.Write(FlagOnlyOrganization);
            bw.Write(Mode);
            bw.Write(RSSI1Meter);
            bw.Write(PaHigh);
            bw.Write(RSSIHighLow);
            bw.Write(RSSIHighHigh);
            bw.Write(TestPass);
        }

        /// <summary>
        /// Each line reads "Name: value" and ends with a newline, and ConfigData2.ToString counts
        /// on that trailing newline before it appends its own lines. The address is shown reversed
        /// through AddrString.
        /// </summary>
        public override string ToString()
        {
            return new StringBuilder()
                .Append(nameof(AddrString)).Append(": ").Append(AddrString).Append(System.Environment.NewLine)
                .Append(nameof(PaLow)).Append(": ").Append(PaLow).Append(System.Environment.NewLine)
                .Append(nameof(RSSILow)).Append(": ").Append(RSSILow).Append(System.Environment.NewLine)
                .Append(nameof(Time2Store)).Append(": ").Append(Time2Store.ToString()).Append(System.Environment.NewLine)
                .Append(nameof(Timeout)).Append(": ").Append(Timeout.ToString()).Append(System.Environment.NewLine)
                .Append(nameof(AdvertisingTime)).Append(": ").Append(AdvertisingTime).Append(System.Environment.NewLine)
                .Append(nameof(ScanningTime)).Append(": ").Append(ScanningTime).Append(System.Environment.NewLine)
                .Append(nameof(AdvertisingInterval)).Append(": ").Append(AdvertisingInterval).Append(System.Environment.NewLine)
                .Append(nameof(TimeStart)).Append(": ").Append(TimeStart.ToString()).Append(System.Environment.NewLine)
                .Append(nameof(TimeStop)).Append(": ").Append(TimeStop.ToString()).Append(System.Environment.NewLine)
                .Append(nameof(Organization)).Append(": ").Append(Organization).Append(System.Environment.NewLine)
                .Append(nameof(Mode)).Append(": ").Append(Mode).Append(System.Environment.NewLine)
                .Append(nameof(RSSI1Meter)).Append(": ").Append(RSSI1Meter).Append(System.Environment.NewLine)
                .Append(nameof(PaHigh)).Append(": ").Append(PaHigh).Append(System.Environment.NewLine)
                .Append(nameof(RSSIHighLow)).Append(": ").Append(RSSIHighLow).Append(System.Environment.NewLine)
                .Append(nameof(RSSIHighHigh)).Append(": ").Append(RSSIHighHigh).Append(System.Environment.NewLine)
                .Append(nameof(TestPass)).Append(": ").Append(TestPass).Append(System.Environment.NewLine)
                .Append(nameof(ProductionPassed)).Append(": ").Append(ProductionPassed).Append(System.Environment.NewLine).ToString();
        }

     

        /// <summary>
        /// Reverses a copy to display the address, for example bytes 01 02 03 04 05 06 become
        /// 06:05:04:03:02:01. A null or wrong-length address gives an empty string rather than an
        /// exception.
        /// </summary>
        public static string AddrToString(byte[] addr)
        {
            if (addr == null || addr.Length != 6)
                return "";
            var reversed = new byte[6];

            // The copy keeps Array.Reverse from reordering Addr itself.
            Array.Copy(addr, reversed, 6);
            Array.Reverse(reversed);
           
            // BitConverter.ToString gives uppercase hex pairs joined by hyphens, and the Replace
            // turns those hyphens into colons.
            return BitConverter.ToString(reversed, 0, 6).Replace("-", ":");
        }
    }

    /// <summary>
    /// Two bytes on the wire: seconds first, then minutes.
    /// </summary>
    public class TimeMs
    {
        /// <summary>
        /// There is no range check, so a value such as 75 is stored and written unchanged.
        /// </summary>
        public byte Second { get; set; }

        public byte Minute { get; set; }

        public TimeMs(byte s, byte m)
        {
            Second = s;
            Minute = m;
        }

        /// <summary>
        /// The chained arguments are evaluated left to right, so the first byte becomes Second and
        /// the second becomes Minute.
        /// </summary>
        public TimeMs(BinaryReader br) : this(br.ReadByte(), br.ReadByte())
        {
        }

        public void Serialize(BinaryWriter bw)
        {
            bw.Write(Second);
            bw.Write(Minute);
        }

        public override string ToString()
        {
            // Minutes are shown first even though seconds come first on the wire. For example,
            // Second 5 and Minute 12 display as "12:05".
            return $"{Minute:00}:{Second:00}";
        }
    }

    /// <summary>
    /// Two bytes on the wire: minutes first, then hours.
    /// </summary>
    public class TimeHm
    {
        public byte Minute { get; set; }

        public byte Hour { get; set; }

        public TimeHm(byte m, byte h)
        {
            Minute = m;
            Hour = h;
        }

        /// <summary>
        /// The first byte becomes Minute and the second becomes Hour, which matches Serialize.
        /// </summary>
        public TimeHm(BinaryReader br) : this(br.ReadByte(), br.ReadByte())
        {
        }

        public void Serialize(BinaryWriter bw)
        {
            bw.Write(Minute);
            bw.Write(Hour);
        }

        public override string ToString()
        {
            // For example, Minute 7 and Hour 9 display as "09:07".
            return $"{Hour:00}:{Minute:00}";
        }
    }


    /// <summary>
    /// Extends the 36-byte layout with 4 single bytes, a TimeMs and 2 padding bytes, for 44 bytes
    /// in total.
    /// </summary>
    public class ConfigData2 : ConfigData
    {
        public byte DelayMinuteTurnOnAcce { get; set; }

        public byte DelayMinuteStopActiveState { get; set; }

        public byte ThreshHoldAcc { get; set; }

        public byte FirstActivation { get; }
    
        /// <summary>
        /// This has no initializer, so it holds whatever the constructor passes. Create always
        /// supplies a new instance.
        /// </summary>
        public TimeMs SessionTimePre { get; }

        /// <summary>
        /// A null other makes the base constructor throw before this body runs. A null
        /// other.SessionTimePre throws NullReferenceException below.
        /// </summary>
        public  ConfigData2(ConfigData2 other) : base(other)
        {
            DelayMinuteTurnOnAcce = other.DelayMinuteTurnOnAcce;
            DelayMinuteStopActiveState = other.DelayMinuteStopActiveState;
            ThreshHoldAcc = other.ThreshHoldAcc;
            FirstActivation = other.FirstActivation;
            // Unlike the base copy constructor, this one copies SessionTimePre into a new object,
            // so it is not shared.
            SessionTimePre = new TimeMs(other.SessionTimePre.Second, other.SessionTimePre.Minute);
        }

        /// <summary>
        /// The base part goes through the base copy constructor, so Addr is copied again while the
        /// time objects are shared with configData.
        /// </summary>
        protected ConfigData2(ConfigData configData, byte delayMinuteTurnOnAcce, byte delayMinuteStopActiveState,byte threshHoldAcc, byte firstActivation, TimeMs sessionTimePre) : base(configData)
        {
            DelayMinuteTurnOnAcce = delayMinuteTurnOnAcce;
            DelayMinuteStopActiveState = delayMinuteStopActiveState;
            ThreshHoldAcc = threshHoldAcc;
            FirstActivation = firstActivation;
            SessionTimePre = sessionTimePre;
        }

        /// <summary>
        /// Hides the base method rather than overriding it, so a call through the ConfigData type
        /// parses only 36 bytes. The buffer must hold at least 44 bytes, or the reads throw
        /// EndOfStreamException.
        /// </summary>
        public new static ConfigData2 FromBytes(byte[] bytes)
        {
            using (var ms = new MemoryStream(bytes))
            {
                using (var br = new BinaryReader(ms))
                {
                    // Resolves to ConfigData2.Create, which reads the tail after the base fields.
                    return Create(br);
                }
            }
        }


        protected new static ConfigData2 Create(BinaryReader br)
        {
         
            // After this call the reader sits at offset 36, where the tail begins.
            var configData = ConfigData.Create(br);
            var delayMinuteTurnOnAcce = br.ReadByte();
            var delayMinuteStop = br.ReadByte();
            var acThreshHold = br.ReadByte();
            var firstActivation = br.ReadByte();
            var sessionTime = new TimeMs(br);

            // Two trailing bytes are read and discarded. Serialize writes zeros in their place to
            // keep the length unchanged.
            br.ReadByte();
            br.ReadByte();

            // configData is only a temporary source here. Its values pass through the base copy
            // constructor, and the object is then dropped.
            return new ConfigData2( configData, delayMinuteTurnOnAcce, delayMinuteStop, acThreshHold, firstActivation, sessionTime);
        }

        /// <summary>
        /// Writes the 36 base bytes, then 4 single bytes, 2 time bytes and 2 zero bytes, for 44 in
        /// total.
        /// </summary>
        public override void Serialize(BinaryWriter bw)
        {
            base.Serialize(bw);
            bw.Write(DelayMinuteTurnOnAcce);
            bw.Write(DelayMinuteStopActiveState);
            bw.Write(ThreshHoldAcc);
            bw.Write(FirstActivation);
            SessionTimePre.Serialize(bw);
            bw.Write((byte)0);
            bw.Write((byte)0);
        }

        /// <summary>
        /// Starts from the base text and relies on its final newline, so each added field lands on
        /// its own line.
        /// </summary>
        public override string ToString()
        {
            return new StringBuilder(base.ToString())
                .Append(nameof(DelayMinuteTurnOnAcce)).Append(": ").Append(DelayMinuteTurnOnAcce)
                .Append(System.Environment.NewLine)
                .Append(nameof(DelayMinuteStopActiveState)).Append(": ").Append(DelayMinuteStopActiveState)
                .Append(System.Environment.NewLine)
                .Append(nameof(ThreshHoldAcc)).Append(": ").Append(ThreshHoldAcc).Append(System.Environment.NewLine)
                .Append(nameof(FirstActivation)).Append(": ").Append(FirstActivation).Append(System.Environment.NewLine)
                .Append(nameof(SessionTimePre)).Append(": ").Append(SessionTimePre.ToString())
                .Append(System.Environment.NewLine).ToString();
        }

    }


    /// <summary>
    /// Eight bytes: day, month and the low 2 year bytes for start, then the same for end. For
    /// example, year 2024 (0x07E8) is written as E8 07.
    /// </summary>
    public class GetHistoryByDatesData
    {
        /// <summary>
        /// Built once in the constructor. ToByteArray returns this same array instance on every
        /// call, so a change made by one caller is seen by the next.
        /// </summary>
        private readonly byte[] _bytes;

        /// <summary>
        /// There is no check that start comes before end, and each date's time of day is ignored.
        /// </summary>
        public GetHistoryByDatesData(DateTime start, DateTime end)
        {
            using (var ms = new MemoryStream())
            {
                using (var bw = new BinaryWriter(ms))
                {
                    // GetBytes(int) returns 4 bytes in machine order. Only indices 0 and 1 are
                    // sent, which are the low bytes on little-endian platforms, and DateTime years
                    // up to 9999 always fit in them.
                    var startYear = BitConverter.GetBytes(start.Year);
                    var endYear = BitConverter.GetBytes(end.Year);
                    // Day (1 to 31) and Month (1 to 12) always fit in one byte, so the casts never
                    // truncate.
                    bw.Write((byte)start.Day);
                    bw.Write((byte)start.Month);
                    bw.Write(startYear[0]);
                    bw.Write(startYear[1]);
                    bw.Write((byte)end.Day);
                    bw.Write((byte)end.Month);
                    bw.Write(endYear[0]);
                    bw.Write(endYear[1]);

                    ms.Flush();
                    // Always 8 bytes, because every write above is a single byte.
                    _bytes = ms.ToArray();
                }
            }
        }
        public Byte[] ToByteArray() => _bytes;


    }
}
