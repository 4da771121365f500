/*
 * Checks the serial-port layer below the forms. TagDetector scans the ports for tags and raises
 * DetectedEvent only when the set it finds changes. TestHandler runs the factory test between a
 * golden tag and a device under test, and it sends the production commands. Simulated tags on
 * indexes 0 and 1 appear as /dev/ttyUSB0 and /dev/ttyUSB1, and each handler is built with the
 * golden tag's port first and the DUT's port second. Async members are started on the pool through
 * Task.Run and then blocked on.
 */
using System;
using System.Collections.Generic;
using System.IO.Ports;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using MidaVio.IO.Detector;
using MidaVio.IO.Test;
using Xunit;

namespace MidaVio.Tests
{
    public class IOTests
    {
        [Fact]
        public void TagDetectorListsTagsAndRaisesOnlyOnChange()
        {
            using (var detector = new TagDetector(200))
            {
                int raised = 0;
                detector.DetectedEvent += (s, e) => raised++;
                using (new SimulatedTag(1, "golden.json"))
                using (var dut = new SimulatedTag(0, "dut.json"))
                {
                    // Start scans once before returning, so stopping at once still leaves both
                    // tags listed and one event raised.
                    detector.Start();
                    detector.Stop();
                    Assert.Equal(new[] { "D0:00:00:00:00:01 /dev/ttyUSB0", "D0:00:00:00:00:02 /dev/ttyUSB1" },
                        detector.Tags.Select(t => t.TagId + " " + t.PortName));
                    Assert.Equal(1, raised);
                    // A scan that finds the same tags raises nothing.
                    detector.DetectTags();
                    Assert.Equal(1, raised);
                    dut.Dispose();
                    detector.Start();
                    // With the DUT gone, the 1.5-second wait lets the timer rescan and report the
                    // change.
                    Thread.Sleep(1500);
                    detector.Stop();
                }
                // Both tags were disposed only after Stop, so the golden tag is still listed from
                // the last scan.
                Assert.Equal(2, raised);
                Assert.Equal("/dev/ttyUSB1", detector.Tags.Single().PortName);

                // Stopped from its own event, in the middle of a timer scan, it polls no more.
                detector.Start();
                detector.DetectedEvent += (s, e) => detector.Stop();
                using (new SimulatedTag(0, "dut.json"))
                    Assert.True(SpinWait.SpinUntil(() => raised == 4, 3000));
                Thread.Sleep(1500);
                Assert.Equal(4, raised);
            }
        }

        [Fact]
        public void FactoryTestReportsDutAddressGoldenRssiAndDutBattery()
        {
            using (new SimulatedTag(0, "dut.json"))
            using (new SimulatedTag(1, "golden.json"))
            {
                // dut.json is on ttyUSB0 and golden.json on ttyUSB1, and the result's Id is the
                // DUT's D0:00:00:00:00:01.
                var handler = new TestHandler(new SerialPort("/dev/ttyUSB1"), new SerialPort("/dev/ttyUSB0"));
                var result = Task.Run(() => handler.DoTestAsync(CancellationToken.None)).Result;
                Assert.False(result.Error, result.ErrorMessage);
                Assert.Equal("D0:00:00:00:00:01", result.Id);
                Assert.Equal(-61, result.Rssi);
                Assert.Equal(2.9, result.BatteryLevel, 2);

                // The blocking DoTest returns the DUT address, which GetTestResults then takes to
                // read the same figures.
                Assert.True(handler.DoTest(out var addr));
                var blocking = handler.GetTestResults(addr);
                Assert.Equal("D0:00:00:00:00:01 -61", blocking.Id + " " + blocking.Rssi);
            }
        }

        [Fact]
        public void FactoryTestFailsWhenATagDoesNotAnswerOk()
        {
            using (new SimulatedTag(0, "failing.json"))
            using (new SimulatedTag(1, "golden.json"))
            {
                var handler = new TestHandler(new SerialPort("/dev/ttyUSB1"), new SerialPort("/dev/ttyUSB0"));
                var result = Task.Run(() => handler.DoTestAsync(CancellationToken.None)).Result;
                Assert.True(result.Error);
                Assert.Contains("START_TEST_MODE_TX", result.ErrorMessage);

                var messages = new List<string>();
                handler.ProgressEventHandler += (s, e) => messages.Add(e.Notification);
                // The blocking path reports the failed step through ProgressEventHandler and still
                // returns the DUT's address.
                Assert.False(handler.DoTest(out var addr));
                Assert.Equal("D0:00:00:00:00:03", addr);
                Assert.Contains(messages, m => m.Contains("START_TEST_MODE_TX from DUT failed"));
                handler.GetTestResults(addr);
            }
            using (new SimulatedTag(1, "golden.json"))
            {
                var handler = new TestHandler(new SerialPort("/dev/ttyUSB1"), new SerialPort("/dev/ttyUSB0"));
                // With no tag on ttyUSB0 at all, the test also ends in error.
                Assert.True(Task.Run(() => handler.DoTestAsync(CancellationToken.None)).Result.Error);
            }
        }

        [Fact]
        public void ProductionCommandsReachTheTag()
        {
            using (new SimulatedTag(0, "dut.json"))
            {
                var handler = new TestHandler(new SerialPort("/dev/ttyUSB1"), new SerialPort("/dev/ttyUSB0"));
                Assert.False(handler.GetParameters2().ProductionPassed);
                // RSSI values are negative but sent as a byte, so -64 is cast unchecked to 192 and
                // read back as -64.
                handler.PutRssi1Meter(unchecked((byte)-64));
                Assert.Equal(-64, handler.GetParameters2().RSSI1Meter);
                Task.Run(() => handler.PutRssi1MeterAsync(unchecked((byte)-66), CancellationToken.None)).Wait();
                handler.PutProductionTestAfter();
                Assert.Equal(-66, handler.GetParameters2().RSSI1Meter);
                Assert.True(handler.GetParameters2().ProductionPassed);
                handler.PutProductionDeepSleepAfter();
                Task.Run(() => handler.PutProductionTestAfterAsync(CancellationToken.None)).Wait();
                Task.Run(() => handler.PutProductionDeepSleepAfterAsync(CancellationToken.None)).Wait();
                Task.Run(() => handler.SetDeviceDeepSleep(CancellationToken.None)).Wait();
                // After deep sleep the tag answers no more, so the next read times out.
                Assert.Throws<TimeoutException>(() => handler.GetParameters2());
            }
        }
    }
}
