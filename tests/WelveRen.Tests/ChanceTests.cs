/*
 * Exercises the Chance window and the classes behind it. The window tests open it through the main
 * window's menu handler and reach its private fields and click handlers by reflection. The later
 * tests drive CardLine rows, BuildShita, Tor, FCheck, FTofes, PChance and PStt directly. Each suit
 * is a byte in which a card's bit is its index in CardLine.cardsSt, from 7 at bit 0 up to A at bit
 * 7, so a line prints as four such bytes for spades, hearts, diamonds and clubs. Handlers that may
 * show a modal box run under closingBoxes, which dismisses it and returns its caption.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using MyControls;
using Xunit;
using zennoLin;
using zennoLin.chance;

namespace WelveRen.Tests
{
    public class ChanceTests
    {
        /// <summary>
        /// Instance members of any visibility, since the window's controls and handlers are reached
        /// by name.
        /// </summary>
        const BindingFlags Any = BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance;

        static T get<T>(object o, string name)
        {
            // Walks up the base types because GetField with NonPublic does not return private
            // fields declared in a base class. An unknown name throws MissingFieldException.
            for (Type t = o.GetType(); t != null; t = t.BaseType)
            {
                FieldInfo f = t.GetField(name, Any);
                if (f != null) return (T)f.GetValue(o);
            }
            throw new MissingFieldException(name);
        }

        static object call(object o, string name, params object[] args)
        {
            // No argument types are given, so an overloaded name throws AmbiguousMatchException
            // and an unknown one a NullReferenceException. An exception inside the handler arrives
            // wrapped in TargetInvocationException.
            return o.GetType().GetMethod(name, Any).Invoke(o, args);
        }

        static void click(Control c, MouseButtons b = MouseButtons.Left)
        {
            // OnClick is protected, hence reflection. A MouseEventArgs is passed so that a handler
            // looking at the button sees b, left by default.
            typeof(Control).GetMethod("OnClick", Any).Invoke(c, new object[] { new MouseEventArgs(b, 1, 1, 1, 0) });
        }

        /// <summary>Opens Chance as the main window's menu does.</summary>
        static FChance open(out Form1 f1)
        {
            f1 = Program.Start();
            call(f1, "menuChance_Click", null, EventArgs.Empty);
            Assert.NotNull(Form1.fchance);
            return Form1.fchance;
        }

        static CardLine line(FChance fc, int suit)
        {
            // Suits 0 to 3 are the fields cardLine1 to cardLine4.
            return get<CardLine>(fc, "cardLine" + (suit + 1));
        }

        /// <summary>Marks cards ("suit:card,card" per suit, cards as CardLine.cardsSt).</summary>
        static void mark(FChance fc, params string[] suits)
        {
            // Each string is a one-digit suit, a colon, then card names. A name not in
            // CardLine.cardsSt gives index -1 and an IndexOutOfRangeException.
            foreach (string s in suits)
            {
                int suit = int.Parse(s.Substring(0, 1));
                foreach (string card in s.Substring(2).Split(','))
                    click(line(fc, suit).label[Array.IndexOf(CardLine.cardsSt, card)]);
            }
        }

        static string text(FChance fc, string label)
        {
            return get<Label>(fc, label).Text;
        }

        /// <summary>Runs a, closing each window it opens modally (message boxes, the print dialog);
        /// returns their captions.</summary>
        internal static List<string> closingBoxes(Action a, params Form[] keep)
        {
            List<string> seen = new List<string>();
            // A Windows Forms timer ticks on the UI thread. While a() is blocked in a modal loop,
            // that loop still dispatches the ticks, so the box can be closed from inside it.
            Timer t = new Timer { Interval = 300 };
            t.Tick += (s, e) =>
            {
                foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
                {
                    // Windows in keep are spared even when modal; captions are recorded in closing
                    // order.
                    if (f.Modal && Array.IndexOf(keep, f) < 0)
                    {
                        seen.Add(f.Text);
                        // Setting Cancel first makes the caller's ShowDialog return Cancel.
                        f.DialogResult = DialogResult.Cancel;
                        f.Close();
                    }
                }
            };
            t.Start();
            // Stopped and disposed even when a throws, so the timer cannot close windows of a
            // later test.
            try { a(); }
            finally { t.Stop(); t.Dispose(); }
            return seen;
        }

        [Fact]
        public void TheMenuOpensOneChanceWindowWhoseCardsCountTheCombinations()
        {
            Form1 f1;
            FChance fc = open(out f1);
            // A second menu click reuses the open window.
            call(f1, "menuChance_Click", null, EventArgs.Empty);
            Assert.Same(fc, Form1.fchance);
            Assert.NotNull(get<Button>(fc, "button7a").Image);

            mark(fc, "0:7,9", "1:J");
            // The top Q button marks Q in all four suits.
            call(fc, "button7a_Click", get<Button>(fc, "buttonQa"), EventArgs.Empty);
            // 3 × 2 × 1 × 1: spades 7, 9 and Q, hearts J and Q, and Q alone in diamonds and clubs.
            Assert.Equal(6, CardLine.getCombination());
            // A ק box marks the card as fixed; clicking a marked card clears it.
            line(fc, 0).kBox[7].Checked = true;
            // The label is read after cardLine4_Click runs. The fixed spade A brings spades to
            // four, giving 4 × 2 × 1 × 1 = 8.
            call(fc, "cardLine4_Click", null, EventArgs.Empty);
            Assert.Equal("צירופים 8", text(fc, "lComb"));
            // The fixed A stays out of the spade byte 1 + 4 + 32 and is held in the fixed mask,
            // and getMarked(0) counts only the three marked spades.
            Assert.Equal(new byte[] { 1 + 4 + 32, 16 + 32, 32, 32 }, CardLine.getMasterLines());
            Assert.Equal(new byte[] { 128, 0, 0, 0 }, CardLine.getMasterK());
            Assert.Equal(3, CardLine.getMarked(0));
            mark(fc, "0:7");
            // Spade 9, Q and the fixed A remain, so 3 × 2 = 6.
            Assert.Equal("צירופים 6", text(fc, "lComb"));

            fc.Close();
            // Closing clears the static Form1.fchance, so the menu makes a fresh window next time.
            Assert.Null(Form1.fchance);
        }

        [Fact]
        public void BuildingWithAFallShowsPriceLinesAndOddsAndNewClearsIt()
        {
            Form1 f1;
            FChance fc = open(out f1);
            get<CheckBox>(fc, "check3").Checked = true;
            mark(fc, "0:7,8,9", "1:J,Q", "2:10,K,A");
            // 3 × 2 × 3 over the three marked suits.
            Assert.Equal("צירופים 18", text(fc, "lComb"));
            // Condition: card 7 at most 0 times.
            get<NumericUpDown[]>(fc, "nUpDownA")[8].Value = 0;
            // Checking checknf1 is enough to build the lines and fill the labels.
            get<CheckBox>(fc, "checknf1").Checked = true;
            Assert.Equal(4, fc.torim.Count);
            Assert.Equal("טורים 4", text(fc, "lTorim"));
            // Four lines at 5 each for one draw.
            Assert.Equal("מחיר 20 שח", text(fc, "lCost"));
            Assert.Equal("יחס 1:4", text(fc, "lYachas"));
            Assert.Equal("טופס שיטתי", text(fc, "lTofes"));
            // Draw choice 5 multiplies the price by seven: 20 becomes 140.
            fc.comboHagralot.SelectedIndex = 5;
            Assert.Equal("מחיר 140 שח", text(fc, "lCost"));

            // Resets all: no lines, the four labels back to their bare words, no marked cards and
            // the card conditions back to 0.
            call(fc, "bNew_Click", null, EventArgs.Empty);
            Assert.Empty(fc.torim);
            Assert.Equal(new[] { "טורים", "מחיר", "טופס", "יחס" }, new[] { "lTorim", "lCost", "lTofes", "lYachas" }.Select(l => text(fc, l)));
            Assert.Equal(0, CardLine.lines());
            Assert.Equal(0m, get<NumericUpDown[]>(fc, "nUpDownA")[0].Value);
            fc.Close();
        }

        [Fact]
        public void TheDrawCountPricesEveryCombinationOfTheLinesAsTheBuildDoes()
        {
            Form1 f1;
            FChance fc = open(out f1);
            get<CheckBox>(fc, "check4").Checked = true;
            mark(fc, "0:7,8", "1:7", "2:7", "3:7");
            // Fixing spade 8 joins it to spade 7 in one byte, 1 + 2 = 3.
            line(fc, 0).kBox[1].Checked = true;
            get<CheckBox>(fc, "checkHai").Checked = true;
            // One line with spade 7 and the fixed spade 8: two combinations.
            Assert.Equal(new[] { "3,1,1,1" }, lines(fc.torim));
            // Two combinations at 5 each; draw choice 5 gives 10 × 7 = 70.
            Assert.Equal("מחיר 10 שח", text(fc, "lCost"));
            fc.comboHagralot.SelectedIndex = 5;
            Assert.Equal("מחיר 70 שח", text(fc, "lCost"));
            // Marking a card clears the system, and its price with it.
            mark(fc, "1:8");
            Assert.Equal("מחיר 0 שח", text(fc, "lCost"));
            fc.Close();
        }

        [Fact]
        public void TwoSuitsAreFilteredByPairNotByTheWholeLine()
        {
            Form1 f1;
            FChance fc = open(out f1);
            get<CheckBox>(fc, "check2").Checked = true;
            mark(fc, "0:7", "1:7", "2:10");
            // Card 7 at most once: the pair 7,7 goes, each 7 with the diamond 10 stays.
            get<NumericUpDown[]>(fc, "nUpDownA")[8].Value = 1;
            get<CheckBox>(fc, "checkHai").Checked = true;
            // 0,1,8,0 is heart 7 with diamond 10. The unmarked club suit stays 0.
            Assert.Equal(new[] { "0,1,8,0", "1,0,8,0" }, lines(fc.torim));
            fc.Close();
        }

        [Fact]
        public void MixKeepsOnlyLinesWithoutARepeatedCard()
        {
            Form1 f1;
            FChance fc = open(out f1);
            get<CheckBox>(fc, "check3").Checked = true;
            mark(fc, "0:7,8", "1:7,J", "2:8,J");
            // Of the 2 × 2 × 2 = 8 lines from spade 7/8, heart 7/J and diamond 8/J, only two
            // repeat no card value. These are spade 7, heart J, diamond 8 and spade 8, heart 7,
            // diamond J.
            call(fc, "button3_Click", null, EventArgs.Empty);
            Assert.Equal(new[] { "1,16,2,0", "2,1,16,0" }, lines(fc.torim));
            Assert.Equal("טורים 2", text(fc, "lTorim"));
            // Two lines at 5 each; draw choice 5 makes it 70.
            Assert.Equal("מחיר 10 שח", text(fc, "lCost"));
            Assert.Equal("יחס 1:4.00", text(fc, "lYachas"));
            fc.comboHagralot.SelectedIndex = 5;
            Assert.Equal("מחיר 70 שח", text(fc, "lCost"));
            fc.Close();
        }

        static string[] lines(ArrayList torim)
        {
            List<string> r = new List<string>();
            foreach (Tor t in torim) r.Add(t.ToString());
            // Sorting makes the comparison independent of build order.
            r.Sort(StringComparer.Ordinal);
            return r.ToArray();
        }

        [Fact]
        public void ViewCheckAndPrintAreRefusedWithTheMainWindowsMessage()
        {
            Form1 f1;
            FChance fc = open(out f1);
            mark(fc, "0:7", "1:7", "2:7", "3:7");
            get<CheckBox>(fc, "checkHai").Checked = true;
            Assert.Single(fc.torim);
            // The handlers are tried only once the private manoy flag reads true.
            Assert.True(Program.WaitFor(() => get<bool>(fc, "manoy"), 10));
            foreach (string handler in new[] { "menuItem2_Click", "menuItem3_Click", "button2_Click" })
            {
                // fc is kept open; each handler must show exactly one box, captioned מנוי.
                List<string> boxes = closingBoxes(() => call(fc, handler, null, EventArgs.Empty), fc);
                Assert.Equal(new[] { "מנוי" }, boxes);
            }
            // Refused, they leave the view and check windows unmade.
            Assert.Null(get<FTofes>(fc, "ftofes"));
            Assert.Null(fc.fcheck);

            // Past the gate: the view lists the lines by suit.
            FTofes ft = new FTofes(fc.torim);
            ListView lv = get<ListView>(ft, "listView1");
            // Line number 1, then the spade, heart, diamond and club cards.
            Assert.Equal(new[] { "1", "7", "7", "7", "7" }, cells(lv.Items[0]));
            fc.Close();
        }

        static string[] cells(ListViewItem item)
        {
            List<string> r = new List<string>();
            // SubItems starts with the item's own text, so the first cell is the first column.
            foreach (ListViewItem.ListViewSubItem s in item.SubItems) r.Add(s.Text);
            return r.ToArray();
        }

        [Fact]
        public void TheCheckShowsEachLinesHitsOnAHandMadeDraw()
        {
            Form1 f1;
            FChance fc = open(out f1);
            get<CheckBox>(fc, "check2").Checked = true;
            // Tor(string, true) gives its cards to the suits in order, so "A,K" is spade A with
            // heart K. The fourth line is set by bits: diamond A and 8, club K.
            fc.torim = new ArrayList { new Tor("A,K", true), new Tor("A,7", true), new Tor("7,K", true), new Tor() };
            ((Tor)fc.torim[3]).b = new byte[] { 0, 0, 128 + 2, 64 };
            FCheck check = new FCheck(fc);
            Assert.Equal("בדיקת זכיות - צ'אנס 2", check.Text);
            // Drawn: spade A, heart K, diamond 8, club 7.
            ComboBox[] combo = get<ComboBox[]>(check, "combo");
            // The combo index is the card index: A 7, K 6, 8 1, 7 0.
            combo[0].SelectedIndex = 7;
            combo[1].SelectedIndex = 6;
            combo[2].SelectedIndex = 1;
            combo[3].SelectedIndex = 0;
            call(check, "bCheck_Click", null, EventArgs.Empty);
            ListView lv = get<ListView>(check, "listView1");
            // A,K hits both cards; A,7 only spade A; 7,K only heart K. The fourth line hits only
            // diamond 8, as club K misses the drawn 7.
            Assert.Equal(new[] { "2/2", "1/2", "1/2", "1/2" }, lv.Items.Cast<ListViewItem>().Select(i => i.SubItems[5].Text));
            Assert.Equal(new[] { "4", "", "", "8 A", "K" }, cells(lv.Items[3]).Take(5));
            Assert.Equal("טורים זוכים: 1 מתוך 4   2 פגיעות: 1   1 פגיעות: 3", get<Label>(check, "lResult").Text);
            fc.Close();
        }

        [Fact]
        public void PrintPastTheGateMarksTheSystematicSlip()
        {
            Form1 f1;
            FChance fc = open(out f1);
            get<CheckBox>(fc, "check2").Checked = true;
            mark(fc, "0:7,8", "1:A");
            get<CheckBox>(fc, "checkHai").Checked = true;
            PChance p = null;
            // Any box the constructor shows is dismissed.
            closingBoxes(() => p = new PChance(fc), fc);
            // The page is drawn into a white 700 × 1000 bitmap so the marks can be checked pixel
            // by pixel.
            using (Bitmap page = new Bitmap(700, 1000))
            using (Graphics g = Graphics.FromImage(page))
            {
                g.Clear(Color.White);
                PrintPageEventArgs e = new PrintPageEventArgs(g, new Rectangle(0, 0, 700, 1000), new Rectangle(0, 0, 700, 1000), new PageSettings());
                call(p, "printDocument1_PrintPage", null, e);
                // Line 1 is spade 7 and heart A: marks at row y = 100+22+259+43 (+35 for hearts).
                Assert.Equal(Color.Black.ToArgb(), page.GetPixel(8 + 30, 424).ToArgb());
                // Marks are 25 pixels apart by card index. Spade 8, at +25, is blank, and heart A
                // sits at 7 × 25 = 175, 35 pixels lower.
                Assert.Equal(Color.White.ToArgb(), page.GetPixel(8 + 25 + 30, 424).ToArgb());
                Assert.Equal(Color.Black.ToArgb(), page.GetPixel(8 + 175 + 30, 459).ToArgb());
            }
            fc.Close();
        }

        [Fact]
        public void PrinterAlignmentOpensAndTheOffsetsAreKept()
        {
            Form1 f1;
            FChance fc = open(out f1);
            // The alignment window is the lotto FPrintParam, found among the open forms.
            call(fc, "menuItem4_Click", null, EventArgs.Empty);
            Form param = null;
            foreach (Form f in Application.OpenForms) if (f is zennoLin.lotto.FPrintParam) param = f;
            Assert.NotNull(param);
            param.Close();
            PChance p = new PChance();
            p.horizontal = 31;
            p.vertical = 77;
            // save stores the offsets where a new PChance reads them back, so they outlast this
            // instance and carry into later tests.
            p.save();
            PChance q = new PChance();
            Assert.Equal(31, q.horizontal);
            Assert.Equal(77, q.vertical);
            fc.Close();
        }

        [Fact]
        public void LoadingAFileOrACsvPricesByTheDrawsCombo()
        {
            Form1 f1;
            FChance fc = open(out f1);
            // Written to the working directory; each text line gives its cards to the suits in
            // order.
            File.WriteAllText("lines.fchance", "A,K,7,10\n9,J,Q\n");
            // Loaded after a build: priced by the loaded lines alone.
            mark(fc, "0:7,8", "1:J", "2:10", "3:A");
            get<CheckBox>(fc, "checkHai").Checked = true;
            Assert.Equal("מחיר 10 שח", text(fc, "lCost"));
            fc.comboHagralot.SelectedIndex = 5;
            get<OpenFileDialog>(fc, "openFileDialog1").FileName = Path.GetFullPath("lines.fchance");
            call(fc, "openFileDialog1_FileOk", null, new System.ComponentModel.CancelEventArgs());
            Assert.Equal(new[] { "128,64,1,8", "4,16,32,0" }, lines(fc.torim));
            // The two loaded lines at 5 each over draw choice 5: 2 × 5 × 7 = 70.
            Assert.Equal("מחיר 70 שח", text(fc, "lCost"));

            // Lower-case card letters; the card list ends at the first space.
            byte[] csv = Encoding.UTF8.GetBytes("num,cards\n1,\"a,k,7,10 x\",5\n2,\"9,j\"\n");
            // A stream is read directly. The header gives no line, and the load replaces the lines
            // from the file.
            call(fc, "readCsv", new MemoryStream(csv));
            Assert.Equal(new[] { "128,64,1,8", "4,16,0,0" }, lines(fc.torim));
            Assert.Equal("טורים 2", text(fc, "lTorim"));

            // A blank row, and a CSV row with no quoted cards, is skipped.
            call(fc, "readCsv", new MemoryStream(Encoding.UTF8.GetBytes("num,cards\n1,\"9,j\"\n3,a\n\n")));
            Assert.Equal(new[] { "4,16,0,0" }, lines(fc.torim));
            File.WriteAllText("blank.fchance", "9,J\n\n");
            get<OpenFileDialog>(fc, "openFileDialog1").FileName = Path.GetFullPath("blank.fchance");
            call(fc, "openFileDialog1_FileOk", null, new System.ComponentModel.CancelEventArgs());
            // A blank line in a file likewise adds no line.
            Assert.Equal(new[] { "4,16,0,0" }, lines(fc.torim));
            fc.Close();
        }

        [Fact]
        public void AStoredTransactionReprintsFromDos2W()
        {
            Dos2W d = new Dos2W();
            // Av's suit columns in order: spade 7 and J, heart A, no diamond, club 0.
            d.Av.Rows.Add(3, 2, 10, " 7J ", "A", "", "0");
            d.Torim.Rows.Add("S7;@A;");
            d.Torim.Rows.Add("SJ;@A;");
            object p = null;
            // Reached by name and built with Any flags, which let Activator use a non-public
            // constructor; boxes it shows are dismissed.
            Type pstt = typeof(PChance).Assembly.GetType("zennoLin.chance.PStt");
            closingBoxes(() => p = Activator.CreateInstance(pstt, Any, null, new object[] { d }, null));
            Assert.Equal(2, get<int>(p, "hagralot"));
            Assert.Equal(2, get<int>(p, "sog"));
            Assert.Equal(2, get<int>(p, "cost"));
            // Spade 7 and J are 1 + 16, heart A is 128, and club 10 is 8, written 0.
            Assert.Equal(new byte[] { 1 + 16, 128, 0, 8 }, get<Tor>(p, "masterLine").b);
            Assert.Equal(new[] { "1,128,0,0", "16,128,0,0" }, lines(get<ArrayList>(p, "torim")));
        }

        /// <summary>Four rows as FChance makes them, with nothing marked.</summary>
        static CardLine[] rows()
        {
            return new[] { new CardLine(), new CardLine(), new CardLine(), new CardLine() };
        }

        static void mark(CardLine[] r, int suit, params int[] cards)
        {
            // The card comes from the label passed as sender. Plain EventArgs acts as a left
            // click, while a right-click MouseEventArgs sets the basis.
            foreach (int c in cards) r[suit].checkBox1_CheckedChanged(r[suit].label[c], EventArgs.Empty);
        }

        static List<Tor> build(BuildShita b)
        {
            List<Tor> r = new List<Tor>();
            // nextTor yields one line per call until it returns null.
            for (Tor t; (t = b.nextTor()) != null; ) r.Add(t);
            return r;
        }

        static int[] none = { 0, 0, 0, 0, 0, 0, 0, 0 };
        /// <summary>
        /// Per-card bounds, one per card index from 7 to A. four allows each card up to four times,
        /// and a test lowers index 0 to 3.
        /// </summary>
        static int[] four = { 4, 4, 4, 4, 4, 4, 4, 4 };

        [Fact]
        public void BuildShitaKeepsLinesWithinTheCardAndBasisConditions()
        {
            CardLine[] r = rows();
            mark(r, 0, 0, 1);
            mark(r, 1, 0, 1);
            mark(r, 2, 0);
            mark(r, 3, 0);
            int[] basis = CardLine.getBasis();
            // Spades 7 and 8, hearts 7 and 8, diamond 7 and club 7 give 2 × 2 × 1 × 1 = 4 lines.
            Assert.Equal(4, build(new BuildShita(4, 2, 2, 1, 1, 0, none, four, basis, 0, 4)).Count);
            // Card 7 at most three times drops 7,7,7,7.
            int[] max = (int[])four.Clone();
            max[0] = 3;
            Assert.Equal(3, build(new BuildShita(4, 2, 2, 1, 1, 0, none, max, basis, 0, 4)).Count);
            // Spade 8 as basis (right click), at least one line card equal to the basis.
            r[0].checkBox1_CheckedChanged(r[0].label[1], new MouseEventArgs(MouseButtons.Right, 1, 0, 0, 0));
            basis = CardLine.getBasis();
            // One card index per suit, -1 for none; spade 8 is index 1.
            Assert.Equal(new[] { 1, -1, -1, -1 }, basis);
            // The basis argument 1 keeps only the two lines holding spade 8, byte 2.
            List<Tor> kept = build(new BuildShita(4, 2, 2, 1, 1, 0, none, four, basis, 1, 4));
            Assert.Equal(2, kept.Count);
            Assert.All(kept, t => Assert.Equal(2, t.b[0]));
        }

        [Fact]
        public void OneFallCoversEveryLineWithinOneSuit()
        {
            CardLine[] r = rows();
            mark(r, 0, 0, 1, 2);
            mark(r, 1, 0, 1, 2);
            List<Tor> all = build(new BuildShita(2, 3, 3, 0, 0, 0, none, four, CardLine.getBasis(), 0, 4));
            List<Tor> fall = build(new BuildShita(2, 3, 3, 0, 0, 1, none, four, CardLine.getBasis(), 0, 4));
            // The sixth argument 0 keeps all 3 × 3 lines of spades and hearts 7, 8, 9; 1 keeps 3.
            Assert.Equal(9, all.Count);
            Assert.Equal(3, fall.Count);
            foreach (Tor t in all)
            {
                // Every full line differs from some kept line in at most one suit.
                Assert.Contains(fall, c => (c.b[0] != t.b[0] ? 1 : 0) + (c.b[1] != t.b[1] ? 1 : 0) <= 1);
            }
        }

        [Fact]
        public void TorConvertsBetweenCardsAndLines()
        {
            Tor t = new Tor("A,K,7,10", true);
            Assert.Equal(new byte[] { 128, 64, 1, 8 }, t.b);
            // Suits are written S, H, D, C, and 10 as 0.
            Assert.Equal("SAHKD7C0", t.ToFileString());
            // The stored form puts a suit's cards after S, @ or $ and ends each with ;, so $0 is
            // club 10.
            Assert.Equal(new byte[] { 1 + 16, 128, 0, 8 }, new Tor("S7J;@A;$0;").b);

            // Generic bit j is the suit's j-th marked card that is not fixed; fixed cards join.
            CardLine[] r = rows();
            mark(r, 0, 1, 4, 7);
            r[0].kBox[7].Checked = true;
            mark(r, 2, 3);
            // Spade marks 8, J and A with A fixed leave 8 and J as generic bits 0 and 1. So
            // generic 2 is J (16), joined by the fixed A (128), and diamond bit 0 is its only
            // mark, 10 (8).
            Tor g = new Tor((byte)2, (byte)0, (byte)1, (byte)0);
            g.ToCards();
            Assert.Equal(new byte[] { 16 + 128, 0, 8, 0 }, g.b);
            Assert.Equal(2, g.getSum());
        }

        [Fact]
        public void AStakeAbove10SplitsFixedCardsAndThePriceIsLinesTimesStakeTimesDraws()
        {
            Form1 f1;
            FChance fc = open(out f1);
            get<CheckBox>(fc, "check4").Checked = true;
            get<CheckBox>(fc, "check25skl").Checked = true;
            mark(fc, "0:7,8", "1:7", "2:7", "3:7");
            // At this stake the fixed spade 7 gets a line of its own beside spade 8, not a joined
            // byte 3.
            line(fc, 0).kBox[0].Checked = true;
            get<CheckBox>(fc, "checkHai").Checked = true;
            Assert.Equal(new[] { "1,1,1,1", "2,1,1,1" }, lines(fc.torim));
            // 2 lines × 25 × 1 draw = 50; draw choice 6 gives 2 × 25 × 10 = 500.
            Assert.Equal("מחיר 50 שח", text(fc, "lCost"));
            fc.comboHagralot.SelectedIndex = 6;
            Assert.Equal("מחיר 500 שח", text(fc, "lCost"));
            Assert.Equal("טופס 4", text(fc, "lTofes"));
            fc.Close();
        }
    }
}
