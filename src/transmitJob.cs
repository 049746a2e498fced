/*
 * Queues job-wrapped items in jobs and raw items in outJobs, and from construction runs a
 * background thread that removes the oldest outJobs entry at most once per pass, pausing 500 ms
 * between passes. The setters only store flags, and OnLg forwards log arguments to lg subscribers.
 */
using System;
using System.Threading;
using System.Windows.Forms;
using System.Collections;

namespace zennoLin
{
    /// <summary>
    /// Keeps job lists and a background thread that drains the outgoing list. The outgoing list,
    /// which callers and that thread share, is used under its lock.
    /// </summary>
    public class transmitJob
    {
        bool ver = false;
        bool connect = false;
        bool manoy = false;
        internal Thread wJob;
        private Thread wOutJob;

        ArrayList jobs = new ArrayList();
        ArrayList outJobs = new ArrayList();
        internal Form1 mainF;
        internal bool isALive = false;
        internal Thread keepALive;
        internal bool suspendKL = true;

        internal void setV(bool v) {
            ver = v;
        }
        internal void setC(bool c) {
            connect = c;
        }
        internal void setM(bool m) {
            this.manoy = m;
        }

        /// <summary>
        /// Wraps the item with status false and appends it, so removeJob takes items oldest first.
        /// </summary>
        public void insertJob(object cr) {
            job jj = new job();
            jj.status = false;
            jj.data = cr;
            jobs.Add(jj);
        }

        /// <summary>
        /// ArrayList.RemoveAt(0) throws on an empty list, so callers must check the count first.
        /// </summary>
        public void removeJob() {
            jobs.RemoveAt(0);
        }

        public void insertOutJob(object cr) {
            lock (outJobs) outJobs.Add(cr);
        }

        public void removeOutJob() {
            lock (outJobs) outJobs.RemoveAt(0);
        }

        private void waitOutJob() {
            while (true) {
                // Holding the same lock as insertOutJob and removeOutJob keeps the count check and
                // removal together; the sleep sits outside it so callers are not blocked while the
                // thread waits.
                lock (outJobs) {
                    if (outJobs.Count > 0) {
                        try {
                            outJobs.RemoveAt(0);

                        } catch (Exception) {
                            // An exception here ends the loop and with it the thread.
                            break;
                        }
                    }
                }
                Thread.Sleep(500);
            }

        }

        public transmitJob(Form1 ff)
        {
            this.mainF = ff;
            // Started in the constructor, so outJobs, set by its field initializer, already exists
            // when the loop first runs.
            wOutJob = new Thread(new ThreadStart(waitOutJob));
            wOutJob.IsBackground = true;
            wOutJob.Start();
        }
        internal void suspendKeepAlive(Boolean b) {
            suspendKL = b;
        }

        internal event zennoLin.eventHandlers.logOnEventHandler lg;

        protected virtual void OnLg(zennoLin.eventHandlers.logOnArgs e)
        {
            if (lg != null)
            {
                lg(this, e);
            }
        }
    }
}

namespace zennoLin
{
    /// <summary>
    /// One queued item of transmitJob.
    /// </summary>
    public class job
    {
        public bool status;
        public object data;
    }
}
