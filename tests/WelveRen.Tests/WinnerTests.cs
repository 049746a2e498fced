/*
 * Drives the fWinner window end to end through reflection, clicking its grid, toolbar and child
 * windows and checking the picks, tickets, costs, files, checks, printout and slips that result.
 * The get and call helpers reach private fields and handlers, and open() resets the static Form1
 * and Lib state before starting the program, so every test calls it first. Grid clicks go through
 * click and mark, which feed fw.order and the status strip. fShita builds fw.cr from a listed
 * system or a condition. Later steps (Tzoga, FCheck_r, saving, sending) read what that build left.
 * The last three tests check the Tolaat, LaJola and Weefs classes directly.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing.Printing;
using System.IO;
using System.IO.Ports;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;
using zennoLin;
using zennoLin.egu_terminal;
using zennoLin.norlarel;

namespace WelveRen.Tests
{
    /// <summary>
    /// The Winner window on the stand-in server's sample program and round. Grid rows: 0..4 are
    /// program 1 (rows 0 and 1 block each other; 3 may be doubled, 4 played alone), 5..8 program
    /// 2, 9..11 program 3 (11 has no odds and is closed). The round's results: row 0 "1",
    /// row 1 "2", row 2 "X", row 3 "1".
    /// </summary>
    public class WinnerTests
    {
        /// <summary>
        /// Public and non-public instance members only, so get and call find private fields and
        /// handlers but no static members.
        /// </summary>
        const BindingFlags all = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance;

        /// <summary>
        /// Looks the field up on the runtime type; an unknown name gives a null FieldInfo and a
        /// NullReferenceException, and a field of another type fails the cast. Private fields
        /// declared on a base class are not returned by GetField.
        /// </summary>
        static T get<T>(object o, string name)
        {
            return (T)o.GetType().GetField(name, all).GetValue(o);
        }

        /// <summary>
        /// MethodInfo.Invoke wraps any exception the handler throws in a TargetInvocationException;
        /// the refused-file check in the wnr test unwraps exactly that.
        /// </summary>
        static void call(object o, string name, params object[] args)
        {
            o.GetType().GetMethod(name, all).Invoke(o, args);
        }

        /// <summary>Opens the Winner window from the main window's menu, in a working folder laid out as the program's.</summary>
        static fWinner open()
        {
            // A fresh table before start, so the wait below only passes once this new instance has
            // been filled.
            Form1.dMachzor1 = new zennoLin.lantavioUpdate.DMachzor();
            // Kept false for every test; the blocks test sets it true around a single click only.
            Form1.config0.homeUser = false;
            // Replaces the library slots with 21 null entries, so one test's saved systems do not
            // carry into the next.
            Lib.wLib = new ArrayList[21];
            Form1 f1 = Program.Start();
            // Returns only after the main window exists and the general table has rows, with 30 as
            // the wait limit; the menu call below needs both.
            Assert.True(Program.WaitFor(() => f1.dw561 != null && Form1.dMachzor1.general.Rows.Count > 0, 30));
            // Relative to the working folder; CreateDirectory does nothing when the folder is
            // already there.
            Directory.CreateDirectory("sportToto\\wlib");
            Directory.CreateDirectory("progs");
            Program.OpenGame(f1, "ווינר ליין");
            // Lets queued window messages run so the Winner window is filled before its grid is
            // read.
            Application.DoEvents();
            return f1.fw;
        }

        static DataGridView grid(fWinner fw)
        {
            return get<DataGridView>(fw, "dataGridView1");
        }

        /// <summary>A click on a grid cell (odds1/oddsX/odds2, ב group, ק fixed, דב double base).</summary>
        static void click(fWinner fw, int row, string column)
        {
            // Calls the private handler directly with the grid as sender, the column index looked
            // up by name and the row; an unknown column name throws.
            call(fw, "dataGridView1_CellContentClick", grid(fw), new DataGridViewCellEventArgs(grid(fw).Columns[column].Index, row));
        }

        static void mark(fWinner fw, params int[] rows)
        {
            // Clicks run in the given order, which matters for rows that block each other: marking
            // 0 then 1 keeps only row 0.
            foreach (int r in rows) click(fw, r, "odds1");
        }

        static void press(object form, string button)
        {
            get<ToolStripButton>(form, button).PerformClick();
        }

        /// <summary>The system window as the build button opens it (shown, not as a dialog).</summary>
        static fShita shita(fWinner fw)
        {
            // Assigned to fw.fshita before showing, since later steps reach the window's lists
            // through that field (fw.fshita.checkCost).
            fw.fshita = new fShita(fw);
            fw.fshita.Show();
            return fw.fshita;
        }

        static string[][] systems(fShita fs)
        {
            // One string array per listed system, one entry per column: source, matches,
            // condition, guarantee and ticket count, as pick and the library test read them.
            return get<ListView>(fs, "listView1").Items.Cast<ListViewItem>().Select(i => i.SubItems.Cast<ListViewItem.ListViewSubItem>().Select(s => s.Text).ToArray()).ToArray();
        }

        /// <summary>Chooses the listed system of the source with that condition and guarantee for the current group.</summary>
        static string[] pick(fShita fs, string source, int tnay, int movtach)
        {
            ListView lv = get<ListView>(fs, "listView1");
            // StartsWith lets "myLib" match "myLib0"; First throws when no listed system has that
            // condition and guarantee.
            ListViewItem item = lv.Items.Cast<ListViewItem>().First(i => i.Text.StartsWith(source) && i.SubItems[2].Text == "" + tnay && i.SubItems[3].Text == "" + movtach);
            item.Selected = true;
            press(fs, "toolStripBGo");
            // Texts are read after the build from the same item object, so its ticket count is the
            // one the build used.
            return item.SubItems.Cast<ListViewItem.ListViewSubItem>().Select(s => s.Text).ToArray();
        }

        /// <summary>Chooses "from lower to upper of the group's matches" for the current group.</summary>
        static void condition(fShita fs, int lower, int upper)
        {
            // The upper box is indexed from the lower bound: condition(fs, 2, 4) sets indices 2
            // and 2, condition(fs, 3, 3) sets 3 and 0.
            get<ComboBox>(fs, "comboTachton").SelectedIndex = lower;
            get<ComboBox>(fs, "comboElyon").SelectedIndex = upper - lower;
            press(fs, "toolStripBGo");
        }

        static int[][] tickets(ComboRun cr)
        {
            // Every ticket, disabled ones included, as (row, pick) pairs; four picks give eight
            // numbers.
            return cr.torim.Cast<Tor>().Select(t => t.ToBytes()).ToArray();
        }

        [Fact]
        public void TheGridShowsTheProgramWithReturnAndStatisticsLocksClosedRowsAndJumpsToAProgram()
        {
            fWinner fw = open();
            DataGridView g = grid(fw);
            // Twelve rows over three programs; rows 0..4 are checked here, and row 5 is where
            // program 2 starts.
            Assert.Equal(12, g.Rows.Count);
            DataGridViewRow r = g.Rows[0];
            Assert.Equal(" שישי  14:00", r.Cells["time"].FormattedValue);
            Assert.Equal("ליגת העל", r.Cells["leage"].FormattedValue);
            Assert.Equal("בני סכנין - מכבי נתניה", r.Cells["teames"].FormattedValue);
            Assert.Equal(new object[] { "2.10", "3.00", "3.05" }, new[] { r.Cells["odds1"].FormattedValue, r.Cells["oddsX"].FormattedValue, r.Cells["odds2"].FormattedValue });
            Assert.Equal("87%", r.Cells["ColHechzer"].FormattedValue);
            // Teams 101 (home 6-7-9 of 22) and 102 (away 3-9-1 of 13).
            Assert.Equal(new object[] { "20%", "46%", "34%" }, new[] { r.Cells["stat1"].FormattedValue, r.Cells["statX"].FormattedValue, r.Cells["stat2"].FormattedValue });
            // Tag "t" marks an open row and "f" a closed one, and a click on the closed row 11
            // leaves the order empty.
            Assert.Equal("t", g.Rows[0].Tag);
            Assert.Equal("f", g.Rows[11].Tag);
            click(fw, 11, "odds1");
            Assert.Equal("", fw.order);

            // Three programs are shown, so only three of the four program buttons are enabled.
            Assert.Equal(new[] { true, true, true, false }, new[] { "t1", "t2", "t3", "t4" }.Select(t => get<ToolStripButton>(fw, t).Enabled));
            fw.WindowState = FormWindowState.Normal;
            // A short client area keeps all twelve rows from fitting, so pressing t2 can really
            // scroll program 2's first row, row 5, to the top.
            fw.ClientSize = new System.Drawing.Size(800, 200);
            Application.DoEvents();
            press(fw, "t2");
            Assert.Equal(5, g.FirstDisplayedScrollingRowIndex);
        }

        [Fact]
        public void PicksGroupsFixedAndDoubleBaseShowInTheStatusStripAndNewClearsThem()
        {
            fWinner fw = open();
            mark(fw, 0, 2, 3);
            // oddsX on an already marked row doubles it; row 2 then holds "1X".
            click(fw, 2, "oddsX");
            click(fw, 3, "ב");
            click(fw, 4, "odds2");
            click(fw, 4, "ק");
            // fw.order is a string whose characters are the marked row indices in row order.
            Assert.Equal(new[] { 0, 2, 3, 4 }, fw.order.Select(c => (int)c));
            // Marking row 0 closes row 1, which blocks it, so the click on row 1 that follows adds
            // nothing.
            Assert.Equal("f", grid(fw).Rows[1].Tag);
            click(fw, 1, "odds1");
            Assert.Equal(4, fw.order.Length);
            EyeData.DWinner.winnerRow double2 = fw.dWinner1.winner[2];
            Assert.Equal("1X", double2.basis);
            // Each click on the double-base column steps dBase through the basis: first "1", then
            // "X".
            click(fw, 2, "דב");
            Assert.Equal("1", double2.dBase);
            click(fw, 2, "דב");
            Assert.Equal("X", double2.dBase);

            // Rows 0 and 2 count in the first group, row 3 in the second, and the fixed row 4 in
            // neither, giving 2 + 1 + 1 = 4 marked.
            Assert.Equal("מסומנים 4", fw.toolStripStatusLMarked.Text);
            Assert.Equal("קבועים 1", fw.toolStripStatusKvoeim.Text);
            Assert.Equal("בית א 2", fw.toolStripStatusBaytA.Text);
            Assert.Equal("בית ב 1", fw.toolStripStatusBaytB.Text);
            // The doubled row counts as the mean of its two odds: 2.10 × 2.45 × 1.80 × 5.50 =
            // 50.9355, shown as 50.9.
            Assert.Equal("כופל " + (2.10 * (1.95 + 2.95) / 2 * 1.80 * 5.50).ToString("f1"), fw.toolStripStatusKofel.Text);

            // A refill asked for while the window shows a program of the fetched program's stamp
            // keeps the program buttons and the blocks.
            fw.f.tyota561Updated = true;
            // New clears the order, the status and checkH; with the update flag set, row 1 is open
            // again but still blocked once row 0 is marked.
            press(fw, "newToolStripButton");
            Assert.Equal("", fw.order);
            Assert.Equal("מסומנים 0", fw.toolStripStatusLMarked.Text);
            Assert.False(fw.dWinner1.winner[0].checkH);
            Assert.Equal("t", grid(fw).Rows[1].Tag);
            Assert.True(get<ToolStripButton>(fw, "t1").Enabled);
            mark(fw, 0, 1);
            Assert.Equal(1, fw.order.Length);
        }

        [Fact]
        public void ASystemFromTheListsGetsStakeSplitCostAndPossibleWinAndTheLiveBuildTakesAllMatches()
        {
            fWinner fw = open();
            mark(fw, 0, 2, 3, 4, 5, 7);
            fShita fs = shita(fw);
            string[][] listed = systems(fs);
            // Both sources list systems for the six marked matches.
            Assert.Contains(listed, s => s[0] == "wfs" && s[1] == "6");
            Assert.Contains(listed, s => s[0] == "lj" && s[1] == "6");
            // Listed systems come sorted by condition, ascending.
            Assert.Equal(listed.Select(s => int.Parse(s[2])).OrderBy(t => t), listed.Select(s => int.Parse(s[2])));
            int n = int.Parse(pick(fs, "wfs", 4, 3)[4]);
            Assert.Equal(n, fw.cr.count);
            // Condition 4 means four picks per ticket, so eight numbers each.
            Assert.True(tickets(fw.cr).All(t => t.Length == 8));
            Assert.Equal("טורים " + n, fw.toolStripStatusLTorim.Text);

            // In the system window the stake choice applies to all tickets: n × 30.
            fs.checkCost.SetItemChecked(1, true);
            Assert.Equal(n * 30, fw.cr.cost);
            fs.checkPerok.SetItemChecked(1, true);
            // Splitting a four-pick ticket into threes makes C(4,3) = 4 combinations, so the cost
            // quadruples.
            Assert.Equal(n * 30 * 4, fw.cr.cost);
            Assert.Equal(fw.cr.cost + " שח", fs.lCost.Text);
            Assert.Equal("מחיר " + fw.cr.cost + " שח", fw.toolStripStatusLCost.Text);
            Assert.True(fw.cr.zchiya > 0);
            Assert.Equal(fw.cr.zchiya.ToString("f0") + " שח", fs.lZchiya.Text);

            fs = shita(fw);
            // A fresh system window; its button builds one ticket of every marked match, each at
            // pick 1, as the pairs below show.
            press(fs, "toolStripBHai");
            Assert.Equal(1, fw.cr.count);
            Assert.Equal(new[] { 0, 1, 2, 1, 3, 1, 4, 1, 5, 1, 7, 1 }, tickets(fw.cr)[0]);
        }

        [Fact]
        public void TheTicketViewStepsChangesTheStakeAndDropsAndRestoresATicket()
        {
            fWinner fw = open();
            mark(fw, 0, 2, 3, 5);
            // Four matches taken three at a time give four tickets at 10 each, 40 in all.
            condition(shita(fw), 3, 3);
            Assert.Equal(40, fw.cr.cost);
            fw.bTzoga_Click(null, EventArgs.Empty);
            Tzoga tz = get<Tzoga>(fw, "tz");
            // label3 shows the ticket number from 1.
            Assert.Equal("1", get<Label>(tz, "label3").Text);
            get<Button>(tz, "bNext").PerformClick();
            Assert.Equal("2", get<Label>(tz, "label3").Text);
            // Ticket 2 holds three picks, all "1".
            Assert.Equal(new[] { "1", "1", "1" }, get<TextBox>(tz, "TextTor").Lines.Where(l => l != "").ToArray());

            // In the ticket view the stake changes only the shown ticket, ticket 2: 10 + 30 + 10 +
            // 10 = 60.
            get<CheckedListBox>(tz, "checkCost").SetItemChecked(1, true);
            Assert.Equal(60, fw.cr.cost);
            Button drop = get<Button>(tz, "bEnabled");
            // Dropping ticket 2 removes its 30, leaving three tickets and 30; restoring it brings
            // back its raised stake, so 60 again.
            drop.PerformClick();
            Assert.False(((Tor)fw.cr.torim[1]).enabled);
            Assert.Equal(3, fw.cr.count);
            Assert.Equal(30, fw.cr.cost);
            Assert.Equal("החזר טור", drop.Text);
            drop.PerformClick();
            Assert.Equal(4, fw.cr.count);
            Assert.Equal(60, fw.cr.cost);

            // The same in a window that only opened the saved file (no system window).
            string file = Path.GetFullPath("t.wnr");
            // Resolved against the current folder, so open() in the next step does not change
            // which file is read.
            fw.saveWFile(file);
            fw = open();
            // Opened straight from the file, without building, so the ticket view works from the
            // loaded tickets alone.
            call(fw, "openFile", file);
            fw.bTzoga_Click(null, EventArgs.Empty);
            tz = get<Tzoga>(fw, "tz");
            drop = get<Button>(tz, "bEnabled");
            drop.PerformClick();
            Assert.Equal("החזר טור", drop.Text);
            Assert.False(get<TextBox>(tz, "TextTor").Enabled);
        }

        [Fact]
        public void AWnrFileKeepsMarksAndTicketsAndReadsTheResultsFromTheRound()
        {
            fWinner fw = open();
            mark(fw, 0, 2, 3, 4);
            condition(shita(fw), 3, 3);
            ((Tor)fw.cr.torim[3]).enabled = false;
            fw.fshita.checkCost.SetItemChecked(1, true);
            int[][] built = tickets(fw.cr);
            fw.saveWFile("progs\\w.wnr");

            // New drops the built tickets entirely, so every value checked after openFile comes
            // from the file.
            press(fw, "newToolStripButton");
            Assert.Null(fw.cr);
            call(fw, "openFile", "progs\\w.wnr");
            Assert.Equal(new[] { 0, 2, 3, 4 }, fw.order.Select(c => (int)c));
            Assert.Equal(built, tickets(fw.cr));
            Assert.Equal(new[] { true, true, true, false }, fw.cr.torim.Cast<Tor>().Select(t => t.enabled));
            Assert.Equal(90, fw.cr.cost);
            Assert.Equal("מחיר 90 שח", fw.toolStripStatusLCost.Text);
            // Results read from the round map "1" to 0, X to 1 and "2" to 2; a match with no
            // result gets -1 and an empty string.
            Assert.Equal(new[] { 0, 2, 1, 0, -1 }, Enumerable.Range(0, 5).Select(i => fw.dWinner1.winner[i].result));
            Assert.Equal(new[] { "1", "2", "X", "1", "" }, Enumerable.Range(0, 5).Select(i => fw.dWinner1.winner[i].resultSt));

            // A file that holds a type no saved program holds is refused before it is built.
            using (FileStream f = File.Create("progs\\x.wnr")) new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter().Serialize(f, new Hashtable());
            // openFile refuses the Hashtable with a SerializationException, which the reflection
            // call wraps.
            Assert.IsType<System.Runtime.Serialization.SerializationException>(Assert.Throws<TargetInvocationException>(() => call(fw, "openFile", "progs\\x.wnr")).InnerException);
        }

        [Fact]
        public void CheckingWinsAfterReadingBackPaysTheTicketWhosePicksAllCameUp()
        {
            fWinner fw = open();
            mark(fw, 0);
            // oddsX on an unmarked row picks X alone.
            click(fw, 2, "oddsX");
            mark(fw, 3, 4);
            condition(shita(fw), 3, 3);
            // Saving and reopening loads the round's results, which the check reads.
            fw.saveWFile("progs\\c.wnr");
            call(fw, "openFile", "progs\\c.wnr");
            press(fw, "toolStripBCheck");
            FCheck_r fc = get<FCheck_r>(fw, "fcr");
            // Tickets in Tolaat order are rows {0,2,3}, {0,2,4}, {0,3,4} and {2,3,4}; only the
            // first avoids row 4, which has no result.
            Assert.Equal(new[] { "3/3", "2/3", "2/3", "2/3" }, fc.listTorim.Items.Cast<ListViewItem>().Select(i => i.SubItems[2].Text));
            // The one winner pays 10 × 2.10 × 2.95 × 1.80 = 111.51.
            Assert.Equal("טורים 4   זוכים 1   עלות 40 שח   זכייה 111.51 שח", fc.lSum.Text);
        }

        /// <summary>
        /// The draft button prints printDocument1; Mono prints, and previews, only with an
        /// installed printer, so its page handler runs here as Print runs it, on a bitmap.
        /// </summary>
        [Fact]
        public void TheDraftPrintsOnePageWithALineForEachMarkedMatch()
        {
            fWinner fw = open();
            mark(fw, 0, 2);
            // A letter-sized page of 850 by 1100 is used for both the bounds and the margins.
            System.Drawing.Rectangle r = new System.Drawing.Rectangle(0, 0, 850, 1100);
            using (System.Drawing.Bitmap page = new System.Drawing.Bitmap(r.Width, r.Height))
            using (System.Drawing.Graphics g = System.Drawing.Graphics.FromImage(page))
            {
                g.Clear(System.Drawing.Color.White);
                // No page settings are passed, so the handler has only the graphics and the
                // rectangles to draw with.
                PrintPageEventArgs e = new PrintPageEventArgs(g, r, r, null);
                call(fw, "printDocument1_PrintPage", get<PrintDocument>(fw, "printDocument1"), e);
                Assert.False(e.HasMorePages);
                // Match i's teams end at x 720, on the line at y 170 + 23 i.
                Func<int, bool> inked = i => Enumerable.Range(480, 240).Any(x => Enumerable.Range(170 + 23 * i, 16).Any(y => page.GetPixel(x, y).GetBrightness() < 0.5));
                Assert.True(inked(0) && inked(1));
            }
        }

        [Fact]
        public void ReleasingTheBlocksLetsBlockedAndClosedRowsBeMarkedButNotForAHomeUser()
        {
            fWinner fw = open();
            ToolStripButton blocks = get<ToolStripButton>(fw, "toolStripOnLine");
            // Releasing the blocks flips the button's text.
            blocks.PerformClick();
            Assert.Equal("הפעל חסימות", blocks.Text);
            // The line not yet priced ("ט.נ") counts as a multiplier of 1, as in the tickets' wins.
            mark(fw, 0, 1, 11);
            Assert.Equal(3, fw.order.Length);
            // Row 1's "1" is 3.40 and unpriced row 11 counts 1: 2.10 × 3.40 × 1 = 7.14, shown as
            // 7.1.
            Assert.Equal("כופל " + (2.10 * 3.40).ToString("f1"), fw.toolStripStatusKofel.Text);
            blocks.PerformClick();
            Assert.Equal("שחרר חסימות", blocks.Text);
            // Bringing the blocks back clears every pick, so marking 0 and then 1 again keeps one
            // row.
            Assert.Equal("", fw.order);
            mark(fw, 0, 1);
            Assert.Equal(1, fw.order.Length);

            Form1.config0.homeUser = true;
            blocks.PerformClick();
            // Reset right after the click so a failing assertion below cannot leave home-user mode
            // on for later tests.
            Form1.config0.homeUser = false;
            Assert.Equal("שחרר חסימות", blocks.Text);
            // For a home user the click neither releases the blocks nor clears the picks.
            Assert.Equal(1, fw.order.Length);
        }

        /// <summary>
        /// Starts a thread that waits for a message box, keeps its text, runs before, then answers
        /// it with choice.
        /// </summary>
        static Thread answerBox(DialogResult choice, Action<string> text, Action before = null)
        {
            Thread t = new Thread(() =>
            {
                Form box = null;
                // Polls from a worker thread; the open-forms list can change during the copy, so
                // that exception is swallowed and the poll repeats.
                Program.WaitFor(() =>
                {
                    try { box = Application.OpenForms.Cast<Form>().ToArray().FirstOrDefault(f => f.GetType().Name == "MessageBoxForm"); }
                    catch (InvalidOperationException) { }
                    return box != null;
                }, 30);
                text(get<string>(box, "msgbox_text"));
                if (before != null) before();
                // The box belongs to the UI thread, so its result is set through BeginInvoke,
                // which closes the modal box and lets the blocked call return.
                box.BeginInvoke(new Action(() => box.DialogResult = choice));
            });
            // A background thread, so one left waiting does not keep the test process alive.
            t.IsBackground = true;
            t.Start();
            return t;
        }

        static void send(FLine999_561 s)
        {
            // Hooked before ShowDialog so the start click fires once the dialog is on screen;
            // ShowDialog blocks until the form closes.
            s.Shown += (a, b) => ((Button)s.Controls["bStart"]).PerformClick();
            s.ShowDialog();
        }

        [Fact]
        public void SendIsRefusedWithTheMainWindowsMessageAndBehindTheGateTheSlipsReachTheTerminal()
        {
            fWinner fw = open();
            mark(fw, 0, 2, 3, 4, 5, 7, 8, 9);
            click(fw, 5, "ב");
            click(fw, 7, "ב");
            click(fw, 8, "ב");
            click(fw, 9, "ב");
            fShita fs = shita(fw);
            // Called once per group, rows 0, 2, 3, 4 and then rows 5, 7, 8, 9; four matches taken
            // 2 to 4 at a time give 6 + 4 + 1 = 11 per group, and 11 × 11 = 121.
            condition(fs, 2, 4);
            condition(fs, 2, 4);
            Assert.Equal(121, fw.cr.count);

            // Waits until the window's manoy flag is set, so the send button takes its refusal
            // path.
            Assert.True(Program.WaitFor(() => fw.manoy, 5));
            string refusal = null;
            Thread box = answerBox(DialogResult.OK, t => refusal = t);
            // The refusal box is modal; the answering thread reads its text and closes it.
            fw.toolStripButton1_Click(null, EventArgs.Empty);
            box.Join();
            Assert.Equal("אין מנוי בתוקף לתוכנה. הפעולה נחסמה.", refusal);
            Assert.Empty(Application.OpenForms.OfType<FLine999_561>());

            using (Line t = new Line(fw.f, true))
            {
                // Built directly rather than through the refused button, and it starts with one
                // slip per enabled ticket.
                FLine999_561 s = new FLine999_561(t.egu, fw.cr, "line561");
                Assert.Equal(121, s.tofes1.Value);
                // Only three slips are sent, so the terminal should report exactly three.
                s.tofes1.Value = 3;
                send(s);
                Assert.True(Program.WaitFor(() => t.heard("session ended, 3 slips accepted"), 10));
                Assert.Equal(3, t.count("slip accepted: SPORT WINNERLINE_A, 1 bets"));
            }
        }

        [Fact]
        public void IgnoringAFailedSlipGoesOnWithoutSendingItAgain()
        {
            fWinner fw = open();
            mark(fw, 0, 2, 3, 4);
            condition(shita(fw), 3, 3);
            using (Line t = new Line(fw.f, true))
            {
                FLine999_561 s = new FLine999_561(t.egu, fw.cr, "line561");
                s.tofes1.Value = 3;
                string error = null;
                // The terminal is stopped, so slip 1 gets no answer; it answers once let go, and
                // that late answer is dropped when slip 2 starts.
                t.signal("STOP");
                Thread box = answerBox(DialogResult.Ignore, e => error = e, () =>
                {
                    t.signal("CONT");
                    Assert.True(Program.WaitFor(() => t.heard("frame 1: OK"), 10));
                    // The pause lets the late answer for slip 1 arrive before Ignore is given, so
                    // it is the dropped one.
                    Thread.Sleep(200);
                });
                send(s);
                box.Join();
                Assert.Contains("המסוף לא ענה על טופס 1", error);
                Assert.True(Program.WaitFor(() => t.heard("session ended"), 10));
                // Three slips accepted, not four: Ignore moved on to slip 2 and did not send slip
                // 1 again.
                Assert.True(t.heard("session ended, 3 slips accepted"));
            }
        }

        [Fact]
        public void TheBuiltSystemSavedToTheLibraryIsListedAndBuildsTheSameTickets()
        {
            fWinner fw = open();
            mark(fw, 0, 2, 3, 4, 5, 7);
            int size = int.Parse(pick(shita(fw), "lj", 4, 3)[4]);
            int[][] built = tickets(fw.cr);
            press(fw, "toolStripBLib");
            FLib lib = Application.OpenForms.OfType<FLib>().Last();
            // Index 5 saves the system under condition 5; the list entry below shows 6 matches,
            // condition 5, guarantee 4 and the built size.
            get<ComboBox>(lib, "comboTnay").SelectedIndex = 5;
            get<Button>(lib, "bOk").PerformClick();
            Assert.True(File.Exists("MyFile.bin"));

            fShita fs = shita(fw);
            Assert.Contains(systems(fs), s => s.SequenceEqual(new[] { "myLib0", "6", "5", "4", "" + size }));
            // Built from the library entry instead of the source system, it gives the same
            // tickets, and so does a save and reopen.
            pick(fs, "myLib", 5, 4);
            Assert.Equal(built, tickets(fw.cr));
            fw.saveWFile("progs\\l.wnr");
            call(fw, "openFile", "progs\\l.wnr");
            Assert.Equal(built, tickets(fw.cr));
        }

        [Fact]
        public void ComboRunMultipliesTheGroupsCountsTheEnabledTicketsAndARebuildGivesTheSameTickets()
        {
            fWinner fw = open();
            mark(fw, 0, 2, 3, 4);
            condition(shita(fw), 2, 3);
            // Of the six pairs only rows 3 and 4 may be played as a pair.
            Assert.Equal(10, fw.cr.torim.Count);
            Assert.Equal(5, fw.cr.count);
            Assert.Equal(50, fw.cr.cost);
            // Each pick of the group: its row, then its place in the group.
            Assert.Equal("0:1 2:2 ", fw.cr.torim[0].ToString());

            // Row 5 doubled with base 1, in group ג with row 7 (group ב stays empty).
            mark(fw, 5, 7);
            click(fw, 5, "oddsX");
            click(fw, 5, "דב");
            // Each group click moves a row to the next group, so two clicks each put rows 5 and 7
            // into group ג.
            foreach (int r in new[] { 5, 7, 5, 7 }) click(fw, r, "ב");
            int[][] first = null;
            // Builds twice in fresh system windows; both builds must give the same tickets.
            for (int run = 0; run < 2; run++)
            {
                fShita fs = shita(fw);
                condition(fs, 2, 3);
                condition(fs, 1, 1);
                Assert.Equal(20, fw.cr.torim.Count);
                Assert.Equal(20, fw.cr.count);
                Assert.Equal(200, fw.cr.cost);
                int[][] now = tickets(fw.cr);
                // Even positions hold rows, and no row may appear twice in a ticket.
                Assert.True(now.All(t => t.Where((x, i) => i % 2 == 0).Distinct().Count() == t.Length / 2));
                if (first != null) Assert.Equal(first, now);
                first = now;
            }
            // Row 5 alone takes its base; with row 7 it takes the pick beyond the base.
            Assert.Equal(new[] { 0, 1, 2, 1, 5, 1 }, first[0]);
            Assert.Equal(new[] { 0, 1, 2, 1, 5, 2, 7, 1 }, first[1]);
        }

        [Fact]
        public void ASplitTicketCostsEachCombinationAndPaysThoseWhosePicksAllCameUp()
        {
            fWinner fw = open();
            mark(fw, 0, 2, 3, 4);
            fShita fs = shita(fw);
            press(fs, "toolStripBHai");
            Tor tor = (Tor)fw.cr.torim[0];
            fs.checkPerok.SetItemChecked(1, true);
            Assert.Equal(3, tor.perok);
            Assert.Equal(40, tor.cost1);
            Assert.Equal(40, fw.cr.cost);

            // Rows 0, 2 and 3 come up, row 4 does not: one combination of three pays.
            int[] results = { 0, -1, 0, 0, 2 };
            for (int i = 0; i < results.Length; i++) fw.dWinner1.winner[i].result = results[i];
            FCheck_r fc = new FCheck_r(fw);
            Assert.Equal("3/4", fc.listTorim.Items[0].SubItems[2].Text);
            Assert.Equal((2.10 * 1.95 * 1.80 * 10).ToString("f2"), fc.listTorim.Items[0].SubItems[5].Text);
            fw.dWinner1.winner[4].result = 0;
            Assert.Equal(10 * (2.10 * 1.95 * 1.80 + 2.10 * 1.95 * 1.45 + 2.10 * 1.80 * 1.45 + 1.95 * 1.80 * 1.45), new FCheck_r(fw).zchiya, 6);

            // A split as large as the ticket is no split.
            fw.cr.setPerok(4);
            Assert.Equal(0, tor.perok);
            Assert.Equal(10, tor.cost1);
            Assert.Equal(10 * 2.10 * 1.95 * 1.80 * 1.45, new FCheck_r(fw).zchiya, 6);
        }

        [Fact]
        public void TolaatGivesEveryKSubsetInOrder()
        {
            sideClasses.Tolaat t = new sideClasses.Tolaat(2, 4);
            List<string> seen = new List<string>();
            // Subsets of 1..n with k members, each ascending, in lexicographic order; next gives
            // null after the last one.
            for (byte[] b = t.first(); b != null; b = t.next()) seen.Add(string.Join("", b));
            Assert.Equal(new[] { "12", "13", "14", "23", "24", "34" }, seen);
            // first starts the run over.
            Assert.Equal(new byte[] { 1, 2 }, t.first());
            // Five members cannot be drawn from four, so there is no first subset.
            Assert.Null(new sideClasses.Tolaat(5, 4).first());
            // build takes n before k and returns the same subsets as rows of a matrix.
            byte[,] built = sideClasses.Tolaat.build(4, 2);
            Assert.Equal(seen, Enumerable.Range(0, built.GetLength(0)).Select(i => "" + built[i, 0] + built[i, 1]));
        }

        [Fact]
        public void WinnerSystemsOfLaJolaAndWeefsKeepTheirGuarantee()
        {
            foreach (int n in new[] { 6, 8 })
            {
                for (int t = 2; t < 5; t++)
                {
                    // Every listed system of either source, for 6 and 8 matches and guarantees 2
                    // to 4.
                    foreach (string[] row in new sideClasses.LaJola().list4Winner(n, t).Cast<string[]>().Concat(sideClasses.Weefs.weefs[t].list4Winner(n, t).Cast<string[]>()))
                    {
                        int p = int.Parse(row[2]);
                        Assert.Equal(new[] { "" + n, "" + t }, new[] { row[1], row[3] });
                        // The two sources take their arguments in different orders, and their
                        // lines have different lengths: guarantee-long for lj, condition-long for
                        // the others.
                        ArrayList lines = row[0] == "lj" ? sideClasses.LaJola.getWShita(n, p, t) : sideClasses.Weefs.weefs[t].getShita(n, t, p);
                        Assert.Equal(row[4], "" + lines.Count);
                        Assert.True(lines.Cast<byte[]>().All(l => l.Length == (row[0] == "lj" ? t : p)));
                        sideClasses.Tolaat drawn = new sideClasses.Tolaat(p, n);
                        // For every possible draw of p numbers from 1..n, some line must share at
                        // least t numbers with it, which is the listed guarantee.
                        for (byte[] d = drawn.first(); d != null; d = drawn.next())
                        {
                            Assert.Contains(lines.Cast<byte[]>(), l => l.Count(x => d.Contains(x)) >= t);
                        }
                    }
                }
            }
        }
    }
}
