/*
 * Starts the program. Main allows one running copy and asks the user before ending an earlier
 * process. The stsrt constructor then restores a stored id, builds Form1 with its transmitJob and
 * runs the message loop until the form closes.
 */
using System;
using System.Threading;
using System.Diagnostics;
using zennoLin.Properties;

namespace zennoLin
{
    public class stsrt
    {
        /// <summary>
        /// Stays 0 unless it is read from "mm0.me"; when a "mmm.me" file exists, startup deletes
        /// that file and skips the read.
        /// </summary>
        internal static ulong id=0;
        internal Form1 f1;
        public transmitJob trnsJob;
        public stsrt()
        {
            Environment.GetEnvironmentVariables();
            System.Windows.Forms.Application.EnableVisualStyles();
            // Any failure in the file steps is swallowed, leaving id at its previous value.
            try
            {
                if (System.IO.File.Exists("mmm.me"))
                {
                    System.IO.File.Delete("mmm.me");
                }
                else
                {
                    if (System.IO.File.Exists("mm0.me"))
                    {
                        Hoffman.Zipper z = new Hoffman.Zipper();
                        DataSet1 d= new DataSet1();
                        z.UnRzip(d, "mm0.me");
                        id = d.DataTable1[0].id;
                    }
                }
            }
            catch { }
            f1 = new Form1();
            trnsJob = new transmitJob(f1);
            f1.setStart(this);
            try
            {
                System.Windows.Forms.Application.Run(f1);
                // Runs after the message loop returns and ends the worker thread if one was
                // started.
                if (trnsJob.wJob != null) trnsJob.wJob.Abort();
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message);
            }
        }
        internal static ulong d = 0;
        [STAThread]
        static void Main()
        {
            Process[] foo = Process.GetProcessesByName("WelveRen");
            Process me = Process.GetCurrentProcess();

            // The list includes this process when it has the same name, so a count above one means
            // another copy is running. index picks the entry that is not this process, so [this,
            // other] kills foo[1]. Only one other copy is ended, and a "No" answer starts nothing.
            if (foo.Length > 1)
            {
                System.Windows.Forms.DialogResult result = System.Windows.Forms.MessageBox.Show("תוכנת טוטוזילה כבר פועלת על מחשב זה. האם לסיים מופע קודם?", "", System.Windows.Forms.MessageBoxButtons.YesNo);
                if (result == System.Windows.Forms.DialogResult.Yes)
                {
                    try
                    {
                        int index = 0;
                        if (me.Id == foo[0].Id) index = 1;
                        foo[index].Kill();
                        // Polls once a second, up to 60 times, for the killed process to exit,
                        // then starts anyway.
                        for (int i = 0; i < 60; i++)// loop until process closes (1 minute) 
                        {
                            System.Threading.Thread.Sleep(1000);
                            if (foo[index].HasExited) break;
                        }
                        new stsrt();
                    }
                    catch (Exception ex)
                    {
                        System.Windows.Forms.MessageBox.Show(ex.Message);
                    }
                }
            }
            else
                new stsrt();
        }
    }
}
