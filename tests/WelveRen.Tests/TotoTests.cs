/*
 * Exercises the Toto windows end to end. open starts the program, waits for the round's rows and
 * opens a game window; fill marks picks through GLine; raise and pick reach private handlers and
 * fields by reflection. A run leaves its columns in the static MasterTable.store, which columns,
 * slips and Tofes read afterwards, so a later run or assignment replaces what earlier code saw.
 * uncovered and the LaJola loop check the system libraries' fall guarantees by brute force over
 * every result. The send tests push Tofes slips through an EguNew to a terminal on the Line
 * fixture's serial link.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.IO.Ports;
using System.Linq;
using System.Reflection;
using System.Runtime.Serialization.Json;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Xunit;
using zennoLin;
using zennoLin.egu_terminal;
using zennoLin.eventHandlers;
using zennoLin.toto;

namespace WelveRen.Tests
{
    public class TotoTests
    {
        /// <summary>Opens a Toto window as the main window's menu does, once the round is in.</summary>
        internal static FToto open(string game)
        {
            Form1 f1 = Program.Start();
            Assert.True(Program.WaitFor(() => Form1.dMachzor1.general.Rows.Count > 0, 10));
            Program.OpenGame(f1, game);
            Application.DoEvents();
            return f1.ft;
        }

        static void raise(Control c, string on, EventArgs e)
        {
            // Looks up a non-public instance method named on whose single parameter is exactly the
            // runtime type of e. KeyEventArgs therefore finds OnKeyDown(KeyEventArgs) and
            // MouseEventArgs finds OnMouseUp. If no method matches, the lookup gives null and
            // Invoke throws.
            c.GetType().GetMethod(on, BindingFlags.NonPublic | BindingFlags.Instance, null, new[] { e.GetType() }, null).Invoke(c, new object[] { e });
        }

        static Control pick(GLine g, string name)
        {
            // Reads a private GLine field by name, for example the l1, lx and l2 pick buttons.
            return (Control)typeof(GLine).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(g);
        }

        /// <summary>
        /// Marks the table, a line a word: its picks (1, X, 2) and, after a slash, its house (א-ד).
        /// </summary>
        static void fill(FToto ft, params string[] lines)
        {
            // Each character before the slash inserts one pick: '1' inserts 1, 'X' inserts 2, and
            // anything else inserts 4, so "1X2" inserts 1, 2 and 4 in that order. The first letter
            // after the slash is looked up in the house letters, so "1X/ב" inserts 1 and 2 and
            // calls setB(1); a letter outside them gives -1.
            for (int l = 0; l < lines.Length; l++)
            {
                GLine g = ft.masterTable1.line[l];
                foreach (char c in lines[l].Split('/')[0]) g.lxInsert(c == '1' ? (byte)1 : c == 'X' ? (byte)2 : (byte)4);
                if (lines[l].Contains('/')) g.setB("אבגד".IndexOf(lines[l].Split('/')[1][0]));
            }
        }

        static string[] ones(int n)
        {
            return Enumerable.Repeat("1", n).ToArray();
        }

        /// <summary>The house's results (a mask per line, triples first) no row is within f misses of.</summary>
        static int uncovered(byte[,] rows, int triples, int doubles, int f)
        {
            // Enumerates every result word in mixed radix, base 3 for the triples and base 2 for
            // the doubles. With 2 triples and 2 doubles there are 9 × 4 = 36 words. For each word,
            // the best row is the one with the fewest lines whose mask misses the result, and the
            // word counts as uncovered when even that best row misses more than f lines. A system
            // keeps its fall guarantee when the result is 0.
            int n = triples + doubles, bad = 0;
            int words = (int)(Math.Pow(3, triples) * Math.Pow(2, doubles));
            for (int w = 0; w < words; w++)
            {
                byte[] m = new byte[n];
                for (int i = n - 1, x = w; i >= 0; i--)
                {
                    int r = i < triples ? 3 : 2;
                    // A triple's digit becomes one pick bit from FToto.power2. A double's two
                    // outcomes are mask 1 and mask 6, so a row entry hits the second outcome when
                    // it holds bit 2 or bit 4.
                    m[i] = i < triples ? FToto.power2[x % r] : (byte)(x % r == 0 ? 1 : 6);
                    x /= r;
                }
                // Starts at n, the most lines a row can miss.
                int best = n;
                for (int r = 0; r < rows.GetLength(0); r++)
                {
                    int miss = 0;
                    for (int i = 0; i < n; i++) if ((rows[r, i] & m[i]) == 0) miss++;
                    best = Math.Min(best, miss);
                }
                if (best > f) bad++;
            }
            return bad;
        }

        static List<Tor> columns()
        {
            List<Tor> l = new List<Tor>();
            // Drains the static store from the start, so it returns the columns of whatever filled
            // MasterTable.store last.
            MasterTable.store.initNext();
            while (MasterTable.store.isNextOut()) l.Add(MasterTable.store.nextTor());
            return l;
        }

        [Fact]
        public void TheTableTakesTheRoundsTeamsAndPicksByClickAndKeyboard()
        {
            FToto ft = open("טוטו 16");
            MasterTable mt = ft.masterTable1;
            // Toto 16 shows 17 lines: the sixteen matches plus the 17th line.
            Assert.Equal(17, mt.line.Count(l => l.Visible));
            Assert.Equal("מכבי חיפה - הפועל באר שבע", mt.line[0].lteam.Text);
            Assert.Equal("הפועל חיפה - מכבי פתח תקווה", mt.line[16].lteam.Text);
            Assert.Contains("2510", ft.Text);

            raise(pick(mt.line[0], "l1"), "OnClick", EventArgs.Empty);
            raise(pick(mt.line[0], "lx"), "OnClick", EventArgs.Empty);
            foreach (Keys k in new[] { Keys.D1, Keys.D3, Keys.D2 }) raise(mt.line[1].gameCtrl1, "OnKeyDown", new KeyEventArgs(k));
            raise(pick(mt.line[2], "l2"), "OnClick", EventArgs.Empty);
            // A key typed on a pick button stops the user with no box.
            bool boxed = false;
            System.Windows.Forms.Timer t = new System.Windows.Forms.Timer { Interval = 200 };
            t.Tick += (o, e) => { foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToList()) { boxed = true; f.Close(); } };
            t.Start();
            raise(pick(mt.line[2], "l2"), "OnKeyPress", new KeyPressEventArgs('1'));
            t.Stop();
            Assert.False(boxed);
            // כ (double base) and house ג on the triple, ק (fixed) on the double.
            raise(mt.line[1].gameCtrl1, "OnMouseUp", new MouseEventArgs(MouseButtons.Left, 1, 40, 5, 0));
            raise(mt.line[1].gameCtrl1, "OnMouseUp", new MouseEventArgs(MouseButtons.Left, 1, 52, 20, 0));
            raise(mt.line[0].gameCtrl1, "OnMouseUp", new MouseEventArgs(MouseButtons.Left, 1, 28, 5, 0));
            Assert.Equal(new byte[] { 2, 1, 2, 0 }, mt.line[0].order);
            Assert.Equal(new byte[] { 3, 1, 2, 4 }, mt.line[1].order);
            Assert.True(mt.line[1].db);
            Assert.Equal(2, mt.line[1].b);
            Assert.True(mt.line[0].fix);
            Assert.False(ft.bRunShita.Enabled);

            for (int l = 3; l < 16; l++) mt.line[l].lxInsert(1);
            Assert.Equal("16", ft.lMarked0.Text);
            Assert.Equal("1", ft.lDoubles0.Text);
            Assert.Equal("1", ft.lTriples0.Text);
            Assert.Equal("15", ft.lFix0.Text);
            Assert.Equal("6", ft.lCombination0.Text);
            Assert.Equal(1, mt.bayt[2].triples);
            Assert.Equal(1, mt.bayt[2].db);
            // The 17th line may stay empty.
            Assert.True(ft.bRunShita.Enabled);
            ft.Close();

            // The other games reuse the same table with fewer visible lines and take team names
            // from their own round lists.
            ft = open("טוטו מחצית");
            Assert.Equal(14, ft.masterTable1.line.Count(l => l.Visible));
            Assert.Equal(Form1.dMachzor1.toto14[13].teames, ft.masterTable1.line[13].lteam.Text);
            ft.Close();
            ft = open("טוטו עולמי");
            Assert.Equal(Form1.dMachzor1.toto15[14].teames, ft.masterTable1.line[14].lteam.Text);
            ft.Close();
        }
        static void click(Control c)
        {
            raise(c, "OnClick", EventArgs.Empty);
        }

        [Fact]
        public void EachHouseTakesItsSystemLiveFullFallsOrConditionPlusFall()
        {
            FToto ft = open("טוטו 14");
            MasterTable mt = ft.masterTable1;
            Assert.Equal(14, mt.line.Count(l => l.Visible));
            fill(ft, "1X2", "1X2", "1X2", "1X2", "1X", "1X", "1X", "1X/ב", "1X/ב", "1", "1", "1", "1", "1");
            click(ft.bbA);
            click(ft.checkNefila);
            Assert.Equal(new[] { "נפילה 1: משולשים 4  כפולים 3 .    " + FToto.wizard.lib[4, 3, 0].GetLength(0) + " טור" }, ft.listNefila1.Items.Cast<string>());
            Assert.Equal(FToto.tLib.getListRange(4, 3), ft.listShitot.Items.Cast<string>());
            Assert.Equal(ft.f1.laJola.listNefila(7, 1), ft.listLaJola.Items.Cast<string>());
            // Each list selection sets the house's source: picking a TLib system and then a LaJola
            // one leaves LaJola as house א's source.
            ft.listShitot.SelectedIndex = 1;
            Assert.Equal("TLib", mt.bayt[0].source);
            Assert.Equal("נפילות 2: משולשים 4  כפולים 3  [3 כפולים + 4 משולשים]    18 טור", ft.lRemark.Text);
            Assert.StartsWith("הערה: קודי המינג", ft.lTlibRemark.Text);
            ft.listLaJola.SelectedIndex = 0;
            Assert.Equal("LaJola", mt.bayt[0].source);

            // list0 holds 8 entries, one for each number of first picks from 0 to 7 on house א's
            // seven lines. list1 then shows the cumulative column totals from the chosen number up
            // to 7.
            click(ft.checkMale);
            Assert.True(ft.pTnay.Visible);
            Assert.Equal(8, ft.list0.Items.Count);
            ft.list0.SelectedIndex = 5;
            // 51 plain columns guess 5 first picks, 11 guess 6 and one guesses all 7.
            Assert.Equal(new[] { " 5         51 טור", " 6         62 טור", " 7         63 טור" }, ft.list1.Items.Cast<string>());
            Assert.Equal("נחש 5 עד 7", mt.bayt[0].shita);
            // With the condition plus fall box ticked, the list0 and list1 choices record the
            // source as TnayNefila and add the fall to the remark.
            click(ft.checkTNefila);
            ft.list0.SelectedIndex = 4;
            ft.list1.SelectedIndex = 1;
            Assert.Equal("TnayNefila", mt.bayt[0].source);
            Assert.Equal("נחש 4 עד 5 + נפילה", ft.lRemark.Text);

            // Switching to house ב shows its two doubles. Setting it live leaves house א's source
            // as it was, because each house keeps its own system.
            click(ft.bbB);
            Assert.True(ft.bbB.Checked);
            Assert.Equal("כפולים: 2", ft.lBDobles.Text);
            click(ft.checkHai);
            Assert.Equal("חי", mt.bayt[1].shita);
            Assert.Equal("TnayNefila", mt.bayt[0].source);
            ft.Close();
        }

        /// <summary>Toto 14 with house א of 2 triples and 2 doubles on the wizard's 1-fall system, a double in house ב live.</summary>
        internal static FToto run()
        {
            FToto ft = open("טוטו 14");
            fill(ft, "1X2", "X12", "1X", "2X", "1X/ב", "1", "X", "2", "1", "1", "1", "1", "1", "1");
            click(ft.bbA);
            click(ft.checkNefila);
            ft.listNefila1.SelectedIndex = 0;
            ft.bRunShita.PerformClick();
            return ft;
        }

        [Fact]
        public void TheRunExpandsTheHousesCutsSlipsAndShowsColumnsRatioAndCost()
        {
            FToto ft = run();
            int rows = FToto.wizard.lib[2, 2, 0].GetLength(0);
            Store s = MasterTable.store;
            // House ב's live double plays both picks with every row of house א's system, so the
            // total is twice the row count.
            Assert.Equal(2 * rows, s.sum);
            Assert.Equal((2 * rows).ToString(), ft.lTorim0.Text);
            // Systems go five to a slip and singles ten to a slip, each rounded up. For example, 7
            // system columns out of 20 give (7 + 4) / 5 = 2 and (13 + 9) / 10 = 2, so 4 slips.
            Assert.Equal(((s.shitati + 4) / 5 + (s.count - s.shitati + 9) / 10).ToString(), ft.lTfasim0.Text);
            // Cost is one per column, shown with two decimals.
            Assert.Equal((2 * rows).ToString("f2") + " שח", ft.lCost0.Text);
            // 72 is the number of plain columns the marked picks span: 3 × 3 for the two triples
            // times 2 × 2 × 2 for the three doubles. The ratio shows how many of them each played
            // column stands for.
            Assert.Equal("1:" + (72f / (2 * rows)).ToString("f1"), ft.lYachas0.Text);
            Assert.True(ft.bSend.Enabled && ft.bView.Enabled && ft.bCheck.Enabled);
            // Whatever the results among the picks, a column misses at most one match.
            foreach (int[] r in new[] { new[] { 1, 1, 1, 4 }, new[] { 4, 4, 2, 2 }, new[] { 2, 1, 2, 4 } })
            {
                long[] hits = FCheck.count(new byte[] { (byte)r[0], (byte)r[1], (byte)r[2], (byte)r[3], 1, 1, 2, 4 }.Concat(Enumerable.Repeat((byte)1, 6)).ToArray());
                Assert.True(hits[13] + hits[14] > 0);
            }

            // A floating fall leaves one pick of house ב's double to each column.
            ft.checkFloatNefila.Checked = true;
            // Ticking the floating fall also ticks the fall box. The rerun then plays each row
            // once, so house ב's double no longer doubles the total.
            Assert.True(ft.checNefila.Checked);
            ft.bRunShita.PerformClick();
            Assert.Equal(rows.ToString(), ft.lTorim0.Text);
            ft.Close();
        }

        [Fact]
        public void TheColumnsShowSlipBySlipAndTheCheckCountsHitsPerLevel()
        {
            FToto ft = run();
            List<Tor> all = columns();
            ft.bView.PerformClick();
            FDisplay d = Application.OpenForms.OfType<FDisplay>().Last();
            // The display shows one heading item per slip, matching lTfasim0, and one item ending
            // in ')' per column in the store.
            Assert.Equal(ft.lTfasim0.Text, d.listTorim.Items.Cast<string>().Count(i => i.StartsWith("טופס")).ToString());
            Assert.Equal(all.Count, d.listTorim.Items.Cast<string>().Count(i => i.EndsWith(")")));
            d.Close();

            ft.bCheck.PerformClick();
            FCheck c = Application.OpenForms.OfType<FCheck>().Last();
            c.tResults.Text = "2 1 X X 1 1 X 2 1 1 1 1 1 1";
            c.bOk.PerformClick();
            // Fifteen levels, for 0 to 14 hits.
            Assert.Equal(15, c.listHits.Items.Count);
            // The same counts from the plain columns one by one.
            byte[] res = FCheck.parse(c.tResults.Text);
            long[] plain = new long[15];
            foreach (Tor t in all)
            {
                // A column with several picks on a line stands for several plain columns. hits
                // lists the hit count of each of them, starting from one empty column.
                IEnumerable<int> hits = new[] { 0 };
                for (int l = 0; l < 14; l++)
                {
                    // h is 1 when the result is among the line's picks. m counts the line's
                    // remaining picks, which miss. For a line with picks 1 and X and a result of
                    // 1, h = 1 and m = 1, so each plain column so far splits into one with a hit
                    // and one without.
                    int h = (t.b[l] & res[l]) > 0 ? 1 : 0, m = FToto.lSum[t.b[l]] - h;
                    hits = hits.SelectMany(k => Enumerable.Repeat(k + 1, h).Concat(Enumerable.Repeat(k, m))).ToList();
                }
                foreach (int k in hits) plain[k]++;
            }
            // listHits runs from 14 hits down to 0, each line giving the plain-column count for
            // that level.
            Assert.Equal(Enumerable.Range(0, 15).Reverse().Select(k => k + " פגיעות: " + plain[k] + " טורים"), c.listHits.Items.Cast<string>());
            Assert.True(plain[14] + plain[13] > 0);
            c.Close();
            ft.Close();
        }

        [Fact]
        public void ASessionSavesAndOpensAndColumnsImportFromATextFile()
        {
            FToto ft = run();
            ft.masterTable1.line[0].dBase();
            ft.bRunShita.PerformClick();
            string file = Path.Combine(Environment.CurrentDirectory, "a.tto");
            string torim = ft.lTorim0.Text, cost = ft.lCost0.Text;
            int count = MasterTable.store.count;
            ft.save(file);
            ft.Menu.MenuItems[0].MenuItems.Cast<MenuItem>().First(m => m.Text == "נקה טבלה").PerformClick();
            Assert.Null(MasterTable.store);
            Assert.Equal(0, ft.masterTable1.line[0].order[0]);

            ft.open(file);
            Assert.Equal(count, MasterTable.store.count);
            Assert.Equal(torim, ft.lTorim0.Text);
            Assert.Equal(cost, ft.lCost0.Text);
            Assert.Equal(new byte[] { 3, 1, 2, 4 }, ft.masterTable1.line[0].order);
            Assert.Equal(1, ft.masterTable1.line[4].b);
            Assert.True(((xButt)pick(ft.masterTable1.line[6], "lx")).k);
            Assert.False(((xButt)pick(ft.masterTable1.line[6], "l1")).k);
            Assert.True(ft.bSend.Enabled);
            // The double base comes back shown, and a toggle takes it off and counts again.
            Assert.True(ft.masterTable1.line[0].gameCtrl1.d);
            // dBase toggles, so this second call turns the double base off and house א's db count
            // drops to 0.
            ft.masterTable1.line[0].dBase();
            Assert.Equal(0, ft.masterTable1.bayt[0].db);

            // Each character is a line's pick mask. "3" is 1 or X, so the second line's two
            // doubles make 4 columns, and with the other two single columns the file gives 6.
            File.WriteAllLines("torim.txt", new[] { "12412412412412", "33111111111111", "11111111111114" });
            ft.masterTable1.loadStr(new[] { "torim.txt" });
            Assert.Equal("6", ft.lTorim0.Text);
            Assert.Equal(14, MasterTable.marked);
            // The 4-column line is too small for a system slip: it goes as single columns.
            Assert.Equal(6, MasterTable.store.count);
            Assert.Equal(0, MasterTable.store.shitati);
            ft.Close();
        }
        [Fact]
        public void EverySystemListedKeepsItsFallGuarantee()
        {
            foreach (int[] c in new[] { new[] { 2, 3, 1 }, new[] { 3, 0, 1 }, new[] { 1, 4, 2 }, new[] { 3, 2, 3 } })
            {
                // For each set of triples, doubles and falls, the first system the wizard lists
                // must leave no result uncovered within its fall count.
                string st = FToto.wizard.list(c[0], c[1], c[2])[0];
                Assert.Equal(0, uncovered(FToto.wizard.getShita(st), c[0], c[1], c[2]));
            }
            // The wizard's library holds 16 rows for 7 doubles at index 0.
            Assert.Equal(16, FToto.wizard.lib[0, 7, 0].GetLength(0));
            foreach (int[] c in new[] { new[] { 4, 3 }, new[] { 2, 2 }, new[] { 1, 7 } })
            {
                foreach (string st in FToto.tLib.getListRange(c[0], c[1]))
                {
                    byte[,] rows = FToto.tLib.getShita(st);
                    // A TLib system's listed column count is its rows times 3 for each triple, and
                    // 2 for each double, that is played full (mask 7) in the first row. The first
                    // number in the system's text is its fall count.
                    Assert.Equal(Wizard.numbers(st).Last(), rows.GetLength(0) * (int)Math.Pow(3, Enumerable.Range(0, c[0]).Count(i => rows[0, i] == 7)) * (int)Math.Pow(2, Enumerable.Range(c[0], c[1]).Count(i => rows[0, i] == 7)));
                    Assert.Equal(0, uncovered(rows, c[0], c[1], Wizard.numbers(st)[0]));
                }
            }
            // The 15 doubles a floating fall falls back on: 2048 columns, every result within one.
            byte[,] h = FToto.tLib.getShita(FToto.tLib.buildHeader(0, 15, "15 כפולים", 2048, 1));
            bool[] near = new bool[1 << 15];
            for (int r = 0; r < h.GetLength(0); r++)
            {
                int w = 0;
                // Bit i is set where the row plays the double's second outcome, mask 6.
                for (int i = 0; i < 15; i++) w |= (h[r, i] == 6 ? 1 : 0) << i;
                near[w] = true;
                // The row's word and its 15 one-flip neighbours are marked. 2048 rows × 16 = 32768
                // = 2 to the 15th, so covering every word means no two rows share a neighbour.
                for (int i = 0; i < 15; i++) near[w ^ 1 << i] = true;
            }
            Assert.Equal(2048, h.GetLength(0));
            Assert.All(near, Assert.True);

            // Exact conditions: whichever p of the n first picks come up, a column is within f of them.
            sideClasses.LaJola lj = new sideClasses.LaJola();
            foreach (int f in new[] { 1, 2, 3 })
            {
                foreach (string st in lj.listNefila(7, f))
                {
                    // p is the second number getXyz reads from the system's text; only sets of
                    // exactly p lines are tried.
                    int p = sideClasses.LaJola.getXyz(st)[1];
                    byte[,] rows = lj.getShita(7, st);
                    for (int set = 0; set < 1 << 7; set++)
                    {
                        if (Enumerable.Range(0, 7).Count(i => (set >> i & 1) == 1) != p) continue;
                        Assert.Contains(Enumerable.Range(0, rows.GetLength(0)), r =>
                        {
                            int k = 0;
                            // A row lists line numbers from 1 to 7, so k collects them as bits 0
                            // to 6. The row qualifies when k and the set differ on at most f
                            // lines.
                            for (int j = 0; j < rows.GetLength(1); j++) k |= 1 << rows[r, j] - 1;
                            return Enumerable.Range(0, 7).Count(i => ((k ^ set) >> i & 1) == 1) <= f;
                        });
                    }
                }
            }
        }

        [Fact]
        public void TheRunPlaysEachSystemRowOnItsHousesPicks()
        {
            FToto ft = open("טוטו 14");
            // A double-base triple (1X against 2) and two doubles: the 3 doubles' code, two columns.
            fill(ft, "1X2", "X1", "21", "1", "1", "1", "1", "1", "1", "1", "1", "1", "1", "1");
            ft.masterTable1.line[0].dBase();
            click(ft.bbA);
            click(ft.checkNefila);
            ft.listShitot.SelectedIndex = 0;
            Assert.Contains("[3 כפולים]", ft.lRemark.Text);
            ft.bRunShita.PerformClick();
            // The 1X column, too small for a system slip, goes as two single columns.
            Assert.Equal(new[] { "1,2,4", "2,2,4", "4,1,1" }, columns().Select(t => t.b[0] + "," + t.b[1] + "," + t.b[2]).OrderBy(x => x));

            // Favourite against the rest: 1, X and 2 (the first picks) where a row says so, the others elsewhere.
            ft.masterTable1.line[0].dBase();
            ft.listLaJola.SelectedIndex = ft.listLaJola.Items.Count - 1;
            byte[,] rows = ft.f1.laJola.getShita(3, (string)ft.listLaJola.SelectedItem);
            ft.bRunShita.PerformClick();
            // (A column left with a double goes as two single columns.)
            List<byte[]> want = new List<byte[]>();
            for (int r = 0; r < rows.GetLength(0); r++)
            {
                byte[] w = { 6, 1, 1 };
                for (int j = 0; j < rows.GetLength(1); j++) w[rows[r, j] - 1] = new byte[] { 1, 2, 4 }[rows[r, j] - 1];
                want.Add(w);
            }
            Assert.Equal(2, rows.GetLength(1));
            // The plain columns spanned by the expected rows, as products of each mask's count in
            // lSum, add up to the columns the run stored.
            Assert.Equal(want.Sum(w => w.Aggregate(1, (x, b) => x * FToto.lSum[b])), columns().Sum(t => t.sum));
            // Every stored column stays inside one expected row, pick by pick, whether or not it
            // was split.
            Assert.All(columns(), t => Assert.Contains(want, w => Enumerable.Range(0, 3).All(i => (t.b[i] & ~w[i]) == 0)));
            ft.Close();
        }

        [Fact]
        public void CutToSizePutsFiveSystemsOrTenSinglesOnASlip()
        {
            FToto ft = open("טוטו 14");
            MasterTable.marked = 5;
            Store s = new Store(5);
            MasterTable.store = s;
            // Mask 3 holds two picks, so each of these 7 columns spans 2 plain columns; the 13
            // columns after them are singles.
            for (int i = 0; i < 7; i++) s.push(new Tor(new byte[] { 3, 1, 1, 1, 1 }, 0, 0));
            for (int i = 0; i < 13; i++) s.push(new Tor(new byte[] { 1, 2, 4, 1, 2 }, 0, 0));
            s.cutToSize();
            // The last system slip would hold too few columns: they go as singles.
            Assert.Equal(7 * 2 + 13, s.sum);
            // Five system columns fill the first slip. The last two, split into 4 singles, join
            // the 13 singles, making 17, which go as 10 and then 7.
            Assert.Equal(new[] { 5, 10, 7 }, slips().Select(t => t.Length));
            Assert.True(slips()[0].All(t => t.sum == 2));
            Assert.True(slips().Skip(1).SelectMany(t => t).All(t => t.sum == 1));
            Assert.Equal(3, new Tofes(ft).getTofesNum());
            // A system column is at most 86 columns.
            MasterTable.store = s = new Store(5);
            // Five full lines span 3 to the 5th = 243 columns. Splitting one line into its three
            // picks leaves three columns of 3 to the 4th = 81 each, within the limit.
            s.push(new Tor(new byte[] { 7, 7, 7, 7, 7 }, 0, 0));
            s.cutToSize();
            Assert.Equal(new[] { 81, 81, 81 }, slips().Single().Select(t => t.sum));
            ft.Close();
        }

        static List<Tor[]> slips()
        {
            List<Tor[]> l = new List<Tor[]>();
            // A null window is passed and Tofes iterates the static store. onTofes tells how many
            // of torim belong to the current slip.
            Tofes tofes = new Tofes(null);
            while (tofes.isNext())
            {
                tofes.nextTofes();
                l.Add(tofes.torim.Take(tofes.onTofes).ToArray());
            }
            return l;
        }

        [Fact]
        public void TheCostIsTheColumnsAtTheColumnPriceAndTwiceWithThe17thLine()
        {
            FToto ft = open("טוטו 16");
            string[] lines = ones(16);
            lines[0] = "1X";
            lines[1] = "X2";
            fill(ft, lines);
            ft.bRunShita.PerformClick();
            Assert.Equal("4", ft.lTorim0.Text);
            Assert.Equal("4.00 שח", ft.lCost0.Text);
            // Two picks on the 17th line double the columns to 8. Each column then costs twice as
            // much, giving 16.
            ft.masterTable1.line[16].lxInsert(1);
            ft.masterTable1.line[16].lxInsert(4);
            ft.bRunShita.PerformClick();
            Assert.Equal("8", ft.lTorim0.Text);
            Assert.Equal("16.00 שח", ft.lCost0.Text);
            ft.Close();
        }
        /// <summary>Toto 16 run to a few system and single slips.</summary>
        static FToto slips16()
        {
            // Three triples and three doubles go to house א and the two "X2/ב" doubles to house ב.
            // Running the first 1-fall system yields both system slips and single slips.
            FToto ft = open("טוטו 16");
            string[] lines = ones(16);
            lines[0] = lines[1] = lines[2] = "1X2";
            lines[3] = lines[4] = lines[5] = "1X";
            lines[6] = lines[7] = "X2/ב";
            fill(ft, lines);
            click(ft.bbA);
            click(ft.checkNefila);
            ft.listNefila1.SelectedIndex = 0;
            ft.bRunShita.PerformClick();
            return ft;
        }

        static void send(FToto ft, EguNew egu)
        {
            // Opened as FToto.send opens it; the sending loop closes it when done.
            FToto16 f = new FToto16(egu, new Tofes(ft), FToto.name);
            f.Shown += (o, e) => ((Button)f.Controls["bStart"]).PerformClick();
            f.ShowDialog();
            Assert.True(f.sendFinished);
        }

        [Fact]
        public void SendIsRefusedAtTheLicenceGateAndBehindItEverySlipReachesTheTerminal()
        {
            FToto ft = slips16();
            List<logOnArgs> refused = new List<logOnArgs>();
            // The window's own lg handler is swapped for one that records the event. The licence
            // refusal then shows up as a logOnArgs with manoy set, and no send window opens.
            ft.lg -= ft.f1.trnsJob_lg;
            ft.lg += (o, e) => refused.Add(e);
            ft.bSend.PerformClick();
            Assert.True(refused.Single().manoy);
            Assert.Empty(Application.OpenForms.OfType<FToto16>());

            int n = new Tofes(ft).getTofesNum();
            Assert.True(n > 2);
            // Behind the gate, the Line fixture's egu sends all n slips, and its terminal reports
            // every one accepted.
            using (Line line = new Line(ft.f1, true))
            {
                send(ft, line.egu);
                Assert.True(Program.WaitFor(() => line.heard("session ended, " + n + " slips accepted"), 5));
                Assert.True(line.heard("slip accepted: DRAW TOTO_16_ADDON, 5 bets"));
            }
            ft.Close();
        }

        [Fact]
        public void IgnoringAFailedSlipGoesOnWithTheNextOne()
        {
            FToto ft = slips16();
            List<string> got = new List<string>();
            // The Line is made with false, and the test opens line.term itself to answer as the
            // terminal.
            using (Line line = new Line(ft.f1, false))
            using (SerialPort t = new SerialPort(line.term, 115200, Parity.None, 8, StopBits.One))
            {
                t.Open();
                // The terminal's side: refuses the first slip, takes the others.
                Thread terminal = new Thread(() =>
                {
                    while (true)
                    {
                        // The size of the payload is read from offset 8 of the 16-byte header. The
                        // reply copies the first eight header bytes, then writes its own size, the
                        // getSunCrc32 checksum at offset 12, and the text.
                        byte[] head = read(t, 16);
                        byte[] payload = read(t, (int)BitConverter.ToUInt32(head, 8));
                        got.Add(Encoding.UTF8.GetString(payload));
                        byte[] text = Encoding.UTF8.GetBytes(got.Count == 1 ? "סירוב" : "OK");
                        byte[] f = new byte[16 + text.Length];
                        Array.Copy(head, f, 8);
                        BitConverter.GetBytes((uint)text.Length).CopyTo(f, 8);
                        BitConverter.GetBytes(line.egu.getSunCrc32(text)).CopyTo(f, 12);
                        text.CopyTo(f, 16);
                        t.Write(f, 0, f.Length);
                        // The empty payload closes the session; it is answered and then the thread
                        // ends.
                        if (payload.Length == 0) return;
                    }
                });
                terminal.IsBackground = true;
                terminal.Start();
                // The question after the failure, answered Ignore.
                Thread user = new Thread(() =>
                {
                    Form box = null;
                    // Waits up to 20 for the failure question. Setting DialogResult on a modal
                    // form closes it, and Invoke does this on the form's UI thread.
                    Program.WaitFor(() => (box = Application.OpenForms.Cast<Form>().FirstOrDefault(b => b.Text == "תקלת שידור")) != null, 20);
                    box.Invoke((MethodInvoker)(() => box.DialogResult = DialogResult.Ignore));
                });
                // Both helper threads are background threads, so neither keeps the process alive
                // if the test fails before they finish.
                user.IsBackground = true;
                user.Start();
                send(ft, line.egu);
                Assert.True(terminal.Join(5000));
            }
            List<string> slips = new List<string>();
            Tofes tofes = new Tofes(ft);
            while (tofes.isNext())
            {
                tofes.nextTofes();
                MemoryStream m = new MemoryStream();
                // The expected payloads are each slip serialized as TotoSlip.Slip, read back in
                // the same Tofes order the sending window used.
                new DataContractJsonSerializer(typeof(zennoLin.egu_terminal.TotoSlip.Slip)).WriteObject(m, new zennoLin.egu_terminal.TotoSlip.Slip(tofes));
                slips.Add(Encoding.UTF8.GetString(m.ToArray()));
            }
            // Each slip once, the refused first one not again, then the session's end.
            Assert.Equal(slips.Concat(new[] { "" }), got);
            ft.Close();
        }

        static byte[] read(SerialPort p, int n)
        {
            byte[] b = new byte[n];
            // SerialPort.Read can return fewer bytes than asked, so the loop reads until all n
            // bytes have arrived.
            for (int at = 0; at < n; ) at += p.Read(b, at, n - at);
            return b;
        }
        [Fact]
        public void ThePrinterOffsetsForTotoAreKeptInTheirOwnFile()
        {
            FToto ft = open("טוטו עולמי");
            Assert.Equal(15, ft.masterTable1.line.Count(l => l.Visible));
            ft.Menu.MenuItems[0].MenuItems.Cast<MenuItem>().First(m => m.Text == "הגדרת מדפסת").PerformClick();
            zennoLin.lotto.FPrintParam f = Application.OpenForms.OfType<zennoLin.lotto.FPrintParam>().Last();
            f.numericHorizontal.Value = 12;
            f.numericVertical.Value = 130;
            ((Button)f.Controls.Find("bSave", true)[0]).PerformClick();
            Assert.True(File.Exists("pToto.prm"));
            // A new PToto reads the saved offsets back from pToto.prm, apart from the window that
            // saved them.
            PToto p = new PToto(ft);
            Assert.Equal(12, p.horizontal);
            Assert.Equal(130, p.vertical);
            ft.Close();
        }
    }
}
