using System;
using System.IO;
using System.Windows.Forms;
using System.Linq;
using Xunit;
using System.Reflection;
using System.IO.Ports;
using System.Diagnostics;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Threading;
using zennoLin;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace WelveRen.Tests
{
    /// <summary>
    /// Starts the main window as stsrt does (without Application.Run), in a working folder of its
    /// own, with the stand-in server answering on the program's URLs.
    /// </summary>
    static class Program
    {
        static bool serverStarted;

        internal static void StartServer()
        {
            if (serverStarted) return;
            serverStarted = true;
            // A port link left by a killed run would make the port chooser fail with a message box.
            File.Delete("/dev/ttyS9");
            Thread t = new Thread(() =>
            {
                try { StandIn.Server.Main(new string[0]); }
                catch (Exception) { } // one already answers on this machine
            });
            t.IsBackground = true;
            t.Start();
            Thread.Sleep(500);
        }

        internal static string NewFolder()
        {
            string dir = Path.Combine(Path.GetTempPath(), "welveren-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            Environment.CurrentDirectory = dir;
            return dir;
        }

        internal static Form1 Start()
        {
            StartServer();
            NewFolder();
            Form1 f1 = new Form1();
            stsrt st = (stsrt)FormatterServices.GetUninitializedObject(typeof(stsrt));
            st.f1 = f1;
            st.trnsJob = new transmitJob(f1);
            f1.setStart(st);
            return f1;
        }

        /// <summary>Clicks an entry of the main window's Games menu, as the user opens a game.</summary>
        internal static void OpenGame(Form1 f1, string entry)
        {
            f1.Menu.MenuItems[0].MenuItems.Cast<MenuItem>().First(m => m.Text == entry).PerformClick();
        }

        internal static bool WaitFor(Func<bool> done, int seconds)
        {
            for (int i = 0; i < seconds * 10; i++)
            {
                if (done()) return true;
                Thread.Sleep(100);
            }
            return done();
        }
    }

    /// <summary>
    /// A socat pseudo-terminal pair: the program's end open in an EguNew whose licence gate
    /// thread is stopped (the gate parks the port every second while
    /// the licence is refused), the other end free or served by the stand-in terminal.
    /// </summary>
    sealed class Line : IDisposable
    {
        readonly string dir = Path.Combine(Path.GetTempPath(), "welveren-line-" + Guid.NewGuid().ToString("N"));
        readonly Process socat;
        internal readonly Process terminal;
        readonly List<string> said = new List<string>();
        internal readonly string term;
        internal readonly EguNew egu;

        internal Line(Form1 f1, bool standIn)
        {
            Directory.CreateDirectory(dir);
            string prog = Path.Combine(dir, "port");
            term = Path.Combine(dir, "terminal");
            socat = Process.Start("socat", "pty,raw,echo=0,link=" + prog + " pty,raw,echo=0,link=" + term);
            Assert.True(Program.WaitFor(() => File.Exists(prog) && File.Exists(term), 5));
            if (standIn)
            {
                terminal = Process.Start(new ProcessStartInfo("mono", "\"" + typeof(EguTerminal.Terminal).Assembly.Location + "\" " + term) { UseShellExecute = false, RedirectStandardOutput = true });
                terminal.OutputDataReceived += (o, e) => { if (e.Data != null) lock (said) said.Add(e.Data); };
                terminal.BeginOutputReadLine();
                Assert.True(Program.WaitFor(() => heard("terminal stand-in on"), 15));
            }
            egu = new EguNew(f1.egu0.job, f1.egu0.txtOut, f1.egu0.txtIn);
            Thread gate = (Thread)typeof(EguNew).GetField("z", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(egu);
            gate.Abort();
            gate.Join();
            egu.serialPort1 = new SerialPort(prog, 115200, Parity.None, 8, StopBits.One);
            egu.serialPort1.Open();
        }

        internal bool heard(string text)
        {
            lock (said) return said.Exists(l => l.Contains(text));
        }

        internal int count(string text)
        {
            lock (said) return said.FindAll(l => l.Contains(text)).Count;
        }

        internal void signal(string name)
        {
            Process.Start("kill", "-" + name + " " + terminal.Id).WaitForExit();
        }

        public void Dispose()
        {
            egu.serialPort1.Close();
            if (terminal != null) terminal.Kill();
            socat.Kill();
            socat.WaitForExit();
            Directory.Delete(dir, true);
        }
    }
}
