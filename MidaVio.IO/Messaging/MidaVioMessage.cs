/*
 * Builds and parses framed messages: a 0x45 header byte, a code byte, a little-endian 16-bit data
 * length and the data, with a trailing LRC byte on built messages. The byte-array constructor
 * copies the data and writes the frame with a zero placeholder, which is then overwritten by the
 * XOR of all the preceding bytes. The stream constructor reads the header, code, length and data,
 * and throws on a wrong header or an early end of stream.
 */
using System;
using System.IO;

namespace MidaVio.IO.Messaging
{
    public class MidaVioMessage
    {
        public const byte Header = 0x45;

        public byte[] Data { get; }
        public byte Code { get; }
        public byte[] MessageBytes { get; }

        public MidaVioMessage(byte code, byte[] data = null)
        {
            if (data == null)
            {
                data = new byte[0];
            }

            // Copied so that later changes to the caller's array do not alter Data.
            Data = new byte[data.Length];
            data.CopyTo(Data, 0);
            Code = code;

            using (var ms = new MemoryStream())
            {
                using (var bw = new BinaryWriter(ms))
                {
                    Serialize(bw);
                    ms.Flush();
                    this.MessageBytes = ms.ToArray();
                    // XOR with the zero placeholder changes nothing. For example, code 0x01 with
                    // no data gives 45 01 00 00 44, whose bytes XOR to zero.
                    this.MessageBytes[this.MessageBytes.Length - 1] = CalcLRC(this.MessageBytes, 0, this.MessageBytes.Length);
                    return;
                }
            }
        }

        public MidaVioMessage(Stream s)
        {
            int temp;

            temp = s.ReadByte();
            if (temp == -1)
            {
                throw new EndOfStreamException("End of stream while reading header MidaVioMessage");
            }

            if (temp != Header)
            {
                throw new Exception("Invalid HEADER found while reading MidaVioMessage");
            }

            temp = s.ReadByte();
            if (temp == -1)
            {
                throw new EndOfStreamException("End of stream while reading code form MidaVioMessage");
            }

            Code = (byte)temp;
            byte[] lenbytes = new byte[2];

            // A read may return fewer bytes than asked for, so each part is read until it is
            // complete; a stream that ends first throws.
            ReadAll(s, lenbytes, "length");
            var len = BitConverter.ToUInt16(lenbytes, 0);
            Data = new byte[len];
            ReadAll(s, Data, "data");
        }

        private static void ReadAll(Stream s, byte[] buffer, string part)
        {
            // Loops until the buffer is full, advancing by each read's count; a zero-length buffer
            // reads nothing.
            for (int read = 0, n; read < buffer.Length; read += n)
            {
                n = s.Read(buffer, read, buffer.Length - read);
                if (n <= 0)
                {
                    throw new EndOfStreamException("End of stream while reading " + part + " from MidaVioMessage");
                }
            }
        }

        private void Serialize(BinaryWriter bw)
        {
            bw.Write(Header);
            bw.Write(Code);
            bw.Write((ushort)Data.Length);
            bw.Write(Data);
            bw.Write((byte)0);
        }

        private static byte CalcLRC(byte[] buffer, int offset, int numBytes)
        {
            byte messageEnd = 0;
            for (int i = offset; i < numBytes; i++)
            {
                messageEnd = (byte)(messageEnd ^ buffer[i]);
            }
            return messageEnd;
        }
    }
}
