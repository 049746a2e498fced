/*
 * Drives the lotto window through its private handlers using reflection, and checks what each job
 * yields. That covers marking and the status labels, the systems listed and the lines Tofes builds
 * from them, the checkers' win counts and the cost. It also covers the printouts, the printer
 * offsets, saving, importing and exporting selections, the private system library, and sending
 * Millionaire slips to a terminal. Each test opens its game from the main window after clearing
 * the static FLoto fields, which outlive any window. Many expectations are counted by hand from
 * combinations, such as the 28 lines of 6 within 8 numbers, and the comments trace those counts.
 */
using System;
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
using sideClasses;
using zennoLin;
using zennoLin.eventHandlers;
using zennoLin.lotto;

namespace WelveRen.Tests
{
    /// <summary>
    /// The lotto window as the main window's Games menu opens it, and the rules its jobs rest on.
    /// </summary>
    public class LottoTests
    {
        /// <summary>
        /// Instance members only, public or not. Static fields such as FLoto.hazakim are used
        /// directly.
        /// </summary>
        const BindingFlags any = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance;

        static object call(object o, string name, params object[] args)
        {
            // Reflection finds a base class's private members only when asked on that class
            // itself, so each helper walks up the base types.
            for (Type t = o.GetType(); t != null; t = t.BaseType)
            {
                // A method is picked by name and argument count alone, taking the first one found,
                // so overloads of the same arity are not told apart.
                MethodInfo m = t.GetMethods(any).FirstOrDefault(x => x.Name == name && x.GetParameters().Length == args.Length);
                if (m != null) return m.Invoke(o, args);
            }
            throw new MissingMethodException(name);
        }

        static T get<T>(object o, string name)
        {
            for (Type t = o.GetType(); t != null; t = t.BaseType)
            {
                FieldInfo f = t.GetField(name, any);
                if (f != null) return (T)f.GetValue(o);
            }
            throw new MissingFieldException(name);
        }

        static void set(object o, string name, object value)
        {
            for (Type t = o.GetType(); t != null; t = t.BaseType)
            {
                FieldInfo f = t.GetField(name, any);
                if (f != null)
                {
                    f.SetValue(o, value);
                    return;
                }
            }
            throw new MissingFieldException(name);
        }

        /// <summary>Opens a game from the main window's Games menu, in a fresh working folder.</summary>
        static FLoto open(string game)
        {
            Form1 f1 = Program.Start();
            // These statics keep their values from one window to the next: hazakim holds imported
            // strong numbers, and myLib is read again from its file once it is null. Clearing them
            // keeps one test's imports out of the next.
            FLoto.myLib = null;
            FLoto.torim = null;
            FLoto.hazakim = null;
            Program.OpenGame(f1, game);
            // Matching this main window skips any lotto windows left open by other tests.
            return Application.OpenForms.OfType<FLoto>().Last(f => f.f1 == f1);
        }

        static void click(FLoto fl, int num, int x = 14, int y = 20)
        {
            // The point inside the button decides what a click does. The default (14,20) marks a
            // number, while the tests use (30,30) for the fixed corner and (28,5) for house A.
            call(fl, "LButt_MouseUp", fl.lb[num], new MouseEventArgs(MouseButtons.Left, 1, x, y, 0));
        }

        static void mark(FLoto fl, int from, int to)
        {
            for (int i = from; i <= to; i++) click(fl, i);
        }

        static void strong(FLoto fl, params int[] nums)
        {
            // Strong numbers are separate labels in fl.hazak, each clicked at (5,5).
            foreach (int n in nums) call(fl, "LHazak_MouseUp", fl.hazak[n], new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0));
        }

        static void slipSize(FLoto fl, int size)
        {
            ((ButtonTf)fl.Controls.OfType<ButtonTf>().First(b => b.tofes == size)).PerformClick();
        }

        static ListBox list(FLoto fl, string name)
        {
            return get<ListBox>(fl, name);
        }

        static List<byte[]> lines(FLoto fl)
        {
            List<byte[]> all = new List<byte[]>();
            Tofes t = new Tofes(fl);
            // nextTofes gives each slip as an array of lines, and null after the last one. So this
            // flattens every slip, in order, into one list.
            for (byte[][] slip = t.nextTofes(); slip != null; slip = t.nextTofes()) all.AddRange(slip);
            return all;
        }

        static string text(byte[] line)
        {
            return string.Join(",", line);
        }

        [Fact]
        public void MarkingFixedNumbersHousesAndStrongNumbersFillsTheStatusBar()
        {
            FLoto fl = open("לוטו 37");
            mark(fl, 1, 9);
            click(fl, 9, 30, 30);       // the fixed corner
            click(fl, 7, 28, 5);        // house A
            click(fl, 8, 28, 5);
            // Nine marked, one fixed and two in house A leave 6 free numbers, and the combinations
            // label reads 84.
            Assert.Equal("9", fl.lMark0.Text);
            Assert.Equal("1", fl.lKvoeim0.Text);
            Assert.Equal("84", get<Label>(fl, "lComb0").Text);
            Assert.True(fl.lb[7].a && fl.lb[8].a && fl.lb[9].k);

            ListBox l1 = list(fl, "listBox1");
            // The first system listed is over the 6 free numbers.
            Assert.StartsWith("6  מספרים  תנאי 6  מובטח 6,  ב1 ", (string)l1.Items[0]);
            l1.SelectedIndex = 0;
            fl.numericUpDownA1.Value = 1;
            // Lines of 6 free, the fixed number and one of house A: 2 lines of 8, 28 sub-lines each.
            Assert.Equal("2", get<Label>(fl, "lTorim").Text);
            // The cost is the 56 sub-lines at 3.0 each, which is 168. The ratio label is the 84
            // combinations over those 56 sub-lines, 1:1.50.
            Assert.Equal((28 * 2 * 3.0).ToString("f2") + " שח", fl.lCost0.Text);
            Assert.Equal("1:" + (84 / 56.0).ToString("f2"), get<Label>(fl, "lYachas0").Text);

            strong(fl, 1, 3);
            // Clicking strong numbers 1 and 3 gives back 1 and 3, and the third slot reads 1
            // again.
            Assert.Equal(new[] { 1, 3, 1 }, new[] { fl.getHazak(0), fl.getHazak(1), fl.getHazak(2) });

            // Another slip size lists systems over the 6 free numbers, as the marking does.
            slipSize(fl, 5);
            Assert.NotEmpty(list(fl, "listWeefs").Items);
            Assert.All(list(fl, "listWeefs").Items.Cast<string>().Concat(list(fl, "listBox2").Items.Cast<string>()), st => Assert.StartsWith("6 ", st));

            // Index 5 of comboBox1 leaves six numbers marked, each button with a sidori above
            // zero.
            get<ComboBox>(fl, "comboBox1").SelectedIndex = 5;
            Assert.Equal("6", fl.lMark0.Text);
            Assert.Equal(6, fl.lb.Count(b => b != null && b.sidori > 0));
            fl.Close();
        }

        [Fact]
        public void TofesJoinsEachSystemLineWithTheFixedNumbersAndEachHousePick()
        {
            FLoto fl = open("לוטו 37");
            mark(fl, 1, 9);
            click(fl, 9, 30, 30);
            click(fl, 7, 28, 5);
            click(fl, 8, 28, 5);
            list(fl, "listBox1").SelectedIndex = 0;
            fl.numericUpDownA1.Value = 1;
            // Each line is the 6 free numbers, one house A number (7 or 8) and the fixed 9, in
            // ascending order.
            Assert.Equal(new[] { "1,2,3,4,5,6,7,9", "1,2,3,4,5,6,8,9" }, lines(fl).Select(text));

            // A covering over 10 free numbers: each of its lines, as numbers, once.
            fl.Close();
            fl = open("לוטו 37");
            mark(fl, 11, 20);
            ListBox l1 = list(fl, "listBox1");
            // The system is found by its text, not by its place in the list.
            int i = Enumerable.Range(0, l1.Items.Count).First(x => ((string)l1.Items[x]).Contains("תנאי 4"));
            l1.SelectedIndex = i;
            byte[,] sys = LaJola.build(10, 6, 4, 4);
            List<byte[]> got = lines(fl);
            Assert.Equal(sys.GetLength(0), got.Count);
            for (int r = 0; r < got.Count; r++)
            {
                Assert.Equal(Enumerable.Range(0, 6).Select(j => (byte)(sys[r, j] + 10)), got[r]);
            }
            Tofes t = new Tofes(fl);
            Assert.Equal(14, t.getOnTofes());
            // A slip holds 14 lines, so the slip count rounds up as (n + 13) / 14; for example, 15
            // lines make 2 slips.
            Assert.Equal((got.Count + 13) / 14, t.getTofesNum());
            fl.check1.Checked = true;
            // With check1 set, a slip holds 4 lines.
            Assert.Equal(4, new Tofes(fl).getOnTofes());
            fl.Close();
        }

        /// <summary>Every p of the n numbers meet some line in at least t.</summary>
        static bool holds(byte[,] s, int n, int p, int t)
        {
            // a starts at 1..p and steps through every p-subset of 1..n in lexicographic order.
            // Each subset must share at least t numbers with some row, which for C(11,5) means 462
            // subsets, each checked against every row.
            int[] a = Enumerable.Range(1, p).ToArray();
            while (true)
            {
                bool met = false;
                for (int r = 0; r < s.GetLength(0) && !met; r++)
                {
                    int h = 0;
                    for (int j = 0; j < s.GetLength(1); j++) if (a.Contains(s[r, j])) h++;
                    met = h >= t;
                }
                if (!met) return false;
                // To get the next subset, the rightmost slot below its maximum, n - p + x + 1,
                // goes up by one, and the slots after it follow consecutively. With n = 5 and p =
                // 3, {1,4,5} becomes {2,3,4}. At {3,4,5} no slot can move, so every subset was
                // met.
                int x = p - 1;
                while (x >= 0 && a[x] == n - p + x + 1) x--;
                if (x < 0) return true;
                a[x]++;
                for (int y = x + 1; y < p; y++) a[y] = a[y - 1] + 1;
            }
        }

        [Fact]
        public void ReductionSystemsListedKeepTheirGuaranteeAndLineCount()
        {
            LaJola lj = new LaJola();
            // For slips of 4, 6 and 7 over 11 numbers, the three listings called with 5 are
            // joined, and each entry is rebuilt from its own text.
            foreach (int k in new[] { 4, 6, 7 })
            {
                List<string> all = new List<string>();
                all.AddRange(lj.listRange(11, k, 5, 1));
                all.AddRange(lj.listRange(11, k, 5, -1));
                all.AddRange(Weefs.weefs[k].listRange(11, k, 5));
                Assert.True(all.Count >= 13);
                foreach (string st in all)
                {
                    // getXyz reads t and p out of the entry's text; its third value, index 2, is
                    // the line count that the cost test compares.
                    int[] xyz = LaJola.getXyz(st);
                    int t = xyz[0], p = xyz[1];
                    byte[,] s = LaJola.build(11, k, p, t);
                    // The line count after the second "ב", as FLoto.getTorNum reads it.
                    int b = st.IndexOf("ב", st.IndexOf("ב") + 1) + 1;
                    Assert.Equal(s.GetLength(0).ToString(), new string(st.Skip(b).TakeWhile(char.IsDigit).ToArray()));
                    // The text from תנאי onward must be at least 15 characters long.
                    Assert.True(st.Length - st.IndexOf("תנאי") >= 15, st);
                    Assert.True(holds(s, 11, p, t), st);
                    Assert.True(s.Cast<byte>().All(v => v >= 1 && v <= 11));
                }
            }
            // Known optimal cases: the Fano plane and the Steiner triple system on 9 points.
            Assert.Equal(7, LaJola.build(7, 3, 2, 2).GetLength(0));
            Assert.Equal(12, LaJola.build(9, 3, 2, 2).GetLength(0));
            // No system is built for 40 numbers with slips of 7 at 6 of 6, and listRange lists
            // nothing for 6 numbers.
            Assert.Null(LaJola.build(40, 7, 6, 6));
            Assert.Equal(new string[0], lj.listRange(6, 6, 5, 1));
            // over.meal gives C(6,2) = 15, and 0 when asked to choose more than there are.
            Assert.Equal(0, over.meal(4, 5));
            Assert.Equal(15, over.meal(6, 2));
        }

        [Fact]
        public void PickingASystemFromEachListSetsItsLinesAndCost()
        {
            FLoto fl = open("לוטו 37");
            mark(fl, 1, 10);
            foreach (string name in new[] { "listBox1", "listWeefs", "listBox2" })
            {
                ListBox l = list(fl, name);
                Assert.True(l.Items.Count > 1, name);
                // Index 1 of each list is picked in turn. The label, the line count, the cost at
                // 3.0 a line and the Tofes output must all follow that system's text.
                l.SelectedIndex = 1;
                string st = (string)l.Items[1];
                Assert.Equal(st, fl.lShita0.Text);
                int count = LaJola.getXyz(st)[2];
                Assert.Equal(count.ToString(), get<Label>(fl, "lTorim").Text);
                Assert.Equal((count * 3.0).ToString("f2") + " שח", fl.lCost0.Text);
                Assert.Equal(count, lines(fl).Count);
            }
            LShita chosen = fl.shita;
            Assert.Equal("RLaJola", chosen.source);
            // fl.shita holds the last pick, from listBox2, and picking there cleared listBox1's
            // selection.
            Assert.Equal(-1, list(fl, "listBox1").SelectedIndex);
            fl.Close();
        }

        [Fact]
        public void DisplayShowsTheSlipsLineByLine()
        {
            FLoto fl = open("לוטו 37");
            mark(fl, 1, 7);
            list(fl, "listBox1").SelectedIndex = 0;
            call(fl, "lDisplay_Click", fl, EventArgs.Empty);
            FDisplay d = Application.OpenForms.OfType<FDisplay>().Last();
            numButt[] nb = get<numButt[]>(d, "nb");
            Assert.Equal(new[] { 1, 2, 3, 4, 5, 6 }, nb.Where(b => b.sidori > 0).Select(b => b.num));
            call(d, "button2_Click", d, EventArgs.Empty);
            Assert.Equal(new[] { 1, 2, 3, 4, 5, 7 }, nb.Where(b => b.sidori > 0).Select(b => b.num));
            Assert.Equal("טור מספר 2", get<Label>(d, "label1").Text);
            d.Close();
            fl.Close();
        }

        /// <summary>Marks the drawn numbers in the check window and runs its checker.</summary>
        static string check(FCheck c, int[] drawn, int extra)
        {
            // Each drawn number is marked by clicking its button. The extra number sits one index
            // below its value in the combo, so number 5 is index 4.
            foreach (int n in drawn) call(c, "numButt_MouseUp", c.nb[n], new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0));
            if (extra > 0) get<ComboBox>(c, "comboNosaf").SelectedIndex = extra - 1;
            call(c, "button2_Click", c, EventArgs.Empty);
            c.Close();
            // The result text is read after Close, from the window's textBox1.
            return c.textBox1.Text;
        }

        /// <summary>One full-system line of size numbers 1..size, and the check window on it.</summary>
        static FLoto line(string game, int size)
        {
            FLoto fl = open(game);
            slipSize(fl, size);
            mark(fl, 1, size);
            list(fl, "listBox1").SelectedIndex = 0;
            return fl;
        }

        static FCheck checkWindow(FLoto fl)
        {
            ChanceTests.closingBoxes(() => call(fl, "bCheck_Click", fl, EventArgs.Empty));
            // Returns the newest check window tied to this lotto window.
            return Application.OpenForms.OfType<FCheck>().Last(c => c.fl == fl);
        }

        [Fact]
        public void EachCheckerCountsTheWinsOfAHandMadeDraw()
        {
            // 777: a line of 7 with 5 drawn pays 50.
            FLoto fl = line("777", 7);
            string r = check(checkWindow(fl), new[] { 1, 2, 3, 4, 5, 20 }, 0);
            Assert.Contains("ניחוש 5 = 50 שח", r);
            Assert.Contains("סך הכל זכיות 50 שח", r);
            fl.Close();

            // Keno: a line of 8 with 4 drawn is 28 points, at a stake of 5.
            fl = line("קינו", 8);
            r = check(checkWindow(fl), new[] { 1, 2, 3, 4, 30 }, 0);
            Assert.Contains("סך הכל נקודות 28", r);
            // 28 points times the stake of 5 gives 140.
            Assert.Contains("סך הכל זכיות   140 שח", r);
            fl.Close();

            // 50 million: the 21 lines of 5 in a line of 7, 4 drawn and the extra number 5 in the line.
            fl = line("לוטו 50 מיליון", 7);
            // Of the C(7,5) = 21 lines, those holding 1 to 4 add one of 5, 6 or 7: one with the
            // extra 5, two without. Those holding three of 1 to 4 number 4 × 3 = 12: eight with 5
            // (two of the three pairs) and four without.
            r = check(checkWindow(fl), new[] { 1, 2, 3, 4 }, 5);
            Assert.Contains("ניחשת 4 + נוסף * 1", r);
            Assert.Contains("ניחשת 4        * 2", r);
            Assert.Contains("ניחשת 3 + נוסף * 8", r);
            Assert.Contains("ניחשת 3        * 4", r);
            fl.Close();

            // Lotto 37: the 28 lines of 6 in a line of 8, 5 drawn and the strong number 2 chosen.
            fl = line("לוטו 37", 8);
            strong(fl, 2);
            // All five drawn plus one of 6, 7 or 8 gives 3 lines. Four drawn gives C(5,4) × C(3,2)
            // = 15, and three drawn gives C(5,3) × 1 = 10. No line holds six drawn numbers.
            r = check(checkWindow(fl), new[] { 1, 2, 3, 4, 5 }, 2);
            Assert.Contains("5 וחזק * 3", r);
            Assert.Contains("4 וחזק * 15", r);
            Assert.Contains("3 וחזק * 10", r);
            Assert.Contains("6      * 0", r);
            fl.Close();

            // Millionaire: the 8 lines of 7 in a line of 8, 5 drawn.
            fl = line("מיליונר", 8);
            // Leaving out 6, 7 or 8 keeps all five drawn, giving 3 lines. Leaving out one of 1 to
            // 5 keeps four, giving 5 lines.
            r = check(checkWindow(fl), new[] { 1, 2, 3, 4, 5 }, 0);
            Assert.Contains("ניחשת 5 * 3 פעמים", r);
            Assert.Contains("ניחשת 4 * 5 פעמים", r);
            fl.Close();

            // The tie game is checked as the Millionaire is.
            fl = line("טוטו תיקו", 8);
            r = check(checkWindow(fl), new[] { 1, 2, 3, 4, 5 }, 0);
            Assert.Contains("ניחשת 5 * 3 פעמים", r);
            fl.Close();
        }

        [Fact]
        public void Lotto37CountsEachLineOnceInItsTierWithOrWithoutTheStrongNumber()
        {
            // The six lines of 5 over 1..6 with the strong number 2, each joined with the 32 other
            // numbers. 1..5 all drawn: one line of 6 and 31 of 5; the other five lines have four
            // each: two lines of 5 and 30 of 4. All with the strong number.
            FLoto fl = open("לוטו 37");
            slipSize(fl, 5);
            mark(fl, 1, 6);
            list(fl, "listBox1").SelectedIndex = 0;
            strong(fl, 2);
            string r = check(checkWindow(fl), new[] { 1, 2, 3, 4, 5, 20 }, 2);
            // Tier 5 sums 31 from the full line and 2 × 5 from the others, 41. Tier 4 is 30 × 5 =
            // 150. Every count falls under the strong number, and none without it.
            foreach (string tier in new[] { "6 וחזק * 1", "6      * 0", "5 וחזק * 41", "5      * 0", "4 וחזק * 150", "4      * 0" })
                Assert.Contains(tier, r);
            // 1 and 2 drawn in four of the lines, the strong number missed: four lines of 3 each.
            r = check(checkWindow(fl), new[] { 1, 2, 30, 31, 32, 33 }, 3);
            // Each of the four lines holding 1 and 2 meets one of 30 to 33 in four of its joins,
            // so 4 × 4 = 16. The extra 3 is not the chosen 2, so these count without the strong
            // number.
            Assert.Contains("3      * 16", r);
            fl.Close();
        }

        [Fact]
        public void TheCostFollowsTheSlipSizeDoubleStrongNumbersAndDraws()
        {
            FLoto fl = open("לוטו 50 מיליון");
            slipSize(fl, 4);
            mark(fl, 1, 4);
            // Four numbers and each of the 45 others: 45 lines at 5.5.
            Assert.Equal((45 * 5.5).ToString("f2"), fl.getCost());
            fl.Close();

            fl = line("לוטו 37", 6);
            Assert.Equal(3.0.ToString("f2"), fl.getCost());
            fl.checkDouble.Checked = true;
            // The double box doubles the 3.00 of one line of 6.
            Assert.Equal(6.0.ToString("f2"), fl.getCost());
            fl.Close();

            fl = line("לוטו 37", 7);
            strong(fl, 1, 2, 3);
            // Three strong numbers cost 0.00. Four cost the 7 lines of 6 times 4 at 3.0, which is
            // 84.00.
            Assert.Equal(0.0.ToString("f2"), fl.getCost());
            strong(fl, 4);
            Assert.Equal((7 * 4 * 3.0).ToString("f2"), fl.getCost());
            fl.Close();

            fl = line("קינו", 8);
            Assert.Equal(40.0.ToString("f2"), fl.getCost());
            // The second entry of checkRavHagralot raises 40.00 tenfold.
            fl.checkRavHagralot.SelectedIndex = 1;
            Assert.Equal(400.0.ToString("f2"), fl.getCost());
            fl.Close();
        }

        /// <summary>
        /// Runs the printout's page handler as PrintDocument.Print does, on a bitmap, and counts
        /// the pages drawn on (Mono prints, and previews, only with an installed printer).
        /// </summary>
        static int render(LPrint p)
        {
            PrintDocument doc = get<PrintDocument>(p, "printDocument1");
            System.Drawing.Rectangle r = new System.Drawing.Rectangle(0, 0, 850, 1100);
            int count = 0;
            using (System.Drawing.Bitmap page = new System.Drawing.Bitmap(r.Width, r.Height))
            using (System.Drawing.Graphics g = System.Drawing.Graphics.FromImage(page))
            {
                PrintPageEventArgs e;
                do
                {
                    g.Clear(System.Drawing.Color.White);
                    // The handler gets no PageSettings, only the graphics and bounds of the 850 by
                    // 1100 bitmap.
                    e = new PrintPageEventArgs(g, r, r, null);
                    call(p, "printDocument1_PrintPage", doc, e);
                    System.Drawing.Imaging.BitmapData d = page.LockBits(r, System.Drawing.Imaging.ImageLockMode.ReadOnly, System.Drawing.Imaging.PixelFormat.Format32bppArgb);
                    int[] px = new int[r.Width * r.Height];
                    System.Runtime.InteropServices.Marshal.Copy(d.Scan0, px, 0, px.Length);
                    page.UnlockBits(d);
                    // -1 is opaque white in 32bpp ARGB, so a page counts only if the handler drew
                    // on it. The loop draws another page as long as the handler sets HasMorePages.
                    if (px.Any(x => x != -1)) count++;
                } while (e.HasMorePages);
            }
            return count;
        }

        [Fact]
        public void PrintIsRefusedThenRendersTheSlipsBehindTheGate()
        {
            FLoto fl = line("לוטו 37", 6);
            mark(fl, 7, 12);
            list(fl, "listBox1").SelectedIndex = 2;
            List<logOnArgs> refused = new List<logOnArgs>();
            // The main window's handler is swapped for one that records each event, so the refusal
            // can be read back.
            fl.lg -= fl.f1.trnsJob_lg;
            fl.lg += (s, e) => refused.Add(e);
            // button2 is pressed only once the private manoy flag is set. It must then raise
            // exactly one event, carrying manoy true.
            Assert.True(Program.WaitFor(() => get<bool>(fl, "manoy"), 5));
            call(fl, "button2_Click", fl, EventArgs.Empty);
            Assert.True(refused.Single().manoy);

            PrintDialog pd = new PrintDialog();
            LPrint p = new LPrint34(fl, ref pd);
            set(p, "tofes", new Tofes(fl));
            int slips = new Tofes(fl).getTofesNum();
            // With more than one slip, the page count checks both the per-slip pages and the
            // summary page.
            Assert.True(slips > 1);
            // A page per slip, then the summary page.
            Assert.Equal(slips + 1, render(p));
            fl.Close();

            // The other printouts, on the full system of two more numbers than the slip size.
            foreach (Tuple<string, int> g in new[] { Tuple.Create("777", 7), Tuple.Create("קינו", 8), Tuple.Create("לוטו 50 מיליון", 5) })
            {
                fl = line(g.Item1, g.Item2);
                mark(fl, g.Item2 + 1, g.Item2 + 2);
                list(fl, "listBox1").SelectedIndex = 0;
                // 777 and Keno have printouts of their own, while 50 million uses the base LPrint.
                p = g.Item1 == "777" ? new LPrint777(fl, ref pd) : g.Item1 == "קינו" ? new LPrintKeno(fl, ref pd) : new LPrint(fl, ref pd);
                set(p, "tofes", new Tofes(fl));
                Assert.Equal(new Tofes(fl).getTofesNum() + 1, render(p));
                fl.Close();
            }
        }

        [Fact]
        public void PrintKeepsToThePagesChosenInThePrintDialog()
        {
            foreach (Tuple<string, int> g in new[] { Tuple.Create("לוטו 37", 6), Tuple.Create("777", 7), Tuple.Create("קינו", 8), Tuple.Create("לוטו 50 מיליון", 5) })
            {
                FLoto fl = line(g.Item1, g.Item2);
                mark(fl, g.Item2 + 1, g.Item2 + 2);
                list(fl, "listBox1").SelectedIndex = 0;
                PrintDialog pd = new PrintDialog();
                LPrint p = g.Item1 == "777" ? new LPrint777(fl, ref pd) : g.Item1 == "קינו" ? new LPrintKeno(fl, ref pd) : g.Item1 == "לוטו 37" ? new LPrint34(fl, ref pd) : new LPrint(fl, ref pd);
                PrintDocument doc = get<PrintDocument>(p, "printDocument1");
                doc.PrintController = new PreviewPrintController();
                // Page 2 alone, as the dialog leaves the settings.
                doc.PrinterSettings.PrintRange = PrintRange.SomePages;
                doc.PrinterSettings.FromPage = doc.PrinterSettings.ToPage = 2;
                set(p, "tofes", new Tofes(fl));
                // Only the second page is drawn on, so render counts 1.
                Assert.Equal(1, render(p));

                // Printed so (the dialog answered; without a printer the job fails), then all
                // pages: the dialog keeps FromPage and ToPage.
                System.Windows.Forms.Timer ok = new System.Windows.Forms.Timer { Interval = 300 };
                // While print waits on its modal dialog, the timer sets OK on any modal form and
                // closes it, every 300 ms.
                ok.Tick += (s, e) => Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToList().ForEach(f => { f.DialogResult = DialogResult.OK; f.Close(); });
                ok.Start();
                call(p, "print");
                ok.Dispose();
                doc.PrinterSettings.PrintRange = PrintRange.AllPages;
                set(p, "tofes", new Tofes(fl));
                // After print, switching to AllPages must draw every slip and the summary page
                // again.
                Assert.Equal(new Tofes(fl).getTofesNum() + 1, render(p));
                fl.Close();
            }
        }

        [Fact]
        public void PrinterAlignmentSavesTheOffsets()
        {
            FLoto fl = open("לוטו 37");
            call(fl, "itemPrinter_Click", fl, EventArgs.Empty);
            FPrintParam f = Application.OpenForms.OfType<FPrintParam>().Last();
            // The vertical offset starts at 100, and the kivotz field is shown when a lotto window
            // is given.
            Assert.Equal(100, f.numericVertical.Value);
            Assert.True(f.numericKivotz.Visible);
            f.numericHorizontal.Value = -7;
            f.numericVertical.Value = 120;
            f.numericKivotz.Value = 3;
            call(f, "bSave_Click", f, EventArgs.Empty);
            LPrint34 p = new LPrint34();
            // A new LPrint34 reads back the saved offsets, so they outlast the window that set
            // them.
            Assert.Equal(new[] { -7, 120, 3 }, new[] { p.horizontal, p.vertical, p.kivotz });

            // Opened without a lotto window, as the Chance window does.
            f = new FPrintParam(null, new LPrint777());
            f.Show();
            Assert.False(f.numericKivotz.Visible);
            f.numericVertical.Value = 90;
            call(f, "bSave_Click", f, EventArgs.Empty);
            Assert.Equal(90, new LPrint777().vertical);
            // Saving for LPrint777 leaves the base LPrint at 100, so each printout keeps its own
            // offsets.
            Assert.Equal(100, new LPrint().vertical);
            fl.Close();
        }

        [Fact]
        public void ASavedSelectionIsReadBack()
        {
            FLoto fl = open("קינו");
            mark(fl, 3, 11);
            // Number 3 is also made fixed, and getKArray reads it back after loading.
            click(fl, 3, 30, 30);
            list(fl, "listBox1").SelectedIndex = 1;
            fl.checkedKeno0.SelectedIndex = 1;
            string shita = fl.lShita0.Text, cost = fl.lCost0.Text;
            SaveFileDialog save = get<SaveFileDialog>(fl, "saveFileDialog1");
            save.FileName = Path.GetFullPath("sel.kino");
            call(fl, "saveFileDialog1_FileOk", fl, new System.ComponentModel.CancelEventArgs());

            // Clearing the marks and resetting the Keno box first ensures that each restored value
            // comes from the file.
            call(fl, "bClean_Click", fl, EventArgs.Empty);
            fl.checkedKeno0.SelectedIndex = 0;
            Assert.Equal("0", fl.lMark0.Text);
            OpenFileDialog read = get<OpenFileDialog>(fl, "openFileDialog1");
            read.FileName = save.FileName;
            call(fl, "openFileDialog1_FileOk", fl, new System.ComponentModel.CancelEventArgs());
            Assert.Equal("9", fl.lMark0.Text);
            Assert.Equal(new byte[] { 3 }, fl.getKArray());
            Assert.Equal(shita, fl.lShita0.Text);
            Assert.Equal(1, fl.checkedKeno0.SelectedIndex);
            Assert.Equal(cost, fl.lCost0.Text);
            LShita chosen = fl.shita;
            // The loaded system came from listBox1, so its source is LaJola, not the RLaJola of
            // listBox2.
            Assert.Equal("LaJola", chosen.source);
            fl.Close();
        }

        [Fact]
        public void DatAndCsvImportsReadEveryNumberAndStrongNumber()
        {
            FLoto fl = open("לוטו 37");
            // A .dat line holds the numbers, then # and the strong number. The blank line between
            // the two lines yields no line of its own.
            File.WriteAllText("a.dat", "1,2,3,4,5,6#7\r\n\r\n7,8,9,10,11,12#2\r\n");
            get<OpenFileDialog>(fl, "openDatFileDialog").FileName = Path.GetFullPath("a.dat");
            call(fl, "openDatFileDialog_FileOk", fl, new System.ComponentModel.CancelEventArgs());
            Assert.Equal(new[] { "1,2,3,4,5,6", "7,8,9,10,11,12" }, lines(fl).Select(text));
            Assert.Equal(new byte[] { 7, 2 }, FLoto.hazakim);
            Assert.Equal("2", get<Label>(fl, "lTorim").Text);
            // The expected text concatenates a double, so 6.0 appears as 6, not 6.00.
            Assert.Equal((2 * 3.0) + " שח", fl.lCost0.Text);

            // The last number of a line has no comma after it.
            File.WriteAllText("b.csv", "Numbers\r\n\"1,2,3,4,5,6\"\r\n\"11,12,13,14,15,16\"\r\n");
            OpenFileDialog csv = get<OpenFileDialog>(fl, "openFileDialogCsv");
            csv.FileName = Path.GetFullPath("b.csv");
            call(fl, "openFileDialogCvv_FileOk", fl, new System.ComponentModel.CancelEventArgs());
            Assert.Equal(new[] { "1,2,3,4,5,6", "11,12,13,14,15,16" }, lines(fl).Select(text));
            // A CSV without a strong number column leaves hazakim null.
            Assert.Null(FLoto.hazakim);

            File.WriteAllText("c.csv", "\"Strong Number\",\"Lotto number\"\r\n\"1,2,3,4,5,6\",3,x\r\n");
            csv.FileName = Path.GetFullPath("c.csv");
            call(fl, "openFileDialogCvv_FileOk", fl, new System.ComponentModel.CancelEventArgs());
            Assert.Equal(new[] { "1,2,3,4,5,6" }, lines(fl).Select(text));
            // With this header, the number after the quoted line is the strong number, 3, and the
            // trailing x adds no line.
            Assert.Equal(new byte[] { 3 }, FLoto.hazakim);
            fl.Close();
        }

        [Fact]
        public void CsvExportShowsOnlyForItsSystemAndWritesTheLines()
        {
            FLoto fl = open("לוטו 37");
            // The menu is hidden by default and shows once Form1.cr.sysma is set.
            Assert.False(get<MenuItem>(fl, "menuItem2").Visible);
            fl.Close();
            // Form1.cr is static, so the finally puts sysma back even when an assertion fails.
            Form1.cr.sysma = "ab7bhasb";
            try
            {
                fl = line("לוטו 37", 6);
                Assert.True(get<MenuItem>(fl, "menuItem2").Visible);
                mark(fl, 7, 7);
                list(fl, "listBox1").SelectedIndex = 0;
                strong(fl, 4);
                get<SaveFileDialog>(fl, "saveFileDialogCSVBriviza").FileName = Path.GetFullPath("out.csv");
                call(fl, "saveFileDialogCSVBriviza_FileOk", fl, new System.ComponentModel.CancelEventArgs());
                // Seven marked numbers in slips of 6 give C(7,6) = 7 lines, each written with the
                // strong number 4 after two spaces.
                Assert.Equal(7, File.ReadAllLines("out.csv").Length);
                Assert.Equal("1,2,3,4,5,6,  4", File.ReadAllLines("out.csv")[0]);
                fl.Close();
            }
            finally
            {
                Form1.cr.sysma = "";
            }
        }

        [Fact]
        public void APrivateSystemIsAddedPickedAndRemoved()
        {
            FLoto fl = open("לוטו 37");
            call(fl, "menuAdd2lib2_Click", fl, EventArgs.Empty);
            FAdd2Lib a = Application.OpenForms.OfType<FAdd2Lib>().Last();
            RichTextBox box = get<RichTextBox>(a, "textShita");
            // Dropped text lands in the box.
            string sample = box.Text;
            box.Text = "";
            // OnDragDrop is run directly with a text DataObject, as a drop would deliver it. Line
            // endings and trailing space are evened out before comparing.
            call(box, "OnDragDrop", new DragEventArgs(new DataObject(DataFormats.Text, sample), 0, 0, 0, DragDropEffects.Copy, DragDropEffects.Copy));
            Assert.Equal(sample.Replace("\r\n", "\n").TrimEnd(), box.Text.Replace("\r\n", "\n").TrimEnd());
            call(a, "menuItem2_Click", a, EventArgs.Empty);
            // menuItem2 saves the box's system into the library file NakedLib.file.
            Assert.True(File.Exists(NakedLib.file));

            // The library is read again from its file.
            FLoto.myLib = null;
            fl.Close();
            Program.OpenGame(fl.f1, "לוטו 37");
            fl = Application.OpenForms.OfType<FLoto>().Last();
            mark(fl, 11, 18);
            ListBox p = list(fl, "listPrivate");
            // The eight numbers 11 to 18 match the saved system of lines of 6 over 8, the single
            // private entry.
            Assert.Single(p.Items);
            p.SelectedIndex = 0;
            Assert.Equal("4", get<Label>(fl, "lTorim").Text);
            // Its 4 lines give the ratio C(8,6) = 28 over 4, which is 1:7.00.
            Assert.Equal("1:" + (28 / 4.0).ToString("f2"), get<Label>(fl, "lYachas0").Text);
            // The saved lines map system numbers 1 to 8, in order, onto 11 to 18.
            Assert.Equal(new[] { "11,12,13,14,15,16", "11,12,13,14,17,18", "11,12,15,16,17,18", "13,14,15,16,17,18" }, lines(fl).Select(text));

            ListBox l = get<ListBox>(a, "listBox1");
            l.SelectedIndex = 0;
            // button1 deletes the selected entry from the add window's list and from the file, so
            // a new NakedLib finds nothing for 6 over 8.
            call(a, "button1_Click", a, EventArgs.Empty);
            Assert.Empty(l.Items);
            Assert.Empty(new NakedLib().getList(6, 8));

            // The removed system has no lines left to show, nor a next-line button.
            ChanceTests.closingBoxes(() => call(fl, "lDisplay_Click", fl, EventArgs.Empty));
            FDisplay d = Application.OpenForms.OfType<FDisplay>().Last();
            Assert.False(get<Button>(d, "button2").Visible);
            d.Close();

            // The window opens on lines of 6 over 17 numbers, listing the systems kept for them.
            box.Text = "1 2 3 4 5 6\n7 8 9 10 11 17";
            call(a, "menuItem2_Click", a, EventArgs.Empty);
            a.Close();
            call(fl, "menuAdd2lib2_Click", fl, EventArgs.Empty);
            a = Application.OpenForms.OfType<FAdd2Lib>().Last();
            Assert.Single(get<ListBox>(a, "listBox1").Items);
            a.Close();
            fl.Close();
        }

        [Fact]
        public void MillionaireSlipsAreRefusedThenSentToTheTerminalBehindTheGate()
        {
            FLoto fl = line("מיליונר", 7);
            // Seven plus 8 and 9 marks nine numbers, in slips of 7.
            mark(fl, 8, 9);
            list(fl, "listBox1").SelectedIndex = 0;
            List<logOnArgs> refused = new List<logOnArgs>();
            fl.lg -= fl.f1.trnsJob_lg;
            fl.lg += (s, e) => refused.Add(e);
            Assert.True(Program.WaitFor(() => get<bool>(fl, "manoy"), 5));
            call(fl, "button2_Click", fl, EventArgs.Empty);
            Assert.True(refused.Single().manoy);

            // C(9,7) = 36 lines, three to a slip: 12 slips.
            using (Line t = new Line(fl.f1, true))
            {
                zennoLin.egu_terminal.FMilyoner f = new zennoLin.egu_terminal.FMilyoner(t.egu, new Tofes(fl), "miluner");
                Assert.Equal(12, f.tofes1.Value);
                // tofes0 starts the send at slip 11 of 12, so two slips go out.
                f.tofes0.Value = 11;
                // Start is pressed once the window shows. ShowDialog blocks until the window
                // closes, and sendFinished must then be set.
                f.Shown += (s, e) => ((Button)f.Controls["bStart"]).PerformClick();
                f.ShowDialog();
                Assert.True(f.sendFinished);
                Assert.True(Program.WaitFor(() => t.heard("session ended, 2 slips accepted"), 5));
                // The terminal side must report a session with two slips accepted, each a
                // three-bet Millionaire draw.
                Assert.Equal(2, t.count("slip accepted: DRAW MILLIONAIRE, 3 bets"));
            }
            fl.Close();
        }
    }
}
