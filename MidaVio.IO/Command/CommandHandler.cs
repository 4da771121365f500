/*
 * Sends command frames to a device over a serial port and reads its framed replies, in token-aware
 * async forms and blocking forms. A public method passes a command code and optional payload to
 * SendAsync or Send, which wrap them in a MidaVioMessage and write its bytes. Where a reply is
 * expected, ReceiveAsync or Receive reads one frame and the method hands its Data to a parser. The
 * receivers copy the header, code, length, payload and checksum into a MemoryStream and let
 * MidaVioMessage parse it there. Calls on one port must not overlap, because every send discards
 * input that another call may still be waiting to read.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Ports;
using System.Threading;
using System.Threading.Tasks;
using MidaVio.IO.Messaging;

namespace MidaVio.IO.Command
{
    /// <summary>
    /// Request/response helpers over the framed protocol. Each Send discards pending input first,
    /// so stale bytes never satisfy the next Receive.
    /// </summary>
    public static class CommandHandler
    {
        #region ConfigData

        /// <summary>
        /// GetParametersAsync and GetParametersAsync2 send the same command code and differ only in
        /// which type parses the reply payload.
        /// </summary>
        public static async Task<ConfigData> GetParametersAsync(SerialPort port, CancellationToken ct)
        {
            await SendAsync(port, ct, (byte)EnumCommandCode.GetParameters);
            return ConfigData.FromBytes((await ReceiveAsync(port, ct)).Data);
        }

        public static async Task<ConfigData2> GetParametersAsync2(SerialPort port, CancellationToken ct)
        {
            await SendAsync(port, ct, (byte)EnumCommandCode.GetParameters);
            return ConfigData2.FromBytes((await ReceiveAsync(port, ct)).Data);
        }

        /// <summary>
        /// No reply is read here, so any acknowledgement stays in the input buffer until the next
        /// send discards it.
        /// </summary>
        public static async Task SetParametersAsync(SerialPort port, ConfigData data, CancellationToken ct)
        {
            await SendAsync(port, ct, (byte)EnumCommandCode.SetParameters, data.ToBytes());
        }

        public static async Task SetParametersAsync2(SerialPort port, ConfigData2 data, CancellationToken ct)
        {
            await SendAsync(port, ct, (byte)EnumCommandCode.SetParameters, data.ToBytes());
        }

        #endregion

        #region DateTime

        /// <summary>
        /// RTCBatteryVersionData.FromBytes reads the payload in a fixed order with a BinaryReader,
        /// so a payload that is too short throws EndOfStreamException.
        /// </summary>
        public static async Task<RTCBatteryVersionData> GetRTCBatteryVersionDataAsync(SerialPort port, CancellationToken ct)
        {
            await SendAsync(port, ct, (byte)EnumCommandCode.GetRtcBatteryVersion);
            return RTCBatteryVersionData.FromBytes((await ReceiveAsync(port, ct)).Data);
        }

        /// <summary>
        /// This blocking form has no cancellation. Receive gives up only if four bytes do not
        /// arrive within ReadTimeout.
        /// </summary>
        public static RTCBatteryVersionData GetRTCBatteryVersionData(SerialPort port)
        {
            Send(port, (byte)EnumCommandCode.GetRtcBatteryVersion);
            return RTCBatteryVersionData.FromBytes(Receive(port).Data);
        }

        /// <summary>
        /// SetRTCData is built with its parameterless constructor here, while the blocking SetRTC
        /// overloads pass a date explicitly.
        /// </summary>
        public static async Task SetRTCAsync(SerialPort port, CancellationToken ct)
        {
            var data = new SetRTCData();
            await SendAsync(port, ct, (byte)EnumCommandCode.SetRTC, data.ToBytes());
        }

        public static void SetRTC(SerialPort port, DateTime date)
        {
            var data = new SetRTCData(date);
            Send(port, (byte)EnumCommandCode.SetRTC, data.ToBytes());
        }

        public static void SetRTC(SerialPort port)
        {
            // The clock is set from local time (DateTime.Now), not UTC.
            SetRTC(port, DateTime.Now);
        }

        #endregion

        #region HistoryReport

        public static async Task<HistoryReport[]> GetHistoryByDatesAsync(SerialPort port, DateTime start, DateTime end, bool excludeEvents, CancellationToken ct)
        {
            var request = new GetHistoryByDatesData(start, end);
            await SendAsync(port, ct, (byte)EnumCommandCode.GetDataByDates, request.ToByteArray());
            var resultList = new List<HistoryReport>();
            // Replies may span several frames; it keeps reading while more bytes are already
            // buffered, and line numbers continue across frames.
            do
            {
                // The loop stops as soon as BytesToRead is 0 after a frame is parsed, so a frame
                // that has not started arriving by then is not collected.
                var ret = await ReceiveAsync(port, ct);
                // The first line number continues from the rows already kept. For example, if the
                // first frame yields 12 rows, this frame numbers its rows from 13. Excluded events
                // are not in the list, so they do not advance the count.
                resultList.AddRange(HistoryReport.FromBytesBetweenDates(ret.Data, resultList.Count + 1, excludeEvents));
            } while (port.BytesToRead > 0);

            return resultList.ToArray();
        }

        public static async Task<HistoryReport[]> GetHistoryTodayAsync(SerialPort port, bool excludeEvents, CancellationToken ct)
        {
            await SendAsync(port, ct, (byte)EnumCommandCode.GetDataToday);
            var resultList = new List<HistoryReport>();
            do
            {
                var ret = await ReceiveAsync(port, ct);
                // HistoryReport gives today rows the PC's current date, not a date taken from the
                // device.
                resultList.AddRange(HistoryReport.FromBytesToday(ret.Data, resultList.Count + 1, excludeEvents));
            } while (port.BytesToRead > 0);

            return resultList.ToArray();
        }

        #endregion

        #region HistoryReportClearing

        /// <summary>
        /// Sends only and reads no reply; the "2" variant also consumes the reply.
        /// </summary>
        public static async Task SetClearTodayDataAsync(SerialPort port, CancellationToken ct)
        {
            await SendAsync(port, ct, (byte)EnumCommandCode.SetClearTodayData);
        }
        public static async Task SetClearTodayDataAsync2(SerialPort port, CancellationToken ct)
        {
            await SendAsync(port, ct, (byte)EnumCommandCode.SetClearTodayData);
            await ReceiveAsync(port, ct); //version info = ignore
        }
        public static async Task SetClearArchiveDataAsync(SerialPort port, CancellationToken ct)
        {
            await SendAsync(port, ct, (byte)EnumCommandCode.SetClearArchiveData);
            await ReceiveAsync(port, ct); //version info = ignore
        }

        /// <summary>
        /// The archive clear is sent only after the today clear's reply has been read. If the
        /// archive step throws, the today data stays cleared.
        /// </summary>
        public static async Task ClearAllHistoryDataAsync(SerialPort port, CancellationToken ct)
        {
            await SetClearTodayDataAsync2(port, ct);
            await SetClearArchiveDataAsync(port, ct);
        }

        public static void SetClearTodayData2(SerialPort port)
        {
            Send(port, (byte)EnumCommandCode.SetClearTodayData);
            Receive(port); //version info = ignore
        }

        public static void SetClearArchiveData(SerialPort port)
        {
            Send(port, (byte)EnumCommandCode.SetClearArchiveData);
            Receive(port); //version info = ignore
        }
        public static void ClearAllHistoryData(SerialPort port)
        {
            SetClearTodayData2(port);
            SetClearArchiveData(port);
        }
        #endregion

        /// <summary>
        /// Sends only. If the device replies, the reply is left in the input buffer.
        /// </summary>
        public static async Task SetDeviceDeepSleepAsync(SerialPort port, CancellationToken ct)
        {
            await SendAsync(port, ct, (byte)EnumCommandCode.SetDeviceDeepSleep);
        }

        #region Send/Receive

        /// <summary>
        /// Checks cancellation before anything is sent; unread input is discarded so the reply that
        /// follows is the only one read.
        /// </summary>
        private static async Task SendAsync(SerialPort port, CancellationToken ct, byte code, byte[] data = null)
        {
            ct.ThrowIfCancellationRequested();
            MidaVioMessage msg = new MidaVioMessage(code, data);
            var bytes = msg.MessageBytes;
            port.DiscardInBuffer();
            // Discarding the output buffer drops any bytes still queued from an earlier write, so
            // only this frame goes out.
            port.DiscardOutBuffer();
            await port.BaseStream.WriteAsync(bytes, 0, bytes.Length, ct);

            // The frame is flushed before the method returns, so the caller's receive starts only
            // after the whole request has been handed to the port.
            await port.BaseStream.FlushAsync(ct);
        }

        private static void Send(SerialPort port, byte code, byte[] data = null)
        {
            MidaVioMessage msg = new MidaVioMessage(code, data);
            var bytes = msg.MessageBytes;
            port.DiscardInBuffer();
            port.DiscardOutBuffer();
            port.BaseStream.Write(bytes, 0, bytes.Length);

            port.BaseStream.Flush();
        }

        private static async Task<MidaVioMessage> ReceiveAsync(SerialPort port, CancellationToken ct)
        {
            while (true)
            {
                ct.ThrowIfCancellationRequested();
                // This blocking read honours port.ReadTimeout and ignores the token; bytes before
                // the header are skipped one at a time.
                var data = port.ReadByte();
                // ReadByte returns -1 only at end of stream. A read that times out throws
                // TimeoutException instead.
                if (data == -1)
                {
                    throw new EndOfStreamException("End of stream while reading from port " + port.PortName);
                }
                // After each byte that is not the header, the loop waits 50 ms before reading
                // again.
                if (data == MidaVioMessage.Header)
                    break;
                else
                    await Task.Delay(50, ct);
            }
            // Waits for code plus length, then for payload plus checksum. With no timeout of its
            // own, it ends only on cancellation.
            while (port.BytesToRead < 3)
            {
                ct.ThrowIfCancellationRequested();
                await Task.Delay(50, ct);
            }
            byte code = (byte)port.ReadByte();
            byte[] lengthBytes = new byte[2];
            port.Read(lengthBytes, 0, 2);
            // BitConverter uses the machine's byte order, which matches the frame's little-endian
            // length on little-endian hosts. For example, the bytes 0x10 0x00 give 16.
            UInt16 length = BitConverter.ToUInt16(lengthBytes, 0);
            // The extra 1 is the checksum byte. With a length of 16, the loop waits until 17 bytes
            // are buffered.
            while (port.BytesToRead < length + 1)
            {
                ct.ThrowIfCancellationRequested();
                await Task.Delay(50, ct);
            }
            using (var ms = new MemoryStream())
            {
                // The header, code and length are already consumed from the port, so they are
                // written back to give MidaVioMessage a complete frame to parse.
                ms.Write(new byte[] { MidaVioMessage.Header, code, lengthBytes[0], lengthBytes[1] }, 0, 4);
                var bytes = new byte[length + 1];
                // A single read may return fewer bytes than requested; the message parser then
                // throws EndOfStreamException.
                var read = await port.BaseStream.ReadAsync(bytes, 0, bytes.Length, ct);
                await ms.WriteAsync(bytes, 0, read, ct);
                await ms.FlushAsync();
                ms.Position = 0;
                // MidaVioMessage reads the data into its own array, so disposing the MemoryStream
                // afterwards leaves the message intact. The checksum byte is never read.
                return new MidaVioMessage(ms);
            }
        }

        /// <summary>
        /// Waits up to ReadTimeout for at least 4 bytes. Unlike ReceiveAsync it does not skip
        /// noise, so a first byte other than the header throws FormatException.
        /// </summary>
        private static MidaVioMessage Receive(SerialPort port)
        {
            // The start time is taken once, and the timeout covers only the wait for four bytes.
            // With a ReadTimeout of 1000, the method throws after about one second. A ReadTimeout
            // of 0 or below makes it wait indefinitely.
            DateTime timeout = DateTime.Now;
            while (port.BytesToRead < 4)
            {
                if (port.ReadTimeout > 0 && timeout.AddMilliseconds(port.ReadTimeout) < DateTime.Now)
                    throw new TimeoutException("Timeout while reading from serial port");
                Thread.Sleep(50);
            }
            int data = port.ReadByte();
            if (data == -1)
            {
                throw new EndOfStreamException("End of stream while reading from port " + port.PortName);
            }
            if (data != MidaVioMessage.Header)
            {
                throw new FormatException(string.Format("Expecting header value {0:X2}, got {1:X2}", MidaVioMessage.Header, data));
            }
            // The four-byte wait means the code and both length bytes are already buffered, so
            // these reads do not block.
            byte code = (byte)port.ReadByte();
            byte[] lengthBytes = new byte[2];
            port.Read(lengthBytes, 0, 2);
            UInt16 length = BitConverter.ToUInt16(lengthBytes, 0);
            using (var ms = new MemoryStream())
            {
                ms.Write(new byte[] { MidaVioMessage.Header, code, lengthBytes[0], lengthBytes[1] }, 0, 4);
                // The buffer is the payload length plus the checksum byte, matching the frame
                // layout of MidaVioMessage.
                var bytes = new byte[length + 1];
                // Reads until the payload and checksum are in; each read waits up to the port's
                // read timeout and throws TimeoutException when nothing more comes.
                var read = 0;
                while (read < bytes.Length)
                    read += port.Read(bytes, read, bytes.Length - read);
                // Only the count actually read is copied, and the loop above ensures this is the
                // full buffer.
                ms.Write(bytes, 0, read);
                ms.Flush();
                ms.Position = 0;
                return new MidaVioMessage(ms);
            }
        }

        #endregion
    }
}
