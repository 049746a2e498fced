/*
 * Drives the exact-score window FBig through its own controls. Each test opens it from the main
 * window and enters tickets by setting the goal combos of each match and the two text boxes, then
 * clicking Add. It then checks the static ticket list FBig.torim, the list window FBig.fTzoga and
 * the send gate. FBig.torim and FBig.t are static and outlive any window, so open resets them
 * before the window appears. Application.DoEvents lets what a click started reach the windows
 * before their text is read.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Xunit;
using zennoLin;
using zennoLin.big;

namespace WelveRen.Tests
{
    public class BigTests
    {
        /// <summary>Opens the exact-score window as the main window's menu does.</summary>
        static FBig open()
        {
            // Three matches here is why the fourth match's combos start disabled in the second
            // test.
            FBig.torim.Clear();
            FBig.t = 3;
            Form1 f1 = Program.Start();
            Program.OpenGame(f1, "תוצאה מדויקת");
            // Last, so the window just opened is taken even if a failed earlier test left one
            // open.
            FBig f = Application.OpenForms.OfType<FBig>().Last();
            Application.DoEvents();
            return f;
        }

        static T find<T>(Form f, string name) where T : Control
        {
            // Searches nested containers too. A name with no control throws
            // IndexOutOfRangeException at [0], and a control of another type throws
            // InvalidCastException.
            return (T)f.Controls.Find(name, true)[0];
        }

        /// <summary>
        /// goals gives home then away for each match, and each value is used as the SelectedIndex,
        /// which is the goal count itself, as the 9:9 entry shows. For example { 1, 0, 2, 2, 0, 3 }
        /// fills 1:0, 2:2, 0:3. The two numbers are typed as text, so the form's own parsing and
        /// checks run on the click.
        /// </summary>
        static void enter(FBig f, int[] goals, string machpil, string sikoy)
        {
            for (int i = 0; i < goals.Length / 2; i++)
            {
                find<ComboBox>(f, "cbHome" + (i + 1)).SelectedIndex = goals[2 * i];
                find<ComboBox>(f, "cbAway" + (i + 1)).SelectedIndex = goals[2 * i + 1];
            }
            find<TextBox>(f, "tMachpil").Text = machpil;
            find<TextBox>(f, "tSikoy").Text = sikoy;
            find<Button>(f, "bAdd").PerformClick();
        }

        static string[] tzogaRows()
        {
            Application.DoEvents();
            // Blank lines are dropped, so only ticket rows are compared.
            return find<TextBox>(FBig.fTzoga, "textBox1").Lines.Where(l => l.Length > 0).ToArray();
        }

        [Fact]
        public void TicketsFillTheListWithReturnsAndTheListWindowShowsThem()
        {
            FBig f = open();
            enter(f, new[] { 1, 0, 2, 2, 0, 3 }, "8.5", "12.5");
            enter(f, new[] { 2, 1, 1, 1, 3, 0 }, "40", "2.5");
            enter(f, new[] { 0, 0, 1, 2, 9, 9 }, "120.75", "0.8");

            Assert.Equal(3, FBig.torim.Count);
            FBig.bTor a = (FBig.bTor)FBig.torim[0];
            Assert.Equal(new[] { new[] { 1, 0 }, new[] { 2, 2 }, new[] { 0, 3 } }, a.result);
            // sikoy is typed in percent and kept as a fraction, 12.5 becoming 0.125, and hechzer
            // is machpil times it: 8.5 × 0.125 = 1.0625.
            Assert.Equal(8.5f, a.machpil);
            Assert.Equal(0.125f, a.sikoy);
            Assert.Equal(1.0625f, a.hechzer);
            Assert.Equal(new[] { 9, 9 }, ((FBig.bTor)FBig.torim[2]).result[2]);

            find<Button>(f, "bTzoga").PerformClick();
            FTzoga z = FBig.fTzoga;
            Assert.NotNull(z);
            // Each row shows machpil, hechzer to two places and sikoy back in percent. The third
            // ticket gives 120.75 × 0.008 = 0.966, shown as 0.97.
            Assert.Equal(new[] {
                "  1.   1:0    2:2    0:3      8.5  1.06  12.50  ",
                "  2.   2:1    1:1    3:0      40  1.00  2.50  ",
                "  3.   0:0    1:2    9:9      120.75  0.97  0.80  " }, tzogaRows());

            // One list window at a time, shown afresh with the tickets added since.
            enter(f, new[] { 3, 3, 0, 0, 1, 1 }, "10", "5");
            find<Button>(f, "bTzoga").PerformClick();
            // The window is made anew, yet only one stays open; the fourth row is 10 × 0.05 =
            // 0.50.
            Assert.NotSame(z, FBig.fTzoga);
            Assert.Single(Application.OpenForms.OfType<FTzoga>());
            Assert.Equal("  4.   3:3    0:0    1:1      10  0.50  5.00  ", tzogaRows()[3]);
            FBig.fTzoga.Close();
            Assert.Null(FBig.fTzoga);
            f.Close();
        }

        [Fact]
        public void FourMatchesStartANewListAndABadEntryAddsNothing()
        {
            FBig f = open();
            enter(f, new[] { 1, 0, 2, 2, 0, 3 }, "8.5", "12.5");
            Assert.False(find<ComboBox>(f, "cbHome4").Enabled);

            find<RadioButton>(f, "radio4").Checked = true;
            Assert.Equal(4, FBig.t);
            // Changing the match count drops the three-match ticket entered before.
            Assert.Empty(FBig.torim);
            Assert.True(find<ComboBox>(f, "cbHome4").Enabled);

            enter(f, new[] { 1, 1, 2, 0, 0, 0, 4, 5 }, "300", "0.5");
            // None of these adds a ticket: a multiplier that is not a number, an empty sikoy,
            // sikoy 0 or 101 (while 0.5 above is taken), and a multiplier of 0.
            foreach (string[] bad in new[] { new[] { "x", "10" }, new[] { "3", "" }, new[] { "3", "0" }, new[] { "3", "101" }, new[] { "0", "10" } })
            {
                enter(f, new[] { 1, 1, 2, 0, 0, 0, 4, 5 }, bad[0], bad[1]);
            }
            Assert.Single(FBig.torim);
            FBig.bTor a = (FBig.bTor)FBig.torim[0];
            Assert.Equal(4, a.result.Length);
            // 300 × 0.005 = 1.5, compared to five places since the float product need not be
            // exact.
            Assert.Equal(1.5f, a.hechzer, 5);

            find<Button>(f, "bTzoga").PerformClick();
            Assert.Equal(new[] { "  1.   1:1    2:0    0:0    4:5      300  1.50  0.50  " }, tzogaRows());
            FBig.fTzoga.Close();
            f.Close();
        }

        [Fact]
        public void SendIsRefusedWithTheMainWindowsMessageAndTheSendWindowOpensPastTheGate()
        {
            List<Exception> errors = new List<Exception>();
            // Unhandled exceptions in window message handling arrive as
            // Application.ThreadException, not in the test, so they are collected and asserted
            // empty at the end.
            ThreadExceptionEventHandler h = (s, e) => errors.Add(e.Exception);
            Application.ThreadException += h;
            try
            {
                FBig f = open();
                enter(f, new[] { 1, 0, 2, 2, 0, 3 }, "8.5", "12.5");
                Assert.Equal(new[] { "מנוי" }, ChanceTests.closingBoxes(() => find<Button>(f, "bSend").PerformClick(), f));
                Assert.Empty(Application.OpenForms.OfType<FSendM>());
                // Past the gate, as the button opens it.
                new FSendM(FBig.torim).Show();
                FSendM s = Application.OpenForms.OfType<FSendM>().Single();
                // About a second (20 × 50 ms) of pumped messages lets the shown window handle what
                // is pending, so an exception there reaches the handler above.
                for (int i = 0; i < 20; i++)
                {
                    Application.DoEvents();
                    Thread.Sleep(50);
                }
                s.Close();
                Application.DoEvents();
                // A form shown with Show is disposed by Close.
                Assert.True(s.IsDisposed);
                Assert.Empty(Application.OpenForms.OfType<FSendM>());
                f.Close();
            }
            finally
            {
                Application.ThreadException -= h;
            }
            Assert.Empty(errors);
        }
    }
}
