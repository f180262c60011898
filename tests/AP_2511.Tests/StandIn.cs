using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;

namespace AP_2511.Tests
{
    /// <summary>
    /// A virtual serial cable (socat) whose far end the device stand-in of stubs/Device answers;
    /// with answering false, nothing is on the far end. Each test gets a fresh one.
    /// </summary>
    sealed class StandIn : IDisposable
    {
        static int count;
        /// <summary>The program's end of the cable, named so that GetPortNames lists it.</summary>
        public readonly string Port;
        readonly string end;
        readonly Process cable;
        readonly Process device;
        readonly List<string> lines = new List<string>();

        public StandIn(bool answering = true)
        {
            int n = Interlocked.Increment(ref count);
            Port = "/dev/ttyUSB" + (90 + n);
            end = Path.Combine(Path.GetTempPath(), "ap2511-device" + n);
            cable = Start("socat", "pty,raw,echo=0,link=" + Port + " pty,raw,echo=0,link=" + end);
            Window.WaitFor(() => File.Exists(Port) && File.Exists(end));
            if (answering)
            {
                device = Start("mono", "\"" + Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Device.exe") + "\" " + end);
                device.OutputDataReceived += (sender, e) => { lock (lines) { lines.Add(e.Data); } };
                device.BeginOutputReadLine();
                Got("ready on");
            }
        }

        static Process Start(string program, string arguments)
        {
            return Process.Start(new ProcessStartInfo(program, arguments)
            {
                UseShellExecute = false,
                RedirectStandardInput = true,
                RedirectStandardOutput = true,
            });
        }

        /// <summary>A line typed on the device's front panel, such as "01 3".</summary>
        public void Panel(string line)
        {
            int before = Lines().Length;
            device.StandardInput.WriteLine(line);
            Window.WaitFor(() => Lines().Length > before);
        }

        /// <summary>Whether the stand-in printed a line holding the text (it waits a while).</summary>
        public bool Got(string text, int milliseconds = 6000)
        {
            return Window.WaitFor(() => Lines().Any(line => line != null && line.Contains(text)), milliseconds);
        }

        /// <summary>The device's state, as the stand-in printed it last.</summary>
        public string State
        {
            get { string last = Lines().Last(line => line != null); return last.Substring(last.IndexOf('|') + 2); }
        }

        string[] Lines()
        {
            lock (lines) { return lines.ToArray(); }
        }

        public void Dispose()
        {
            foreach (Process process in new[] { device, cable })
            {
                if (process == null) { continue; }
                process.Kill();
                process.WaitForExit();
            }
            File.Delete(Port);
            File.Delete(end);
        }
    }
}
