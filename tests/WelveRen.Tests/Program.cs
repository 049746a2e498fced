using System;
using System.IO;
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
}
