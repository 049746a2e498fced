/*
 * Drives the Toto window's strategy tree and checks the columns each run keeps against a count
 * made by brute force here. A pick is a bit, with 1 standing for 1, 2 for X and 4 for 2, so one
 * table column holding several bits per line stands for many plain columns, and singles lists them
 * all. expected filters those plain columns with a predicate. output reads what the run left in
 * the static MasterTable.store. run clears the root, adds the nodes and replaces the static store
 * with a single column made from the marked table before calling runStrategy, so no run sees an
 * earlier run's columns. Modal dialogs are answered through answer, which must be called before
 * the click that opens the dialog.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;
using zennoLin;
using zennoLin.toto;
using zennoLin.toto.nodes;

namespace WelveRen.Tests
{
    /// <summary>The Toto window's strategy tree, its nodes and tools.</summary>
    public class StrategyTests
    {
        /// <summary>Marks the table, a line a word of its picks (1, X, 2) in order.</summary>
        static FToto table(string game, params string[] lines)
        {
            // Each character of a line string inserts one pick on that table line: '1' gives 1,
            // 'X' gives 2, and any other character gives 4. For example, "1X2" marks all three
            // picks.
            FToto ft = TotoTests.open(game);
            for (int l = 0; l < lines.Length; l++)
            {
                foreach (char c in lines[l]) ft.masterTable1.line[l].lxInsert(c == '1' ? (byte)1 : c == 'X' ? (byte)2 : (byte)4);
            }
            return ft;
        }

        /// <summary>
        /// Six lines are open and eight are fixed to 1, which gives 3·3·2·2·2·3 = 216 plain
        /// columns.
        /// </summary>
        static readonly string[] six = { "1X2", "1X2", "X2", "12", "1X", "1X2", "1", "1", "1", "1", "1", "1", "1", "1" };

        /// <summary>Answers the next modal window of type T once it shows.</summary>
        static void answer<T>(Action<T> act) where T : Form
        {
            // This is the Windows Forms timer, so its ticks run on the UI thread's message loop.
            // ShowDialog keeps that loop pumping, so the tick fires while the opening click is
            // still blocked.
            Timer t = new Timer();
            t.Interval = 100;
            t.Tick += (o, e) =>
            {
                // The newest visible form of type T is taken, and the timer stops before the
                // action, so the action runs only once.
                T f = Application.OpenForms.OfType<T>().LastOrDefault(x => x.Visible);
                if (f == null) return;
                t.Stop();
                act(f);
            };
            t.Start();
        }

        static void ok(Form f)
        {
            ((Button)f.Controls.Find("bOk", true)[0]).PerformClick();
        }

        static void popup(MenuItem m)
        {
            // OnPopup is protected, so it is called through reflection to raise Popup and make a
            // menu that fills itself on popup build its items without being opened.
            typeof(MenuItem).GetMethod("OnPopup", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(m, new object[] { EventArgs.Empty });
        }

        static MenuItem item(Menu m, string text)
        {
            return m.MenuItems.Cast<MenuItem>().First(i => i.Text == text);
        }

        static EnodeMinMax range(FToto ft, int min, int max)
        {
            // The tree's range editor is the last EnodeMinMax among treeShita's controls. comboAd
            // takes the width of the range, so range(ft, 3, 6) selects index 3 in comboM and index
            // 3 in comboAd.
            EnodeMinMax e = ft.treeShita.Controls.OfType<EnodeMinMax>().Last();
            e.comboM.SelectedIndex = min;
            e.comboAd.SelectedIndex = max - min;
            e.bOk.PerformClick();
            return e;
        }

        /// <summary>The plain columns a column stands for, as text (1 X 2 a line).</summary>
        static IEnumerable<string> singles(byte[] b)
        {
            // The list starts with one empty prefix, and each line multiplies it by the number of
            // bits set on that line. For example, the picks {3, 1} give "1" and "X" after the
            // first line, then "11" and "X1". Each text is the one FToto.X12 holds for the bit.
            IEnumerable<string> r = new[] { "" };
            foreach (byte m in b)
            {
                byte mm = m;
                // ToList fixes each step's result, so the chain of SelectMany calls is not
                // evaluated again for each later line.
                r = r.SelectMany(p => new[] { 1, 2, 4 }.Where(x => (mm & x) > 0).Select(x => p + FToto.X12[x])).ToList();
            }
            return r;
        }

        static byte[] picks(string s)
        {
            // This reverses the text of one plain column back into pick bits, so a predicate can
            // test it like a stored column.
            return s.Select(c => c == '1' ? (byte)1 : c == 'X' ? (byte)2 : (byte)4).ToArray();
        }

        static List<string> output()
        {
            List<string> l = new List<string>();
            // initNext rewinds the store for reading. A stored Tor may still hold several picks on
            // a line, so it is expanded, and the ordinal sort lets the result be compared with
            // expected as an ordered list.
            MasterTable.store.initNext();
            while (MasterTable.store.isNextOut()) l.AddRange(singles(MasterTable.store.nextTor().b));
            l.Sort(StringComparer.Ordinal);
            return l;
        }

        /// <summary>The table's plain columns that pass.</summary>
        static List<string> expected(FToto ft, Func<byte[], bool> pass)
        {
            // getFirst gives the table's marked column, the same one that run pushes as the
            // store's only starting column.
            List<string> l = singles(ft.masterTable1.getFirst()).Where(s => pass(picks(s))).ToList();
            l.Sort(StringComparer.Ordinal);
            return l;
        }

        /// <summary>Runs the table's columns, as one hand-made column, through the root over nodes.</summary>
        static List<string> run(FToto ft, params ENode[] nodes)
        {
            ENode root = (ENode)ft.treeShita.Nodes[0];
            // Clearing first means each call tests only the given nodes. The new Store, sized by
            // MasterTable.marked, takes the whole marked table as one column.
            root.clean();
            foreach (ENode n in nodes) root.Nodes.Add(n);
            root.setMinMax();
            MasterTable.store = new Store(MasterTable.marked);
            MasterTable.store.push(new Tor(ft.masterTable1.getFirst(), 0, 0));
            ft.runStrategy();
            return output();
        }

        static NodeTnay tnay(int min, int max, params int[] lines)
        {
            byte[] basis = new byte[MasterTable.marked];
            foreach (int l in lines) basis[l] = 1;
            return new NodeTnay("תנאי", new[] { lines.Select(l => (byte)l).ToArray(), basis, new[] { (byte)lines.Length } }) { min = min, max = max };
        }

        static int count(byte[] s, params int[] lines)
        {
            // Counts the listed lines whose pick is exactly 1.
            return lines.Count(l => s[l] == 1);
        }

        [Fact]
        public void TheTreeMenuAddsEveryNodeUnderTheSelectedJunctionEditsRangesAndDeletes()
        {
            FToto ft = table("טוטו 14", six);
            ENode root = (ENode)ft.treeShita.Nodes[0];
            // Adding a junction puts it under the root and selects it, so the nodes added next go
            // under it.
            ft.menuAddJunction.PerformClick();
            ENode j = (ENode)root.Nodes[0];
            Assert.Equal("צומת", j.st);
            Assert.Same(j, ft.treeShita.SelectedNode);
            // A lower child index is nearer the front, so the strategy panel must lie above pB.
            Assert.True(ft.Controls.GetChildIndex(ft.pStrategy) < ft.Controls.GetChildIndex(ft.pB));

            ft.menuAddTnay.PerformClick();
            FEditTnay fe = Application.OpenForms.OfType<FEditTnay>().Last();
            ComboBox[] box = (ComboBox[])typeof(FEditTnay).GetField("box", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(fe);
            box[0].Text = "1";
            box[1].Text = "X";
            fe.comboBox1.SelectedIndex = 1;
            fe.bOk.PerformClick();
            // The junction is selected again so the next menu add goes under it.
            ft.treeShita.SelectedNode = j;
            int gap = -1;
            // comboBox2 also takes the width of the range, so indices 2 and 1 give min 2 and max 3
            // for this run node, as the asserted ranges show.
            answer<FMinMax>(f => { gap = f.comboBox1.Top - 30 * 5; f.comboBox1.SelectedIndex = 2; f.comboBox2.SelectedIndex = 1; ok(f); });
            item(ft.menuAddRetzef, "רצף 1").PerformClick();
            // The range dialog is as high as its five lines.
            Assert.InRange(gap, 0, 29);
            ft.menuAddShbirot.PerformClick();
            range(ft, 3, 6);
            ft.treeShita.SelectedNode = j;
            answer<FGadolKatan>(f => { ((ComboBox)f.Controls.Find("comboBox1", true)[0]).SelectedIndex = 1; ok(f); });
            item(item(ft.menuAddGK, "בסיס ראשון"), "בסיס שני").PerformClick();
            // Index 10 in comboRitzpa and index 70 in comboGag become the surprise node's min 10
            // and max 70.
            answer<FOddsMinMax>(f => { f.comboRitzpa.SelectedIndex = 10; f.comboGag.SelectedIndex = 70; f.bOk.PerformClick(); });
            ft.menuAddOdds.PerformClick();
            MenuItem falls = item(ft.menuAddFall, "בסיס ראשון");
            popup(falls);
            // After popup, the falls submenu lists listNefila(6, f) for f = 1, 2 and 3,
            // concatenated in that order.
            Assert.Equal(new[] { 1, 2, 3 }.SelectMany(f => ft.f1.laJola.listNefila(6, f)), falls.MenuItems.Cast<MenuItem>().Select(m => m.Text));
            falls.MenuItems[0].PerformClick();
            answer<FTzMinMax>(f => { f.comboBox1.SelectedIndex = 1; f.comboBox2.SelectedIndex = 1; ok(f); });
            item(item(ft.menuAddTz, "2 משחקים"), "X-1").PerformClick();

            // The seven nodes stay in the order they were added. Their min and max values below
            // come from the dialog choices above.
            Assert.Equal(new[] { typeof(NodeTnay), typeof(RetzefNode), typeof(ShbirotNode), typeof(GadolKatanNode), typeof(OddsNode), typeof(tFallNode), typeof(TzNode) },
                j.Nodes.Cast<TreeNode>().Select(n => n.GetType()));
            Assert.Equal(new[] { "תנאי", "רצף 1", "שבירות", "בסיס ראשון-בסיס שני", "צפי הפתעות", falls.MenuItems[0].Text, "צורה X-1" }, j.Nodes.Cast<ENode>().Select(n => n.st));
            Assert.Equal(new[] { 1, 2, 3, 0, 10, 0, 1 }, j.Nodes.Cast<ENode>().Select(n => n.min));
            Assert.Equal(new[] { 2, 3, 6, 0, 70, 0, 2 }, j.Nodes.Cast<ENode>().Select(n => n.max));
            Assert.Contains(" 1 הפרש", j.Nodes[3].Text);
            Assert.Equal(new byte[] { 0, 1 }, ((NodeTnay)j.Nodes[0]).index.Take(2));
            Assert.Equal(new byte[] { 1, 2 }, ((NodeTnay)j.Nodes[0]).basis.Take(2));
            Assert.Equal(new byte[] { 2, 1 }, ((TzNode)j.Nodes[6]).tzora);
            Assert.StartsWith("צומת:", j.Text);
            // With seven children added, the junction's range reads 7 to 7 of 7.
            Assert.EndsWith("מ  7 עד  7 מתוך  7", j.Text);

            // The junction's range in its editor in the tree; a node removed.
            ft.treeShita.SelectedNode = j;
            ft.menuEditNode.PerformClick();
            // The editor offers 8 minimums, 0 through 7, for seven children. After OK the editor
            // leaves the tree.
            Assert.Equal(8, range(ft, 5, 6).comboM.Items.Count);
            Assert.Equal("מ  5 עד  6 מתוך  7", j.Text.Substring(j.Text.Length - 18));
            Assert.Empty(ft.treeShita.Controls.OfType<EnodeMinMax>());
            ft.treeShita.SelectedNode = j.Nodes[2];
            // Deleting the break-count node leaves six children, and the junction's max drops from
            // 7 to 6 with it.
            ft.menuDeleteNode.PerformClick();
            Assert.Equal(6, j.Nodes.Count);
            Assert.Equal(6, j.max);
            ft.Close();
        }

        [Fact]
        public void TheRunFiltersTheColumnsThroughTheTreeAndShowsEachNodesCount()
        {
            FToto ft = table("טוטו 14", six);
            ft.menuAddJunction.PerformClick();
            ENode j = (ENode)ft.treeShita.SelectedNode;
            j.Nodes.Add(tnay(2, 3, 0, 1, 3, 4, 5));
            answer<FMinMax>(f => { f.comboBox1.SelectedIndex = 1; f.comboBox2.SelectedIndex = 1; ok(f); });
            item(ft.menuAddRetzef, "רצף X").PerformClick();
            ft.bRunShita.PerformClick();
            // Two to three 1s on the lines holding 1, and on the lines holding X, the Xs in runs of one or two.
            int[] x = { 0, 1, 2, 4, 5 };
            List<string> want = expected(ft, s => count(s, 0, 1, 3, 4, 5) >= 2 && count(s, 0, 1, 3, 4, 5) <= 3 && runs(s, x, 2).Max() <= 2 && runs(s, x, 2).Max() >= 1);
            Assert.Equal(want, output());
            // The count of kept columns shows in lTorim0 and at the end of both the junction's and
            // the root's text.
            Assert.Equal(want.Count.ToString(), ft.lTorim0.Text);
            Assert.EndsWith(want.Count.ToString(), j.Text);
            Assert.EndsWith(want.Count.ToString(), ft.treeShita.Nodes[0].Text);
            Assert.True(ft.Controls.GetChildIndex(ft.pStrategy) < ft.Controls.GetChildIndex(ft.pB));
            // Run again: each node counts afresh.
            string[] texts = all((ENode)ft.treeShita.Nodes[0]).Select(n => n.Text).ToArray();
            ft.bRunShita.PerformClick();
            // The texts must match after a second run, so the per-node counts are reset between
            // runs rather than added to.
            Assert.Equal(texts, all((ENode)ft.treeShita.Nodes[0]).Select(n => n.Text));
            ft.Close();

            // A system's many columns through a node passing all: the root counts every one.
            ft = TotoTests.run();
            ENode root = (ENode)ft.treeShita.Nodes[0];
            // Fourteen lines allow at most 13 changes between neighbouring lines, so a break range
            // of 0 to 13 keeps every column.
            root.Nodes.Add(new ShbirotNode(0, 13));
            root.setMinMax();
            ft.bRunShita.PerformClick();
            Assert.EndsWith(" " + ft.lTorim0.Text, root.Text);
            ft.Close();
        }

        [Fact]
        public void AStrategyIsSavedAndOpenedAndAJunctionKeptInTheLibrary()
        {
            FToto ft = table("טוטו 14", six);
            ENode root = (ENode)ft.treeShita.Nodes[0];
            ENode j = new ENode("צומת");
            foreach (ENode n in new ENode[] { tnay(1, 2, 0, 1, 3), new TzNode("צורה 1-X", new byte[] { 1, 2 }) { min = 0, max = 1, sibovi = false },
                new ShbirotNode(2, 5), new RetzefNode("רצף מבסיס ראשון", ft.buildShBase(1)) { min = 1, max = 2 } }) j.Nodes.Add(n);
            // A junction passes a column when the number of its children passing that column lies
            // between its min and max, so here three or four of the four must pass.
            j.min = 3;
            j.max = 4;
            byte[][] gk = ft.buildGK("בסיס ראשון-בסיס שני");
            List<string> first = run(ft, j, new OddsNode("צפי הפתעות", 14, odds(), 20, 0, 80, 0), new GadolKatanNode("בסיס ראשון-בסיס שני", 14, gk[0], gk[1], 1));
            Assert.NotEmpty(first);
            // Each node's type name and text are recorded in preorder, so a reopened tree must
            // match in shape, kind, range and count.
            string[] texts = all(root).Select(n => n.GetType().Name + n.Text).ToArray();
            string file = Path.Combine(Environment.CurrentDirectory, "a.stg");
            ft.saveStrategy(file);
            root.clean();
            ft.openStrategy(file);
            Assert.Equal(texts, all(root).Select(n => n.GetType().Name + n.Text));
            Assert.False(((TzNode)root.Nodes[0].Nodes[1]).sibovi);
            // A fresh store of 14 lines holding the marked column lets the reopened tree run from
            // the same start as the first run.
            MasterTable.store = new Store(14);
            MasterTable.store.push(new Tor(ft.masterTable1.getFirst(), 0, 0));
            ft.runStrategy();
            Assert.Equal(first, output());
            // A loaded node's editor changes it in place.
            ft.treeShita.SelectedNode = root.Nodes[0].Nodes[2];
            ft.menuEditNode.PerformClick();
            // Index 2 of the break-count node is edited in place: its max becomes 4 and no node is
            // added.
            range(ft, 2, 4);
            Assert.Equal(4, ((ENode)root.Nodes[0].Nodes[2]).max);
            ft.treeShita.SelectedNode = root.Nodes[0].Nodes[0];
            ft.menuEditNode.PerformClick();
            FEditTnay fe = Application.OpenForms.OfType<FEditTnay>().Last();
            // With comboBox2 at index 0, the range narrows to 1 to 1, while the three lines and
            // the child count stay the same.
            fe.comboBox2.SelectedIndex = 0;
            fe.bOk.PerformClick();
            NodeTnay t = (NodeTnay)root.Nodes[0].Nodes[0];
            Assert.Equal(new byte[] { 0, 1, 3 }, t.index.Take(t.length));
            Assert.Equal(new[] { 1, 1 }, new[] { t.min, t.max });
            Assert.Equal(4, root.Nodes[0].Nodes.Count);

            // The library: the junction as a file, back as a new junction needing all its nodes.
            ft.treeShita.SelectedNode = root.Nodes[0];
            ft.saveLib(Path.Combine(Environment.CurrentDirectory, "j.slb"));
            ft.treeShita.SelectedNode = root;
            ft.openLib(Path.Combine(Environment.CurrentDirectory, "j.slb"));
            // The root held the junction, the surprise node and the base-against-base node, so the
            // junction read back from the library becomes child 3. Its range is 4 to 4, one for
            // each of its four children.
            ENode lib = (ENode)root.Nodes[3];
            Assert.Equal(all((ENode)root.Nodes[0]).Skip(1).Select(n => n.GetType().Name + n.st), all(lib).Skip(1).Select(n => n.GetType().Name + n.st));
            Assert.Equal(4, lib.min);
            Assert.Equal(4, lib.max);
            ft.Close();
        }

        [Fact]
        public void ARunAndACompareKeepTheirRuleOnEveryRunAndARunKeepingNoColumnShowsNone()
        {
            FToto ft = table("טוטו 14", "1X", "1", "1", "1X", "1X", "1X", "1X2", "1X2", "1", "1", "1", "1", "1", "1");
            // An X alone on the lines holding X, never two in a row.
            int[] x = { 0, 3, 4, 5, 6, 7 };
            Assert.Equal(expected(ft, s => runs(s, x, 2).Max() == 1), run(ft, new RetzefNode("רצף X", ft.buildBase(2)) { min = 1, max = 1 }));
            // Second picks against the surprises by 5, less the four lines holding a second pick alone: the same on every run.
            byte[][] gk = ft.buildGK("בסיס שני-הפתעות");
            GadolKatanNode g = new GadolKatanNode("בסיס שני-הפתעות", 14, gk[0], gk[1], 5);
            List<string> want = expected(ft, s => new[] { 6, 7 }.Count(l => s[l] == 2) - new[] { 6, 7 }.Count(l => s[l] == 4) >= 1);
            Assert.Equal(want, run(ft, g));
            Assert.Equal(want, run(ft, g));

            // A strategy keeping no column: the run shows none.
            ENode root = (ENode)ft.treeShita.Nodes[0];
            root.clean();
            // Two 1s on a single line cannot occur, so this strategy keeps no column.
            root.Nodes.Add(tnay(2, 2, 0));
            root.setMinMax();
            ft.bRunShita.PerformClick();
            Assert.Equal("0", ft.lTorim0.Text);
            ft.Close();
        }

        static readonly string[] sixteen = { "1X2", "1X2", "X2", "12", "1X", "1X2", "1", "1", "1", "1", "1", "1", "1", "1", "1", "X" };

        [Fact]
        public void TheOddsTableShowsTheRoundsOddsAndExpectedSurprisesKeepTheirRange()
        {
            FToto ft = table("טוטו 16", sixteen);
            // A match priced in the Winner program takes its multipliers as percents, the others the odds service's.
            object service = Activator.CreateInstance(typeof(FToto).Assembly.GetType("sideClasses.totozilaUpdate.SUpdate"));
            // The service's getOdds returns one flat array with three values per line. Line l
            // reads the values at 3l, 3l+1 and 3l+2.
            int[] inet = (int[])service.GetType().GetMethod("getOdds").Invoke(service, null);
            int winner = 0;
            for (int l = 0; l < 17; l++)
            {
                zennoLin.totozilaUpdate.DMachzor.toto166Row m = Form1.dMachzor1.toto166[l];
                DataRowsOf w = new DataRowsOf(Form1.dMachzor1.winnerr.Select("code0=" + m.code0 + " AND code1=" + m.code1));
                // A match found in winnerr by both team codes gets its three multipliers converted
                // by kofl2histabrot, and any other match takes the service's values.
                int[] want = w.row == null ? inet.Skip(3 * l).Take(3).ToArray()
                    : sideClasses.OddsCalc.kofl2histabrot(new[] { Convert.ToSingle(w.row.מכפיל_בית), Convert.ToSingle(w.row.מכפיל_תיקו), Convert.ToSingle(w.row.מכפיל_חוץ) });
                winner += w.row == null ? 0 : 1;
                Assert.Equal(want, ft.oddsTable1.line[l].p);
                Assert.Equal(want[0].ToString(), ft.oddsTable1.line[l].l1.Text);
            }
            // At least one line from each source is required, so both paths are exercised.
            Assert.InRange(winner, 1, 16);
            // Filled again in the background, the rows come back the same, made on the window's thread.
            OddsTable ot = ft.oddsTable1;
            int[,] before = ot.getOdds();
            PiLine[] old = ot.line;
            ot.setFt(Form1.dMachzor1, 17, 96);
            // setFt refills the table in the background. DoEvents pumps the loop until a new array
            // of 17 lines has every line placed on the table.
            Assert.True(Program.WaitFor(() => { Application.DoEvents(); return ot.line != old && ot.Controls.Count == 17 && ot.line.All(p => p != null && p.Parent == ot); }, 10));
            Assert.Equal(before, ot.getOdds());
            // InvokeRequired is false on each line, so the line was created on the test's UI
            // thread.
            Assert.All(ot.line, p => Assert.False(p.InvokeRequired));
            // A table of 33 rows is saved and read back whole.
            OddsTable a = new OddsTable(), b = new OddsTable();
            a.setFtDirect(Form1.dMachzor1, 33, 88);
            b.setFtDirect(Form1.dMachzor1, 33, 88);
            // Changing row 20 means the round trip must carry edited values, not just the
            // defaults.
            a.line[20].setOdds(50, 30, 20);
            MemoryStream file = new MemoryStream();
            a.save(file, new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter());
            file.Position = 0;
            b.load(file, new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter());
            Assert.Equal(a.getOdds(), b.getOdds());
            // Position equals Length, so load read the stream to its end.
            Assert.Equal(file.Length, file.Position);

            int[,] shown = null;
            answer<FOddsMinMax>(f => { shown = f.table; f.comboRitzpa.SelectedIndex = 30; f.comboGag.SelectedIndex = 70; f.bOk.PerformClick(); });
            ft.menuAddOdds.PerformClick();
            Assert.Equal(ft.oddsTable1.getOdds(), shown);
            OddsNode on = (OddsNode)ft.treeShita.Nodes[0].Nodes[0];
            Assert.Contains("מ 30 עד 70", on.Text);
            ft.bRunShita.PerformClick();
            List<string> kept = output();
            List<string> all = singles(ft.masterTable1.getFirst()).ToList();
            // The 30 to 70 range must keep some columns and drop some.
            Assert.InRange(kept.Count, 1, all.Count - 1);
            foreach (string c in all)
            {
                double pct = on.z_eval(picks(c));
                // The half-point margins allow for rounding at the bounds, for example 29.6 kept
                // or 69.6 dropped.
                if (kept.Contains(c)) Assert.InRange(pct, 29.5, 70.5);
                else Assert.True(pct < 30.5 || pct > 69.5);
            }
            ft.Close();
        }

        class DataRowsOf
        {
            internal zennoLin.totozilaUpdate.DMachzor.winnerrRow row;

            internal DataRowsOf(System.Data.DataRow[] rows)
            {
                // Holds the first matching winnerr row, or null when no row matches.
                row = rows.Length > 0 ? (zennoLin.totozilaUpdate.DMachzor.winnerrRow)rows[0] : null;
            }
        }

        [Fact]
        public void FallsByTheOddsLuckAndTheStatusSnapshotOpenFromTheToolsMenu()
        {
            FToto ft = table("טוטו 16", sixteen);
            MenuItem tools = item(ft.Menu, "כלים");
            popup(tools);
            // The status snapshot stays disabled until a run has filled the store.
            Assert.False(item(tools, "תמונת מצב").Enabled);
            item(tools, "נפילות לפי יחסים").PerformClick();
            FOddsNefila fn = Application.OpenForms.OfType<FOddsNefila>().Last();
            Assert.Equal(ft.oddsTable1.getOdds(), fn.table);
            fn.comboLength.Text = "12";
            fn.bRun.PerformClick();
            List<string> cols = output();
            // A length of 12 yields between 11 and 20 columns here, and each must be a plain
            // column of the table.
            Assert.InRange(cols.Count, 11, 20);
            Assert.Equal(cols.Count.ToString(), ft.lTorim0.Text);
            // Single columns of the table's picks, each two apart on three lines or more (one fall).
            List<string> wheel = singles(ft.masterTable1.getFirst()).ToList();
            Assert.All(cols, c => Assert.Contains(c, wheel));
            for (int a = 0; a < cols.Count; a++)
                for (int b = a + 1; b < cols.Count; b++) Assert.True(Enumerable.Range(0, 16).Count(l => cols[a][l] != cols[b][l]) >= 3);
            fn.Close();

            item(tools, "מזל").PerformClick();
            FMazal mz = Application.OpenForms.OfType<FMazal>().Last();
            ((Button)mz.Controls.Find("button1", true)[0]).PerformClick();
            // Six columns of seven doubles, then 200 single columns.
            Assert.Equal((6 * 128 + 200).ToString(), ft.lTorim0.Text);
            mz.Close();

            popup(tools);
            item(tools, "תמונת מצב").PerformClick();
            FMatzav st = Application.OpenForms.OfType<FMatzav>().Last();
            OddsTable ot = (OddsTable)st.Controls.Find("oddsTable1", true)[0];
            // The snapshot's odds rows must equal the shares the store computed after the lucky
            // run.
            int[,] share = MasterTable.store.getOdds();
            for (int l = 0; l < 16; l++) Assert.Equal(new[] { share[l, 0], share[l, 1], share[l, 2] }, ot.line[l].p);
            Assert.Contains(st.Controls.OfType<Label>(), x => x.Text == ft.masterTable1.line[15].lteam.Text);
            st.Close();
            ft.Close();
        }

        static List<int> runs(byte[] s, int[] lines, byte pick)
        {
            // Each pick that matches extends the last run, and any other pick starts a new run at
            // 0. For example, X, X, 1, X along the lines gives [2, 1], with a maximum of 2.
            List<int> r = new List<int> { 0 };
            foreach (int l in lines)
            {
                if (s[l] == pick) r[r.Count - 1]++;
                else r.Add(0);
            }
            return r;
        }

        /// <summary>Occurrences of a shape, each taking its lines (counted from the first line on), going round.</summary>
        static int round(byte[] s, byte[] shape)
        {
            // free skips starts inside the last occurrence found. first blocks a wrapping
            // occurrence from reusing the first one's lines. For 1, 1, 1 with the shape 1-1: p = 0
            // counts, p = 1 is inside it, and p = 2 gives 2 + 2 − 3 = 1 > 0 and is skipped, so n =
            // 1.
            int n = 0, free = 0, first = s.Length;
            for (int p = 0; p < s.Length; p++)
            {
                if (p < free || p + shape.Length - s.Length > first) continue;
                if (Enumerable.Range(0, shape.Length).Any(k => s[(p + k) % s.Length] != shape[k])) continue;
                n++;
                free = p + shape.Length;
                first = Math.Min(first, p);
            }
            return n;
        }

        [Fact]
        public void EachNodePassesTheColumnsItsRuleNames()
        {
            FToto ft = table("טוטו 14", six);
            int[] one = { 0, 1, 3, 4, 5 };
            Assert.Equal(expected(ft, s => count(s, 0, 3, 5) >= 2 && count(s, 0, 3, 5) <= 3), run(ft, tnay(2, 3, 0, 3, 5)));
            // A run of 1s (on the open lines holding 1) of two or three, none longer.
            Assert.Equal(expected(ft, s => runs(s, one, 1).Max() <= 3 && runs(s, one, 1).Max() >= 2), run(ft, new RetzefNode("רצף 1", ft.buildBase(1)) { min = 2, max = 3 }));
            // Three to five changes of pick between neighbouring lines.
            Assert.Equal(expected(ft, s => Enumerable.Range(0, 13).Count(l => s[l] != s[l + 1]) >= 3 && Enumerable.Range(0, 13).Count(l => s[l] != s[l + 1]) <= 5), run(ft, new ShbirotNode(3, 5)));
            // The first picks ahead of the second picks by two lines at least.
            byte[][] gk = ft.buildGK("בסיס ראשון-בסיס שני");
            Assert.Equal(expected(ft, s => Enumerable.Range(0, 6).Count(l => s[l] == gk[0][l]) - Enumerable.Range(0, 6).Count(l => (s[l] & gk[1][l]) > 0) >= 2),
                run(ft, new GadolKatanNode("בסיס ראשון-בסיס שני", 14, gk[0], gk[1], 2)));
            // X then 1 once or twice; 1-1 going round without overlap four or five times.
            Assert.Equal(expected(ft, s => Enumerable.Range(0, 13).Count(p => s[p] == 2 && s[p + 1] == 1) >= 1 && Enumerable.Range(0, 13).Count(p => s[p] == 2 && s[p + 1] == 1) <= 2),
                run(ft, new TzNode("צורה X-1", new byte[] { 2, 1 }) { min = 1, max = 2, sibovi = false }));
            // Both sides ask for exactly five non-overlapping 1-1 pairs counted going round.
            Assert.Equal(expected(ft, s => round(s, new byte[] { 1, 1 }) >= 5 && round(s, new byte[] { 1, 1 }) <= 5),
                run(ft, new TzNode("צורה 1-1", new byte[] { 1, 1 }) { min = 5, max = 5, chofef = false }));

            // Expected surprises: kept the columns whose surprise share lies in the range.
            OddsNode on = new OddsNode("צפי הפתעות", 14, odds(), 20, 0, 80, 0);
            List<string> kept = run(ft, on);
            Assert.NotEmpty(kept);
            foreach (string c in singles(ft.masterTable1.getFirst()))
            {
                double pct = on.z_eval(picks(c));
                if (kept.Contains(c)) Assert.InRange(pct, 19.5, 80.5);
                else Assert.True(pct < 20.5 || pct > 79.5);
            }

            // Falls on the first base: whenever p of its six first picks come up, a column kept is within one fall.
            string st = ft.f1.laJola.listNefila(6, 1)[0];
            int p6 = sideClasses.LaJola.getXyz(st)[1];
            byte[][] b1 = ft.buildShBase(1);
            kept = run(ft, new tFallNode(1, st, b1, ft.f1.laJola.getShita(6, st)));
            // Fewer columns must be kept than the whole table holds.
            Assert.True(kept.Count < singles(ft.masterTable1.getFirst()).Count());
            foreach (string c in singles(ft.masterTable1.getFirst()))
            {
                if (Enumerable.Range(0, 6).Count(l => picks(c)[l] == b1[1][l]) != p6) continue;
                Assert.Contains(kept, k => Enumerable.Range(0, 14).Count(l => k[l] != c[l]) <= 1);
            }

            // A junction passing one of its two conditions and not both.
            ENode j = new ENode("צומת");
            j.Nodes.Add(tnay(2, 3, 0, 1, 3));
            j.Nodes.Add(tnay(1, 1, 4, 5));
            // With a range of 1 to 1, a column passes when exactly one of the two conditions
            // holds. With 0 to 1, it passes unless both hold.
            j.min = j.max = 1;
            Assert.Equal(expected(ft, s => (count(s, 0, 1, 3) >= 2) != (count(s, 4, 5) == 1)), run(ft, j));
            j.min = 0;
            Assert.Equal(expected(ft, s => !(count(s, 0, 1, 3) >= 2 && count(s, 4, 5) == 1)), run(ft, j));
            ft.Close();
        }

        [Fact]
        public void ZScoreAndIntegrateUndoEachOther()
        {
            // zee_integrate is the standard normal cumulative share in percent, and zee_score is
            // its inverse: 1 gives 84.1345 and 97.5 gives 1.959964.
            Assert.Equal(50, sideClasses.Z.zee_integrate(0), 6);
            Assert.Equal(84.1345, sideClasses.Z.zee_integrate(1), 3);
            Assert.Equal(2.275, sideClasses.Z.zee_integrate(-2), 3);
            Assert.Equal(0, sideClasses.Z.zee_score(50), 6);
            Assert.Equal(1.959964, sideClasses.Z.zee_score(97.5), 4);
            Assert.Equal(-2.326348, sideClasses.Z.zee_score(1), 4);
            // The round trip must return each percent from 0.5 to 99.5 in steps of 0.5 to four
            // decimals.
            for (double p = 0.5; p < 100; p += 0.5) Assert.Equal(p, sideClasses.Z.zee_integrate(sideClasses.Z.zee_score(p)), 4);
            Assert.True(double.IsNegativeInfinity(sideClasses.Z.zee_score(0)));
        }

        static IEnumerable<ENode> all(ENode n)
        {
            // Lists the node first, then each subtree in child order.
            return new[] { n }.Concat(n.Nodes.Cast<ENode>().SelectMany(all));
        }

        static int[,] odds()
        {
            int[,] t = new int[14, 3];
            int[] p = { 50, 30, 20, 40, 35, 25, 25, 30, 45, 60, 25, 15, 35, 35, 30, 45, 30, 25 };
            // i / 3 picks the line and i % 3 the pick, so i = 4 sets t[1, 1] = 35. The 18 values
            // fill the first six lines, and the other eight lines stay 0.
            for (int i = 0; i < 18; i++) t[i / 3, i % 3] = p[i];
            return t;
        }
    }
}
