/*
 * Runs a Python tag simulator as a child process for each test. It gives the simulator a
 * serial-port path and a state file, and removes both once disposed. The constructor starts the
 * process and polls for the port to appear. Dispose stops the process and deletes the port path.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Threading;

namespace MidaVio.Tests
{
    /// <summary>Starts stubs/tagsim/tagsim.py on /dev/ttyUSBn with a state file from Data/ and stops it.</summary>
    public sealed class SimulatedTag : IDisposable
    {
        public static readonly string Root = FindRoot();
        public string PortName { get; }
        private readonly Process _process;

        public SimulatedTag(int number, string stateFile)
        {
            PortName = "/dev/ttyUSB" + number;
            _process = Process.Start(new ProcessStartInfo("python3",
                $"{Root}/stubs/tagsim/tagsim.py {PortName} {Root}/tests/MidaVio.Tests/Data/{stateFile}") { UseShellExecute = false });
            // Waits at most 50 × 100 ms = 5 s for the simulator to create the port. It carries on
            // without an error if the port never appears.
            for (int i = 0; i < 50 && !File.Exists(PortName); i++)
                Thread.Sleep(100);
        }

        private static string FindRoot()
        {
            var dir = AppDomain.CurrentDomain.BaseDirectory;
            // Walks up from the test binaries' folder until the folder holding MidaVio.sln is
            // found. TrimEnd removes a trailing slash so that GetDirectoryName moves up a level.
            while (!File.Exists(Path.Combine(dir, "MidaVio.sln")))
                dir = Path.GetDirectoryName(dir.TrimEnd('/'));
            return dir;
        }

        public void Dispose()
        {
            if (!_process.HasExited)
                _process.Kill();
            // Waits even after Kill, so the port path is deleted only after the process has ended.
            _process.WaitForExit();
            File.Delete(PortName);
        }
    }
}
