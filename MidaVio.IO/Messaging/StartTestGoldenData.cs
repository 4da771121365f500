/*
 * Holds a test duration in seconds and a 6-byte device address. It converts them to and from a
 * 7-byte layout: the seconds byte followed by the address.
 */
using System;
using System.IO;

namespace MidaVio.IO.Messaging
{
    public class StartTestGoldenData
    {
       
        public const int Length = 7;
        
        public byte NumberOfSeconds { get; }

        public byte[] DutAddress { get; } = new byte[6];

        public StartTestGoldenData(byte numberOfSeconds, byte[] dutAddress)
        {
            // Rejects null or any address that is not exactly 6 bytes; the array is copied, so
            // later changes by the caller have no effect.
            if (dutAddress == null || dutAddress.Length != DutAddress.Length)
            {
                throw new ArgumentException(nameof(dutAddress));
            }

            this.NumberOfSeconds = numberOfSeconds;
            Array.Copy(dutAddress, DutAddress, 6);
        }

        public static StartTestGoldenData FromBytes(byte[] bytes)
        {
            if (bytes == null)
            {
                throw new ArgumentNullException(nameof(bytes));
            }

            // Only the first 7 bytes are read; longer input is accepted and the rest is ignored.
            if (bytes.Length < Length)
            {
                throw new ArgumentException($"Length of {nameof(bytes)} is less than {Length}", nameof(bytes));
            }

            using (var ms = new MemoryStream(bytes))
            {
                using (var br = new BinaryReader(ms))
                {
                    return new StartTestGoldenData(br.ReadByte(), br.ReadBytes(6));
                }
            }
        }

        public byte[] ToBytes()
        {
            using (var ms = new MemoryStream())
            {
                using (var bw = new BinaryWriter(ms))
                {
                    // The output is always 7 bytes: the seconds byte, then the 6 address bytes.
                    bw.Write(NumberOfSeconds);
                    bw.Write(DutAddress);
                    ms.Flush();
                    return ms.ToArray();
                }
            }
        }
    }
}
