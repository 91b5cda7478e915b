using System;
using System.Collections.Generic;
using System.Configuration;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using Xunit;

namespace Frm.Tests
{
    /// <summary>
    /// Runs stubs/wall_device.py, the device stand-in, at the test settings' PortName and on a
    /// TCP port: the settings' ServerPort when the program is to connect, else a free one.
    /// </summary>
    sealed class WallDevice : IDisposable
    {
        public readonly int TcpPort;
        readonly Process process;
        readonly List<string> lines = new List<string>();

        public WallDevice(bool programConnects = false)
        {
            TcpPort = programConnects ? int.Parse(ConfigurationManager.AppSettings["ServerPort"]) : FreePort();
            string dir = AppDomain.CurrentDomain.BaseDirectory;
            while (!File.Exists(Path.Combine(dir, "stubs", "wall_device.py")))
                dir = Path.GetDirectoryName(dir.TrimEnd('/'));
            var info = new ProcessStartInfo("python3", "-u " + Path.Combine(dir, "stubs", "wall_device.py") + " "
                + ConfigurationManager.AppSettings["PortName"] + " " + TcpPort)
            { UseShellExecute = false, RedirectStandardOutput = true, RedirectStandardInput = true };
            process = Process.Start(info);
            new Thread(() => { string l; while ((l = process.StandardOutput.ReadLine()) != null) lock (lines) lines.Add(l); }) { IsBackground = true }.Start();
            WaitFor("ready");
        }

        static int FreePort()
        {
            var l = new TcpListener(IPAddress.Loopback, 0);
            l.Start();
            int port = ((IPEndPoint)l.LocalEndpoint).Port;
            l.Stop();
            return port;
        }

        /// <summary>Waits for an output line starting with the text and returns it.</summary>
        public string WaitFor(string start)
        {
            for (int i = 0; i < 100; i++)
            {
                lock (lines)
                {
                    string found = lines.FirstOrDefault(l => l.StartsWith(start));
                    if (found != null) return found;
                }
                System.Windows.Forms.Application.DoEvents();
                Thread.Sleep(50);
            }
            lock (lines) Assert.Fail("device never printed '" + start + "' but:\n" + string.Join("\n", lines));
            return null;
        }

        /// <summary>The serial and tcp lines printed so far.</summary>
        public List<string> Received()
        {
            lock (lines) return lines.Where(l => l.StartsWith("serial:") || l.StartsWith("tcp:")).ToList();
        }

        /// <summary>Sends a line of text on the serial side.</summary>
        public void Type(string text)
        {
            process.StandardInput.WriteLine(text);
            process.StandardInput.Flush();
        }

        public void Dispose()
        {
            process.Kill();
            process.WaitForExit();
        }
    }
}
