/*
 * Polls the machine's serial ports on a timer and keeps Tags as the sorted list of ports where a
 * device answered. Each scan probes every port in parallel, and Detect records in _detected the
 * address that TestHandler.GetParameters reads from the port. DetectTags then sorts the new list
 * and replaces Tags, raising DetectedEvent, only when it differs from the current list. _polling,
 * guarded by the timer's lock, decides whether the Elapsed handler restarts the timer after each
 * scan.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Timers;
using MidaVio.IO.Messaging;
using MidaVio.IO.Test;

namespace MidaVio.IO.Detector
{
    public sealed class TagDetector : IDisposable
    {
        private const int PollingIntervalMsDefault = 500;
        private readonly System.Timers.Timer _pollTimer;
        /// <summary>
        /// Set by Start and cleared by Stop under the timer's lock, so a scan that ends after Stop
        /// leaves the timer stopped.
        /// </summary>
        private bool _polling;

        public event EventHandler DetectedEvent;

        /// <summary>
        /// Starts empty, so the first scan that finds any tag counts as a change and raises
        /// DetectedEvent.
        /// </summary>
        public TagInfo[] Tags { get; private set; } = new TagInfo[0];

        public TagDetector(int pollingIntervalMs = PollingIntervalMsDefault)
        {
            _pollTimer = new Timer(pollingIntervalMs);
            _pollTimer.Elapsed += Timer_Elapsed;
        }

        public void Start()
        {
            // The first scan runs on the caller's thread, so Tags is filled before Start returns.
            DetectTags();
            lock (_pollTimer)
            {
                _polling = true;
                _pollTimer.Start();
            }
        }

        public void Stop()
        {
            lock (_pollTimer)
            {
                _polling = false;
                _pollTimer.Stop();
            }
        }

        /// <summary>
        /// The timer is stopped during the scan so that slow port probes never overlap. The finally
        /// block restarts it even if detection throws, unless Stop or Dispose came during the scan.
        /// </summary>
        private void Timer_Elapsed(object sender, ElapsedEventArgs e)
        {
            var timer = sender as System.Timers.Timer;

            try
            {
                timer.Stop();
                DetectTags();
            }
            finally
            {
                lock (_pollTimer)
                {
                    if (_polling)
                        timer.Start();
                }
            }
        }

        /// <summary>
        /// Maps port name to device address; Detect writes it from parallel threads, always under
        /// its lock.
        /// </summary>
        private readonly Dictionary<string, string> _detected = new Dictionary<string, string>();

        public void DetectTags()
        {
            // Cleared first so that a port which no longer answers drops out of this scan's
            // result.
            _detected.Clear();

            Parallel.ForEach(System.IO.Ports.SerialPort.GetPortNames(), n =>
            {
                this.Detect(n);
            });

            var tags = new List<TagInfo>();
            foreach (var portName in _detected.Keys)
            {
                // _detected is keyed by port name with the tag address as value.
                tags.Add(new TagInfo(_detected[portName], portName));
            }
            // Orders ports by number when both names are COM followed by an integer, so COM3 sorts
            // before COM10; any other pair, such as COM3 against COMA, falls back to string
            // comparison.
            tags.Sort(delegate (TagInfo i1, TagInfo i2)
            {
                int i1com;
                int i2com;

                if (i1.PortName.StartsWith("COM", StringComparison.OrdinalIgnoreCase) && i2.PortName.StartsWith("COM", StringComparison.OrdinalIgnoreCase))
                {
                    if(int.TryParse(i1.PortName.Substring(3), out i1com) && int.TryParse(i2.PortName.Substring(3), out i2com))
                    {
                        return i1com.CompareTo(i2com);
                    }
                }

                return i1.PortName.CompareTo(i2.PortName);
            });

            // Tags is replaced only if the lengths differ, or if the port or tag id differs at any
            // index of the two sorted lists.
            bool same = true;
            if(Tags.Length != tags.Count)
            {
                same = false;
            }
            else
            {
                for (int i = 0; i < Tags.Length; i++)
                {
                    if (!Tags[i].PortName.Equals(tags[i].PortName) || !Tags[i].TagId.Equals(tags[i].TagId))
                    {
                        same = false;
                        break;
                    }
                }
            }

            if (same)
            {
                return;
            }

            Tags = tags.ToArray();
            DetectedEvent?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>
        /// A one-second read timeout bounds how long a silent port can hold its probe thread.
        /// </summary>
        private void Detect(string portName)
        {
            System.IO.Ports.SerialPort port = new System.IO.Ports.SerialPort(portName);
            if (port.IsOpen)
                return;
            port.BaudRate = 115200;
            port.ReadTimeout = 1000;
            port.WriteTimeout = 500;

            // Any failure, such as a busy port or a timeout, leaves the port out of the result.
            try
            {
                port.Open();
                var parameters = TestHandler.GetParameters(port);
                lock (_detected)
                {
                    if (_detected.ContainsKey(portName))
                    {
                        _detected.Remove(portName);
                    }
                    _detected.Add(portName, parameters.AddrString);
                }
            }
            catch (Exception)
            {
                //ignore
            }
            finally
            {
                if (port != null && port.IsOpen)
                    port.Close();
            }
        }

        /// <summary>
        /// Stop runs first, so a handler still running sees _polling false and does not restart the
        /// disposed timer.
        /// </summary>
        public void Dispose()
        {
            Stop();
            _pollTimer.Dispose();
        }
    }
}
