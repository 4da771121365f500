/*
 * Runs a radio production test between a device under test and a golden unit on two serial ports,
 * and also sends single commands to the device. Every exchange is a MidaVioMessage frame written
 * by Send or SendAsync and read back by Receive or ReceiveAsync, which scan for the header byte
 * and then wait for the length the frame declares. The test reads the device's parameters and
 * address, starts TX on the device and RX on the golden with that address reversed, and checks
 * both acknowledgements. It then queries RSSI from the golden and a battery reading from the
 * device. The blocking path splits this into DoTest then GetTestResults, and DoTestAsync does all
 * of it in one call. Most instance methods open the ports they use and close them in finally
 * blocks; DoTest opens without closing and GetTestResults closes without opening.
 */
using System;
using System.IO;
using System.IO.Ports;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using MidaVio.IO.Command;
using MidaVio.IO.Messaging;
using MidaVio.IO.Model;

namespace MidaVio.IO.Test
{
    public sealed class TestHandler
    {
        /// <summary>
        /// Sent as the single data byte of the TX start command and inside the golden's RX start
        /// payload. The device decides what unit it means.
        /// </summary>
        private const byte DefaultWaitForTestResult = 4;
        // ReSharper disable once InconsistentNaming
        private const byte ResultOK = 0x13;
        /// <summary>
        /// Each port is opened and closed per operation rather than held open, and SerialPort.Open
        /// throws if a port is already open when an operation starts.
        /// </summary>
        private readonly SerialPort _goldenPort;
        private readonly SerialPort _dutPort;
        private readonly byte _waitForTestResult;

        /// <summary>
        /// Only DoTest and GetTestResults raise this event; DoTestAsync reports through its
        /// IProgress argument instead.
        /// </summary>
        public event EventHandler<ProgressEventArgs> ProgressEventHandler;

        public TestHandler(SerialPort goldenPort, SerialPort dutPort, byte waitForTestResult = DefaultWaitForTestResult)
        {

            _goldenPort = goldenPort ?? throw new ArgumentNullException(nameof(goldenPort));
            _dutPort = dutPort ?? throw new ArgumentNullException(nameof(dutPort));
            _waitForTestResult = waitForTestResult;


            // Both ports get 115200 baud and a 1000 ms read timeout whatever they came with. The
            // timeout bounds each blocking ReadByte and also the wait loops in Receive.
            _goldenPort.BaudRate = _dutPort.BaudRate = 115200;
            _goldenPort.ReadTimeout = _dutPort.ReadTimeout = 1000;
        }



        /// <summary>
        /// The first half of the blocking test: it starts TX on the DUT and RX on the golden and
        /// checks both acknowledgements. It leaves both ports open on success and on failure, so it
        /// must be followed by GetTestResults, which closes them. Returns false with the error
        /// reported through the progress event, and addrString is already set if the parameters
        /// were read.
        /// </summary>
        public bool DoTest(out string addrString)
        {
            // Copying the delegate once sends every notification in this call to the same
            // subscribers, and the null check cannot race with an unsubscribe.
            var eventHandler = ProgressEventHandler;
            addrString = null;

            try
            {
                _goldenPort.Open();
                _dutPort.Open();
                eventHandler?.Invoke(this, new ProgressEventArgs("Reading params from DUT."));
                // The static overload sends GetParameters and parses ConfigData2; it needs the
                // port already open, which the two Open calls above ensure.
                var configDataDUT = GetParameters2(_dutPort);
                addrString = configDataDUT.AddrString;
                eventHandler?.Invoke(this, new ProgressEventArgs("Dut address: " + configDataDUT.AddrString));
                // Send TEST_TX to DUT
                eventHandler?.Invoke(this, new ProgressEventArgs("Sending START_TEST_MODE_TX to DUT"));
                // The START_TEST_MODE_TX payload is just this one byte.
                var data = new[] { _waitForTestResult };
                Send(_dutPort, (byte)EnumCommandCode.StartTestModeTX, data);

                // Send TEST_RX to golden
                eventHandler?.Invoke(this, new ProgressEventArgs("Sending START_TEST_MODE_RX to Golden"));
                // The address is reversed, as in DoTestAsync, so the golden gets the same payload
                // from both paths.
                var startTestGoldenData = new StartTestGoldenData(_waitForTestResult, configDataDUT.Addr.Reverse().ToArray());
                data = startTestGoldenData.ToBytes();

                Send(_goldenPort, (byte)EnumCommandCode.StartTestModeRX, data);

                // Read Result from TEST_TX
                eventHandler?.Invoke(this, new ProgressEventArgs("Read Response START_TEST_MODE_TX from DUT"));
                // Data[0] is the status byte. An empty data array throws here and ends in the
                // catch below, the same way a wrong status does.
                var result = Receive(_dutPort).Data[0];
                eventHandler?.Invoke(this, new ProgressEventArgs($"Result = 0x{result:X}"));
                if (result != ResultOK)
                    throw new Exception("Result from START_TEST_MODE_TX from DUT failed");

                // Read Result from TEST_RX
                eventHandler?.Invoke(this, new ProgressEventArgs("Read Response START_TEST_MODE_RX from Golden"));
                result = Receive(_goldenPort).Data[0];
                eventHandler?.Invoke(this, new ProgressEventArgs($"Result = 0x{result:X}"));
                if (result != ResultOK)
                    throw new Exception("Result from START_TEST_MODE_RX from DUT failed");

                return true;
            }
            catch (Exception exception)
            {
                // Every failure ends here, including a failed Open, a read timeout or a wrong
                // status. It becomes a progress message and a false return, and nothing is
                // rethrown.
                eventHandler?.Invoke(this, new ProgressEventArgs("Execption: " + exception.Message));
            }

            return false;
        }

        /// <summary>
        /// Reads RSSI from the golden and battery from the DUT on the ports DoTest left open.
        /// addrString is only copied into the response, and the accelerometer value is always 0.
        /// </summary>
        public TagTestResponse GetTestResults(string addrString)
        {
            var eventHandler = ProgressEventHandler;

            try
            {
                // Get RSSI from Golden
                eventHandler?.Invoke(this, new ProgressEventArgs("Sending GET_RSSI_TEST to Golden"));
                var rssi = GetRSSITest();
                eventHandler?.Invoke(this, new ProgressEventArgs($"Respone RSSI: {rssi}"));


                // Get battery from DUT
                eventHandler?.Invoke(this, new ProgressEventArgs("Sending GET_BATTERY_TEST to DUT"));
                var batteryLevel = GetBatteryTest();
                eventHandler?.Invoke(this, new ProgressEventArgs($"Respone battery: {batteryLevel}"));


                return new TagTestResponse(addrString, rssi, 0d, batteryLevel);

            }
            catch (Exception exception)
            {

                eventHandler?.Invoke(this, new ProgressEventArgs("Exception: " + exception.Message));
                // An exception becomes an error response rather than propagating, so callers
                // always get a TagTestResponse back.
                return new TagTestResponse(exception.Message);
            }
            finally
            {
                // Closing here ends the session DoTest opened, whether the reads succeeded or
                // threw.
                if (_goldenPort.IsOpen)
                    _goldenPort.Close();
                if (_dutPort.IsOpen)
                    _dutPort.Close();
            }
        }




        /// <summary>
        /// Runs the whole test in one call. A wrong status, an exception or a cancellation each
        /// comes back as an error TagTestResponse, and the finally block closes both ports.
        /// </summary>
        public async Task<TagTestResponse> DoTestAsync(CancellationToken ct, IProgress<string> progress = null)
        {

            try
            {
                _goldenPort.Open();
                _dutPort.Open();

                // ct is checked before each step; SendAsync, ReceiveAsync and their polling delays
                // also observe it.
                ct.ThrowIfCancellationRequested();
                progress?.Report("Reading params from DUT.");
                var configDataDUT = await GetParametersAsync2(_dutPort, ct);
                progress?.Report("Dut address: " + configDataDUT.AddrString);

                // Send TEST_TX to DUT
                ct.ThrowIfCancellationRequested();
                progress?.Report("Sending START_TEST_MODE_TX to DUT");
                var bytes = new[] { _waitForTestResult };
                await SendAsync(_dutPort, ct, (byte)EnumCommandCode.StartTestModeTX, bytes);

                // Send TEST_RX to golden
                ct.ThrowIfCancellationRequested();
                progress?.Report("Sending START_TEST_MODE_RX to Golden");
                // Copying before reversing leaves configDataDUT.Addr untouched; for example, bytes
                // 01 02 03 are sent to the golden as 03 02 01.
                bytes = new byte[configDataDUT.Addr.Length];
                Array.Copy(configDataDUT.Addr, bytes, bytes.Length);
                Array.Reverse(bytes, 0, bytes.Length);
                var startTestGoldenData = new StartTestGoldenData(_waitForTestResult, bytes);
                bytes = startTestGoldenData.ToBytes();

                await SendAsync(_goldenPort, ct, (byte)EnumCommandCode.StartTestModeRX, bytes);

                // Read Result from TEST_TX
                ct.ThrowIfCancellationRequested();
                progress?.Report("Read Response START_TEST_MODE_TX from DUT");
                var receiveMessage = await ReceiveAsync(_dutPort, ct);
                var result = receiveMessage.Data[0];
                progress?.Report($"Result = 0x{result:X}");
                // Unlike DoTest, a wrong status returns an error response at once instead of
                // throwing.
                if (result != ResultOK)
                    return new TagTestResponse("Result from START_TEST_MODE_TX from DUT failed");

                // Read Result from TEST_RX
                ct.ThrowIfCancellationRequested();
                progress?.Report("Read Response START_TEST_MODE_RX from Golden");
                receiveMessage = await ReceiveAsync(_goldenPort, ct);
                result = receiveMessage.Data[0];
                progress?.Report($"Result = 0x{result:X}");
                if (result != ResultOK)
                    return new TagTestResponse("Result from START_TEST_MODE_RX from DUT failed");
                // A fixed 6000 ms pause separates the start acknowledgements from the RSSI query.
                // In the blocking path, any such wait falls to the caller between DoTest and
                // GetTestResults.
                await Task.Delay(6000);
                // Get RSSI from Golden
                ct.ThrowIfCancellationRequested();
                progress?.Report("Sending GET_RSSI_TEST to Golden");
                var rssi = await GetRSSITestAsync(ct);
                progress?.Report($"Respone RSSI: {rssi}");

                // Get battery from DUT
                ct.ThrowIfCancellationRequested();
                progress?.Report("Sending GET_BATTERY_TEST to DUT");
                var batteryLevel = await GetBatteryTestAsync(ct);
                progress?.Report($"Respone battery: {batteryLevel}");

                return new TagTestResponse(configDataDUT.AddrString, rssi, 0d, batteryLevel);
            }
            catch (OperationCanceledException)
            {
                // This catch comes before the general one, so cancellation gets its own message.
                // That includes a TaskCanceledException thrown by Task.Delay(50, ct).
                progress?.Report("Operation Canceled");
                return new TagTestResponse("Operation Canceled");
            }
            catch (Exception exception)
            {
                progress?.Report(exception.Message);
                return new TagTestResponse(exception.Message);
            }
            finally
            {
                if (_goldenPort.IsOpen)
                    _goldenPort.Close();
                if (_dutPort.IsOpen)
                    _dutPort.Close();
            }
        }

        /// <summary>
        /// Both async parameter reads delegate to CommandHandler and neither open nor close the
        /// port.
        /// </summary>
        public static async Task<ConfigData> GetParametersAsync(SerialPort port, CancellationToken ct) => await CommandHandler.GetParametersAsync(port, ct);
        public static async Task<ConfigData2> GetParametersAsync2(SerialPort port, CancellationToken ct) => await CommandHandler.GetParametersAsync2(port, ct);

        /// <summary>
        /// Parses the ConfigData layout from the same GetParameters command that GetParameters2
        /// uses; the caller must already have opened the port.
        /// </summary>
        public static ConfigData GetParameters(SerialPort port)
        {
            Send(port, (byte)EnumCommandCode.GetParameters);
            return ConfigData.FromBytes(Receive(port).Data);
        }


        /// <summary>
        /// Opens the DUT port for this one read and closes it even when the read throws.
        /// </summary>
        public ConfigData2 GetParameters2()
        {
            try
            {
                _dutPort.Open();
                return GetParameters2(_dutPort);
            }
            finally
            {
                if (_dutPort.IsOpen)
                    _dutPort.Close();
            }
        }



        public static ConfigData2 GetParameters2(SerialPort port)
        {

            Send(port, (byte)EnumCommandCode.GetParameters);
            return ConfigData2.FromBytes(Receive(port).Data);
        }

        /// <summary>
        /// Sends one command to the DUT with no payload and reads no reply. The port is closed once
        /// the write has been flushed.
        /// </summary>
        public void PutProductionTestAfter()
        {

            try
            {
                _dutPort.Open();
                Send(_dutPort, (byte)EnumCommandCode.PutProductionPassTestAfter);
            }
            finally
            {
                if (_dutPort.IsOpen)
                    _dutPort.Close();
            }
        }

        public async Task PutProductionTestAfterAsync(CancellationToken ct)
        {
            try
            {
                _dutPort.Open();
                await SendAsync(_dutPort, ct, (byte)EnumCommandCode.PutProductionPassTestAfter);
            }
            finally
            {
                if (_dutPort.IsOpen)
                    _dutPort.Close();
            }
        }


        public async Task PutProductionDeepSleepAfterAsync(CancellationToken ct)
        {
            try
            {
                _dutPort.Open();
                await SendAsync(_dutPort, ct, (byte)EnumCommandCode.PutProductionPassDeepSleepAfter);
            }
            finally
            {
                if (_dutPort.IsOpen)
                    _dutPort.Close();
            }
        }

        public void PutProductionDeepSleepAfter()
        {

            try
            {
                _dutPort.Open();
                Send(_dutPort, (byte)EnumCommandCode.PutProductionPassDeepSleepAfter);
            }
            finally
            {
                if (_dutPort.IsOpen)
                    _dutPort.Close();
            }
        }

        /// <summary>
        /// Same pattern as the Put methods: send one SetDeviceDeepSleep command, read no reply,
        /// close the port.
        /// </summary>
        public async Task SetDeviceDeepSleep(CancellationToken ct)
        {
            try
            {
                _dutPort.Open();
                await SendAsync(_dutPort, ct, (byte)EnumCommandCode.SetDeviceDeepSleep);
            }
            finally
            {
                if (_dutPort.IsOpen)
                    _dutPort.Close();
            }
        }

        /// <summary>
        /// The RSSI value goes to the DUT as the single payload byte.
        /// </summary>
        public void PutRssi1Meter(byte rssi)
        {
            try
            {
                _dutPort.Open();
                Send(_dutPort, (byte)EnumCommandCode.PutRSSI1Meter, new byte[] { rssi });
            }
            finally
            {
                if (_dutPort.IsOpen)
                    _dutPort.Close();
            }
        }

        public async Task PutRssi1MeterAsync(byte rssi, CancellationToken ct)
        {
            try
            {
                _dutPort.Open();
                await SendAsync(_dutPort, ct, (byte)EnumCommandCode.PutRSSI1Meter, new byte[] { rssi });
            }
            finally
            {
                if (_dutPort.IsOpen)
                    _dutPort.Close();
            }
        }

        /// <summary>
        /// Both buffers are discarded before the write, so stale bytes from earlier exchanges
        /// cannot be read as the reply to this command. Flushing the base stream pushes the frame
        /// out before the method returns.
        /// </summary>
        private static void Send(SerialPort port, byte code, byte[] data = null)
        {
            var message = new MidaVioMessage(code, data);
            var bytes = message.MessageBytes;

            port.DiscardInBuffer();
            port.DiscardOutBuffer();

            port.Write(bytes, 0, bytes.Length);
            port.BaseStream.Flush();

        }


        /// <summary>
        /// Cancellation is checked before anything is discarded, and ct is passed to both the write
        /// and the flush.
        /// </summary>
        private static async Task SendAsync(SerialPort port, CancellationToken ct, byte code, byte[] data = null)
        {
            ct.ThrowIfCancellationRequested();

            var message = new MidaVioMessage(code, data);
            var bytes = message.MessageBytes;
            port.DiscardInBuffer();
            port.DiscardOutBuffer();
            await port.BaseStream.WriteAsync(bytes, 0, bytes.Length, ct);
            await port.BaseStream.FlushAsync(ct);

        }

        /// <summary>
        /// Skips bytes until the header byte appears, then waits for code plus 2 length bytes,
        /// then for length data bytes plus 1 more. The extra byte is left for MidaVioMessage to
        /// parse. The waits after the first byte end with TimeoutException after the port's read
        /// timeout, as in CommandHandler, so a truncated frame does not hang the caller.
        /// </summary>
        private static MidaVioMessage Receive(SerialPort port)
        {

            // ReadByte blocks for up to ReadTimeout and throws TimeoutException if nothing
            // arrives, so a silent port ends the search after about one second. Each byte that is
            // not the header adds a 50 ms pause.
            while (true)
            {
                var b = port.ReadByte();
                if (b == -1)
                    throw new EndOfStreamException($"End of stream while reading from port {port.PortName}");
                if (b == MidaVioMessage.Header)
                    break;
                Thread.Sleep(50);
            }

            // One start time covers both wait loops, so every byte after the header must arrive
            // within a single ReadTimeout, 1000 ms as set by the constructor. A timeout of zero or
            // less turns the check off.
            DateTime timeout = DateTime.Now;
            while (port.BytesToRead < 3)
            {
                if (port.ReadTimeout > 0 && timeout.AddMilliseconds(port.ReadTimeout) < DateTime.Now)
                    throw new TimeoutException("Timeout while reading from serial port");
                Thread.Sleep(50);
            }

            var code = (byte)port.ReadByte();
            var lengthBytes = new byte[2];
            port.Read(lengthBytes, 0, 2);

            // The length is read in the machine's byte order; on a little-endian host, bytes 05 00
            // give 5, so the next loop waits for 6 bytes.
            var length = BitConverter.ToUInt16(lengthBytes, 0);


            while (port.BytesToRead < length + 1)
            {
                if (port.ReadTimeout > 0 && timeout.AddMilliseconds(port.ReadTimeout) < DateTime.Now)
                    throw new TimeoutException("Timeout while reading from serial port");
                Thread.Sleep(50);
            }

            using (var ms = new MemoryStream())
            {
                // The header, code and length bytes were already taken from the port, so they are
                // written back to give MidaVioMessage a whole frame to parse from position 0.
                ms.Write(new[] { MidaVioMessage.Header, code, lengthBytes[0], lengthBytes[1] }, 0, 4);
                // This reads everything buffered at this moment, which the loop above ensures is
                // at least length + 1 bytes.
                var bytes = new byte[port.BytesToRead];

                var bytesRead = port.Read(bytes, 0, bytes.Length);
                ms.Write(bytes, 0, bytesRead);
                ms.Flush();
                ms.Position = 0;
                return new MidaVioMessage(ms);
            }
        }



        /// <summary>
        /// Uses the same framing as Receive, but the waits after the header poll every 50 ms until
        /// the data arrives or ct is cancelled. The header search still blocks inside ReadByte for
        /// up to the port's read timeout.
        /// </summary>
        private static async Task<MidaVioMessage> ReceiveAsync(SerialPort port, CancellationToken ct)
        {

            while (true)
            {
                ct.ThrowIfCancellationRequested();

                var b = port.ReadByte();
                if (b == -1)
                    throw new EndOfStreamException($"End of stream while reading from port {port.PortName}");
                if (b == MidaVioMessage.Header)
                    break;
                await Task.Delay(50, ct);
            }

            while (port.BytesToRead < 3)
            {
                ct.ThrowIfCancellationRequested();
                await Task.Delay(50, ct);
            }

            var code = (byte)port.ReadByte();
            var lengthBytes = new byte[2];
            port.Read(lengthBytes, 0, 2);

            var length = BitConverter.ToUInt16(lengthBytes, 0);


            while (port.BytesToRead < length + 1)
            {
                ct.ThrowIfCancellationRequested();
                await Task.Delay(50, ct);
            }

            using (var ms = new MemoryStream())
            {
                ms.Write(new[] { MidaVioMessage.Header, code, lengthBytes[0], lengthBytes[1] }, 0, 4);
                var bytes = new byte[port.BytesToRead];

                // Only the bytesRead bytes this call actually returns are copied into the frame.
                var bytesRead = await port.BaseStream.ReadAsync(bytes, 0, bytes.Length, ct);
                await ms.WriteAsync(bytes, 0, bytesRead, ct);
                await ms.FlushAsync();
                ms.Position = 0;
                return new MidaVioMessage(ms);
            }
        }





        private async Task<sbyte> GetRSSITestAsync(CancellationToken ct)
        {
            await SendAsync(_goldenPort, ct, (byte)EnumCommandCode.GetRSSITest);
            // The first data byte is read as signed; for example, 0xC4 becomes -60.
            return (sbyte)(await ReceiveAsync(_goldenPort, ct)).Data[0];
        }


        private sbyte GetRSSITest()
        {
            Send(_goldenPort, (byte)EnumCommandCode.GetRSSITest);
            // Same signed reading as the async version, on the golden port.
            return (sbyte)Receive(_goldenPort).Data[0];
        }

        /// <summary>
        /// Sends GetBatteryTest to the DUT and converts the first two data bytes of the reply with
        /// CalcBattery.
        /// </summary>
        private async Task<double> GetBatteryTestAsync(CancellationToken ct)
        {
            await SendAsync(_dutPort, ct, (byte)EnumCommandCode.GetBatteryTest);
            var response = await ReceiveAsync(_dutPort, ct);
            return CalcBattery(response.Data);
        }


        private double GetBatteryTest()
        {
            Send(_dutPort, (byte)EnumCommandCode.GetBatteryTest);
            var response = Receive(_dutPort);
            return CalcBattery(response.Data);

        }

        /// <summary>
        /// Reads the first two data bytes as a signed 16-bit value in the machine's byte order. A
        /// larger value gives a lower result: 0 gives 4.36 × 0.6 = 2.616, and -3815 gives 4.36 ×
        /// (0.6 + 0.24) ≈ 3.66. A data array shorter than two bytes throws.
        /// </summary>
        private double CalcBattery(byte[] bytes)
        {
            var battMeasured = BitConverter.ToInt16(bytes, 0);
            return 4.36 * (0.6 - battMeasured * 1.0d / 38147 * 2.4);
        }
    }
}
