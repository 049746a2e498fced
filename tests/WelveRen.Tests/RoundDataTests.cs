/*
 * Checks how the main window loads the Winner program and the round at startup, and how later
 * fetches treat that data. startAndFetch empties the static round set, starts the window through
 * Program.Start, and waits for both data sets to arrive. fetch runs one fetchRound on a new thread
 * and joins it, so the assertions that follow see its result. An unchanged fetch keeps the same
 * objects and a failed fetch keeps the old data. A newer winner.xml replaces the winner data and
 * raises tyota561Updated.
 */
using System;
using System.IO;
using System.Threading;
using Xunit;
using zennoLin;

namespace WelveRen.Tests
{
    public class RoundDataTests
    {
        static Form1 startAndFetch()
        {
            // Form1.dMachzor1 is static, so without this reset rows left by an earlier test would
            // satisfy the wait below at once.
            Form1.dMachzor1 = new zennoLin.lantavioUpdate.DMachzor();
            Form1 f1 = Program.Start();
            // Program.WaitFor polls every 100 ms, so this allows up to 300 tries for both the
            // winner data and the round's general rows.
            Assert.True(Program.WaitFor(() => f1.dw561 != null && Form1.dMachzor1.general.Rows.Count > 0, 30));
            return f1;
        }

        /// <summary>
        /// One fetch off the test's thread, as the main window's fetching thread does it (a WCF call
        /// on a thread with a window's synchronization context waits for its message loop).
        /// </summary>
        static void fetch(Form1 f1)
        {
            Thread t = new Thread(f1.fetchRound);
            t.Start();
            t.Join();
        }

        [Fact]
        public void MainWindowFetchesTheWinnerProgramAndTheRound()
        {
            Form1 f1 = startAndFetch();
            Assert.True(f1.tyota561Updated);
            Assert.Equal(12, f1.dw561.winner.Rows.Count);
            Assert.Equal(2, f1.dw561.days.Rows.Count);
            foreach (EyeData.DWinner.winnerRow wr in f1.dw561.winner.Rows)
            {
                Assert.True(Convert.ToDateTime(wr.closeTime) > DateTime.Now);
            }
            // Both sets must describe the same round and hold one winner row per match.
            Assert.Equal(f1.dw561.general[0].machzor, Form1.dMachzor1.general[0].wMachzor);
            Assert.Equal(f1.dw561.winner.Rows.Count, Form1.dMachzor1.winnerr.Rows.Count);
            EyeData.DWinner.winnerRow first = f1.dw561.winner[0];
            // The team rows are matched by either code of the first winner row and sorted by
            // atHome, and exactly two must come back.
            zennoLin.lantavioUpdate.DMachzor.teamRow[] teams = (zennoLin.lantavioUpdate.DMachzor.teamRow[])Form1.dMachzor1.team.Select("code1=" + first.code1 + " or code0=" + first.code0, "atHome ASC");
            Assert.Equal(2, teams.Length);
        }

        [Fact]
        public void OnlyANewProgramIsMarkedAndAFailedFetchLeavesTheOldData()
        {
            Form1 f1 = startAndFetch();
            EyeData.DWinner dw = f1.dw561;
            // The flag is cleared so that only a fetch that sets it again can make the later
            // assertion pass.
            f1.tyota561Updated = false;
            fetch(f1);
            Assert.Same(dw, f1.dw561);
            Assert.False(f1.tyota561Updated);

            string data = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data");
            zennoLin.lantavioUpdate.DMachzor round = Form1.dMachzor1;
            // Moving the data folder next to the test binaries makes the fetch fail, and the
            // finally block puts it back even if fetch throws, so later tests still find their
            // data.
            Directory.Move(data, data + ".off");
            try
            {
                fetch(f1);
            }
            finally
            {
                Directory.Move(data + ".off", data);
            }
            Assert.Same(dw, f1.dw561);
            Assert.Same(round, Form1.dMachzor1);
            Assert.False(f1.tyota561Updated);

            string file = Path.Combine(data, "winner.xml");
            DateTime written = File.GetLastWriteTime(file);
            // Moving the write time one minute later makes the file look like a new program, and
            // the finally block restores the old time.
            File.SetLastWriteTime(file, written.AddMinutes(1));
            try
            {
                fetch(f1);
            }
            finally
            {
                File.SetLastWriteTime(file, written);
            }
            Assert.NotSame(dw, f1.dw561);
            Assert.True(f1.tyota561Updated);
        }
    }
}
