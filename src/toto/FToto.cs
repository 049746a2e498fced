/*
 * Hosts one Toto game. The constructor fixes the line count from the game code and builds the
 * strategy tree's add menu and root junction; Load then hands the line count and code to
 * MasterTable and the round to OddsTable. The tree's handlers work through junction(), which finds
 * where a new node goes, and baseOf, which turns a base's place in baseNames into the line indexes
 * and masks that nodes weigh; addNode hangs the node and recomputes its junction's range. Files go
 * through BinaryFormatter: the table as .tto, the tree as .stg and single junctions as .slb in
 * slib. All open windows share the statics, and each constructor overwrites form1, name and
 * gameCode.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;
using System.Windows.Forms;
using zennoLin.eventHandlers;

namespace zennoLin.toto
{
    /// <summary>
    /// The Toto window, one per game code (60 Toto 14, 86 half time, 87 world, 96 Toto 16): the
    /// match table (MasterTable), a system per house א-ד, the run and its slips, columns and cost,
    /// viewing and checking the columns, sessions, imported columns and sending to the terminal.
    /// The statics serve MasterTable, Store, Tor, Bayt and the strategy tree's nodes, which reach
    /// the open window through form1.ft.
    /// </summary>
    public class FToto : Form
    {
        /// <summary>
        /// Static copy of the main window, set by every constructor, so it holds the main window
        /// passed to the latest Toto window.
        /// </summary>
        internal static Form1 form1;
        /// <summary>
        /// Shared by all Toto windows; the titles of FCheck and FDisplay and the terminal window
        /// read it.
        /// </summary>
        internal static string name;
        internal static string machzor;
        /// <summary>
        /// Set by each constructor; it picks the line count and goes to MasterTable.load.
        /// </summary>
        internal static int gameCode;
        /// <summary>Price of one column in agorot; a column with the 17th line costs double.</summary>
        internal static int cost = 100;
        internal static int maxLength = 17;
        /// <summary>A pick mask (1 = 1, 2 = X, 4 = 2, and their sums) as text; 8 marks no pick.</summary>
        internal static string[] X12 = { "", "1", "X", "1X", "2", "12", "X2", "1X2", "" };
        /// <summary>How many plain picks a mask holds.</summary>
        internal static int[] lSum = { 0, 1, 1, 2, 1, 2, 2, 3 };
        /// <summary>The place (0, 1, 2) of a single pick 1, 2 or 4; power2 is its inverse.</summary>
        internal static byte[] log2 = { 0, 0, 1, 0, 2, 0, 0, 0 };
        /// <summary>
        /// baseOf uses this to turn base 3, 4 or 5 into the single mask 1, 2 or 4.
        /// </summary>
        internal static byte[] power2 = { 1, 2, 4 };
        internal static Wizard wizard = new Wizard();
        internal static TLib tLib = new TLib();

        /// <summary>
        /// The main window this window came from; its ft, laJola, refusal and egu0 are used here.
        /// </summary>
        internal Form1 f1;
        /// <summary>
        /// Raised with the main window's refusal when sending is refused; the constructor
        /// subscribes the main window's trnsJob_lg.
        /// </summary>
        internal event logOnEventHandler lg;
        /// <summary>
        /// 14, 15 or 17 by game code, handed to the table and the odds table on Load.
        /// </summary>
        private int lines;

        private IContainer components;
        private MainMenu mainMenu1;
        private MenuItem menuFile;
        private MenuItem menuOpen;
        private MenuItem menuSave;
        private MenuItem menuImport;
        private MenuItem menuClear;
        private MenuItem menuPrint;
        internal Label label1;
        /// <summary>
        /// The match table: its line[] and the statics marked and store feed the bases, the check
        /// and the run.
        /// </summary>
        internal MasterTable masterTable1;
        private GroupBox groupTotals;
        private Label label2;
        private Label label3;
        private Label label4;
        private Label label5;
        private Label label6;
        internal Label lMarked0;
        internal Label lDoubles0;
        internal Label lTriples0;
        internal Label lFix0;
        internal Label lCombination0;
        /// <summary>
        /// The houses' panel. It shares the spot at (290,4) with pStrategy, and menuShowStrategy
        /// swaps which one is in front.
        /// </summary>
        internal Panel pB;
        internal CheckBox bbA;
        internal CheckBox bbB;
        internal CheckBox bbC;
        internal CheckBox bbD;
        internal Label lBDobles;
        internal Label lBTriples;
        internal CheckBox checkHai;
        internal CheckBox checkMale;
        internal CheckBox checkNefila;
        internal CheckBox checkNefila2;
        internal CheckBox checkBNefila3;
        internal CheckBox checkTNefila;
        internal Label lRemark;
        internal Label lTlibRemark;
        internal Panel pLib0;
        private Label label7;
        private Label label8;
        private Label label9;
        internal ListBox listNefila1;
        internal ListBox listShitot;
        internal ListBox listLaJola;
        /// <summary>
        /// Starts hidden and lies over the three lists of pLib0 at the same size.
        /// </summary>
        internal Panel pTnay;
        internal Label lGuess;
        internal ListBox list0;
        internal ListBox list1;
        internal Label lAd;
        internal Panel pStrategy;
        internal TreeView treeShita;
        private GroupBox groupFloat;
        internal CheckBox checkFloatNefila;
        internal RadioButton checNefila;
        internal RadioButton checNefila2;
        internal RadioButton checkNefila3;
        internal Button bRunShita;
        private GroupBox groupRun;
        private Label label10;
        private Label label11;
        private Label label12;
        private Label label13;
        internal Label lTfasim0;
        internal Label lTorim0;
        internal Label lYachas0;
        internal Label lCost0;
        internal Button bView;
        internal Button bCheck;
        internal Button bSend;
        internal OddsTable oddsTable1;
        private MenuItem menuStrategy;
        private MenuItem menuShowStrategy;
        private MenuItem menuOpenStrategy;
        private MenuItem menuSaveStrategy;
        private MenuItem menuOpenLib;
        private MenuItem menuSaveLib;
        private MenuItem menuTools;
        private MenuItem menuOddsNefila;
        private MenuItem menuMazal;
        private MenuItem menuMatzav;
        /// <summary>
        /// The tree's right-click menu. buildTreeMenu fills submenus under the items that have no
        /// Click handler.
        /// </summary>
        internal ContextMenu contextTree;
        internal MenuItem menuAddJunction;
        internal MenuItem menuAddTnay;
        internal MenuItem menuAddRetzef;
        internal MenuItem menuAddShbirot;
        internal MenuItem menuAddGK;
        internal MenuItem menuAddOdds;
        internal MenuItem menuAddFall;
        internal MenuItem menuAddTz;
        internal MenuItem menuEditNode;
        internal MenuItem menuDeleteNode;

        /// <summary>
        /// The bases a node may weigh, as buildGK names them: the first, second and third picks of
        /// the open lines (buildShBase 1-3), then the open lines holding 1, X or 2 (buildBase).
        /// </summary>
        internal static string[] baseNames = { "בסיס ראשון", "בסיס שני", "הפתעות", "ל1", "לX", "ל2" };
        /// <summary>The sequence node's names by base (RetzefNode.refresh).</summary>
        internal static string[] retzefNames = { "רצף מבסיס ראשון", "רצף מבסיס שני", "רצף הפתעות", "רצף 1", "רצף X", "רצף 2" };
        /// <summary>The falls node's type by base (tFallNode.refresh).</summary>
        internal static int[] fallTypes = { 1, 2, 3, 8, 9, 11 };

        /// <summary>
        /// The window for gameCode, named name (the menu entry's text) in the send window.
        /// </summary>
        public FToto(Form1 f1, string name, int gameCode)
        {
            this.f1 = f1;
            // The static copy is overwritten here, so it always points at the main window of the
            // window opened last.
            form1 = f1;
            FToto.name = name;
            FToto.gameCode = gameCode;
            // 96 gives 17 lines, 87 gives 15, and any other code (60 or 86) gives 14.
            lines = gameCode == 96 ? 17 : gameCode == 87 ? 15 : 14;
            // Must run before buildTreeMenu and the root node, which use the menu items and
            // treeShita it creates.
            InitializeComponent();
            buildTreeMenu();
            // The root junction; junction(), runStrategy and the save and load methods find it as
            // Nodes[0].
            treeShita.Nodes.Add(new nodes.ENode(this));
            masterTable1.setFToto(this);
            // bSend_Click raises lg directly and relies on this subscription.
            lg += new logOnEventHandler(f1.trnsJob_lg);
        }

        /// <summary>
        /// The table's lines exist once its own Load has run; then it takes the game's length,
        /// round and team names.
        /// </summary>
        private void FToto_Load(object sender, EventArgs e)
        {
            // load must come first, then clear, then markB(0), which picks house א; the odds table
            // gets the main window's round.
            masterTable1.load(lines, gameCode);
            masterTable1.clear();
            masterTable1.markB(0);
            oddsTable1.setFtDirect(Form1.dMachzor1, lines, gameCode);
        }

        private void FToto_Closed(object sender, EventArgs e)
        {
            // Only the window that is still the main window's current one clears it, so closing an
            // older window leaves a newer one's reference in place.
            if (f1.ft == this)
            {
                f1.ft = null;
            }
        }

        /// <summary>
        /// Line indexes and masks of the open lines (not fixed) that hold x among their picks:
        /// [0] the lines, [1] by line the mask x, [2][0] how many.
        /// </summary>
        internal byte[][] buildBase(byte x)
        {
            byte[][] r = { new byte[MasterTable.marked], new byte[MasterTable.marked], new byte[1] };
            for (int l = 0; l < MasterTable.marked; l++)
            {
                GLine g = masterTable1.line[l];
                // order[0] is the line's pick count and order[1..] its picks, so the search covers
                // only those picks; order {2,1,4} holds 1 and 2 but not X.
                if (g.fix || Array.IndexOf(g.order, x, 1, g.order[0]) < 0) continue;
                r[0][r[2][0]++] = (byte)l;
                r[1][l] = x;
            }
            return r;
        }

        /// <summary>
        /// As buildBase for the b-th pick (1 first, 2 second, 3 third) of each open line with b
        /// picks or more; the first base of a double-base line is its first two picks.
        /// </summary>
        internal byte[][] buildShBase(byte b)
        {
            byte[][] r = { new byte[MasterTable.marked], new byte[MasterTable.marked], new byte[1] };
            for (int l = 0; l < MasterTable.marked; l++)
            {
                GLine g = masterTable1.line[l];
                // A line with fewer than b picks has no b-th pick, so single lines join only the
                // first base.
                if (g.fix || g.order[0] < b) continue;
                r[0][r[2][0]++] = (byte)l;
                // The masks are single bits, so their sum is their union: picks 1 then X on a
                // double-base line give 3, shown as 1X.
                r[1][l] = (g.db && b == 1) ? (byte)(g.order[1] + g.order[2]) : g.order[b];
            }
            return r;
        }

        /// <summary>
        /// The two columns a compare node weighs, named in st in this order (the bigger first):
        /// by line the mask of a base, or 8 where the base has no pick.
        /// </summary>
        internal byte[][] buildGK(string st)
        {
            string[] names = baseNames;
            byte[][] gk = new byte[2][];
            // at moves past the first name found, so the second search starts after it and the two
            // names are taken in the order st gives them.
            int at = 0;
            for (int k = 0; k < 2; k++)
            {
                gk[k] = new byte[MasterTable.marked];
                for (int l = 0; l < gk[k].Length; l++) gk[k][l] = 8;
                // Among all names, the earliest match from at wins; at the same position the lower
                // index stays, because the test is strict.
                int first = -1, pos = int.MaxValue;
                for (int i = 0; i < names.Length; i++)
                {
                    int p = st.IndexOf(names[i], at);
                    if (p > -1 && p < pos)
                    {
                        pos = p;
                        first = i;
                    }
                }
                // When no name is found, this column stays all 8.
                if (first < 0) continue;
                at = pos + names[first].Length;
                byte[][] b = baseOf(first);
                // Copies each base line's mask into that line's place; lines off the base keep 8.
                for (int l = 0; l < b[2][0]; l++) gk[k][b[0][l]] = b[1][b[0][l]];
            }
            return gk;
        }

        /// <summary>Base i of baseNames, as buildShBase and buildBase give it.</summary>
        internal byte[][] baseOf(int i)
        {
            // 0 to 2 give the first, second and third picks; 3, 4 and 5 give the lines holding 1
            // (mask 1), X (mask 2) and 2 (mask 4).
            return i < 3 ? buildShBase((byte)(i + 1)) : buildBase(power2[i - 3]);
        }

        internal void markSelected(TreeNode n)
        {
            treeShita.SelectedNode = n;
            n.ExpandAll();
        }

        /// <summary>
        /// Filters the run's columns through the strategy tree and shows each node's count.
        /// </summary>
        internal void runStrategy()
        {
            // This cast, like those in forEachNode, relies on every tree node being an ENode or a
            // subclass of it.
            nodes.ENode root = (nodes.ENode)treeShita.Nodes[0];
            // Each node counts the run afresh.
            forEachNode(root, n => n.setSum());
            // startRum runs from the root only; setText follows so each node shows its finished
            // count.
            root.startRum();
            forEachNode(root, n => n.setText());
        }

        private static void forEachNode(nodes.ENode n, Action<nodes.ENode> act)
        {
            // Pre-order: each node is visited before its children.
            act(n);
            foreach (TreeNode c in n.Nodes)
            {
                forEachNode((nodes.ENode)c, act);
            }
        }

        /// <summary>
        /// The tree's menu: the sequences by base, the compares by their two bases (the bigger
        /// first), the shapes of two and three lines, and the falls by base, whose systems are
        /// listed when the base opens.
        /// </summary>
        private void buildTreeMenu()
        {
            // Each item's Index is its place in retzefNames, which retzef_Click uses to pick the
            // base.
            foreach (string st in retzefNames)
            {
                menuAddRetzef.MenuItems.Add(st, new EventHandler(retzef_Click));
            }
            // The parent is the bigger base and the child the smaller, with the same base skipped:
            // 6 by 5 gives 30 pairs, and gadolKatan_Click joins the two texts.
            foreach (string g in baseNames)
            {
                MenuItem m = menuAddGK.MenuItems.Add(g);
                foreach (string k in baseNames)
                {
                    if (k != g)
                    {
                        m.MenuItems.Add(k, new EventHandler(gadolKatan_Click));
                    }
                }
            }
            string[] picks = { "1", "X", "2" };
            for (int len = 2; len <= 3; len++)
            {
                MenuItem m = menuAddTz.MenuItems.Add(len + " משחקים");
                // 9 and 27 are the shapes of two and three lines with three picks each.
                for (int c = 0; c < (len == 2 ? 9 : 27); c++)
                {
                    string shape = "";
                    // c is read in base 3 with its lowest digit as the last line: c = 1 gives
                    // "1-X" and c = 3 gives "X-1".
                    for (int k = 0, x = c; k < len; k++, x /= 3)
                    {
                        shape = picks[x % 3] + (k == 0 ? "" : "-") + shape;
                    }
                    m.MenuItems.Add(shape, new EventHandler(tzora_Click));
                }
            }
            foreach (string b in baseNames)
            {
                MenuItem m = menuAddFall.MenuItems.Add(b);
                // The placeholder makes the item a submenu so that it raises Popup; fallBase_Popup
                // replaces it.
                m.MenuItems.Add("...");
                m.Popup += new EventHandler(fallBase_Popup);
            }
        }

        /// <summary>
        /// Where new nodes go: the selected junction, or the junction holding the selected node;
        /// the root when nothing is selected.
        /// </summary>
        internal nodes.ENode junction()
        {
            // Walks up to the nearest node whose exact type is ENode. Subclasses such as
            // RetzefNode do not stop the walk, and the root always ends it.
            TreeNode n = treeShita.SelectedNode ?? treeShita.Nodes[0];
            while (n.GetType() != typeof(nodes.ENode))
            {
                n = n.Parent;
            }
            return (nodes.ENode)n;
        }

        /// <summary>
        /// Puts n under junction j, which then requires all its children; a new junction is
        /// selected to take nodes, else j stays selected.
        /// </summary>
        internal void addNode(nodes.ENode j, nodes.ENode n)
        {
            j.Nodes.Add(n);
            // The junction's range is recomputed as soon as its children change, here and in
            // menuDeleteNode_Click.
            j.setMinMax();
            j.Expand();
            // A new junction becomes the selection, so the next nodes go inside it.
            markSelected(n.GetType() == typeof(nodes.ENode) ? n : j);
            // Puts the tree panel in front of the houses' panels so the new node is seen.
            pStrategy.BringToFront();
        }

        /// <summary>A right click selects the node under it for the tree's menu.</summary>
        private void treeShita_MouseDown(object sender, MouseEventArgs e)
        {
            TreeNode n = treeShita.GetNodeAt(e.X, e.Y);
            // Only a right click on a node moves the selection, so the context menu's add, edit
            // and delete act on the node clicked.
            if (e.Button == MouseButtons.Right && n != null)
            {
                treeShita.SelectedNode = n;
            }
        }

        private void menuAddJunction_Click(object sender, EventArgs e)
        {
            addNode(junction(), new nodes.ENode("צומת"));
        }

        /// <summary>The condition's editor (FEditTnay) puts the node under the junction on OK.</summary>
        private void menuAddTnay_Click(object sender, EventArgs e)
        {
            new nodes.NodeTnay(junction());
        }

        private void retzef_Click(object sender, EventArgs e)
        {
            // junction() is read before the editor opens, and the node joins only when getMinMax
            // returns true.
            int i = ((MenuItem)sender).Index;
            nodes.ENode j = junction();
            nodes.RetzefNode n = new nodes.RetzefNode(retzefNames[i], baseOf(i));
            if (n.getMinMax())
            {
                addNode(j, n);
            }
        }

        /// <summary>The breaks node's editor (EnodeMinMax) puts it under the junction on OK.</summary>
        private void menuAddShbirot_Click(object sender, EventArgs e)
        {
            new nodes.ShbirotNode(junction(), MasterTable.marked).getMinMax();
        }

        /// <summary>
        /// Compares two bases, named "bigger-smaller": a column passes with the bigger base's
        /// hits ahead by the difference chosen in FGadolKatan; a difference the bases cannot give
        /// is refused with the node's message.
        /// </summary>
        private void gadolKatan_Click(object sender, EventArgs e)
        {
            MenuItem k = (MenuItem)sender;
            // The parent's text is the bigger base, so st reads "bigger-smaller", the order
            // buildGK expects.
            string st = ((MenuItem)k.Parent).Text + "-" + k.Text;
            nodes.ENode j = junction();
            byte[][] gk = buildGK(st);
            FGadolKatan f = new FGadolKatan(gk[0], gk[1]);
            f.ShowDialog();
            // hefresh is read before Dispose; a negative value leaves without adding a node.
            int hefresh = f.hefresh;
            f.Dispose();
            if (hefresh < 0)
            {
                return;
            }
            try
            {
                // gk[0] has one entry per marked line and is passed as the line count.
                addNode(j, new nodes.GadolKatanNode(st, (byte)gk[0].Length, gk[0], gk[1], hefresh));
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>Expected surprises over the odds table's odds, its range set in FOddsMinMax.</summary>
        private void menuAddOdds_Click(object sender, EventArgs e)
        {
            nodes.ENode j = junction();
            // Added only when getMinMax returns true; the odds are read from the odds table at
            // this moment.
            nodes.OddsNode n = new nodes.OddsNode("צפי הפתעות", MasterTable.marked, oddsTable1.getOdds(), 0, 0, 99, 0);
            if (n.getMinMax())
            {
                addNode(j, n);
            }
        }

        /// <summary>Lists the exact-condition fall systems (1-3 falls) on the base's lines.</summary>
        private void fallBase_Popup(object sender, EventArgs e)
        {
            MenuItem b = (MenuItem)sender;
            // n is the number of lines in this base, taken from the table when the menu opens.
            int n = baseOf(b.Index)[2][0];
            // Clearing drops the placeholder and any earlier list, so each opening reflects the
            // current table.
            b.MenuItems.Clear();
            for (int f = 1; f <= 3; f++)
            {
                foreach (string st in f1.laJola.listNefila(n, f))
                {
                    b.MenuItems.Add(st, new EventHandler(fall_Click));
                }
            }
            if (b.MenuItems.Count == 0)
            {
                // A disabled entry keeps the submenu from being empty.
                b.MenuItems.Add("אין שיטות").Enabled = false;
            }
        }

        private void fall_Click(object sender, EventArgs e)
        {
            MenuItem m = (MenuItem)sender;
            // The parent's Index is the base's place in baseNames, because buildTreeMenu added the
            // bases in that order.
            int i = ((MenuItem)m.Parent).Index;
            byte[][] basis = baseOf(i);
            // The system is fetched by the base's line count and the clicked name, the same pair
            // that listNefila listed it under.
            addNode(junction(), new nodes.tFallNode(fallTypes[i], m.Text, basis, f1.laJola.getShita(basis[2][0], m.Text)));
        }

        /// <summary>A shape ("1-X": a pick a line) and how often it comes up, set in FTzMinMax.</summary>
        private void tzora_Click(object sender, EventArgs e)
        {
            string shape = ((MenuItem)sender).Text;
            string[] picks = shape.Split('-');
            byte[] tzora = new byte[picks.Length];
            for (int k = 0; k < picks.Length; k++)
            {
                // X12's first match gives the mask: "1" gives 1, "X" gives 2 and "2" gives 4, so
                // "X-2" becomes {2, 4}.
                tzora[k] = (byte)Array.IndexOf(X12, picks[k]);
            }
            nodes.ENode j = junction();
            nodes.TzNode n = new nodes.TzNode("צורה " + shape, tzora);
            if (n.getMinMax())
            {
                addNode(j, n);
            }
        }

        /// <summary>The selected node's editor: a junction's range shows in the tree.</summary>
        private void menuEditNode_Click(object sender, EventArgs e)
        {
            if (treeShita.SelectedNode != null)
            {
                ((nodes.ENode)treeShita.SelectedNode).getMinMax();
            }
        }

        private void menuDeleteNode_Click(object sender, EventArgs e)
        {
            TreeNode n = treeShita.SelectedNode;
            // The root has no parent and is never removed.
            if (n == null || n.Parent == null)
            {
                return;
            }
            nodes.ENode j = (nodes.ENode)n.Parent;
            n.Remove();
            // After the removal the parent's range is recomputed and the parent becomes the
            // selection.
            j.setMinMax();
            markSelected(j);
        }

        /// <summary>The tree shares its place with the houses' panels: shows one or the other.</summary>
        private void menuShowStrategy_Click(object sender, EventArgs e)
        {
            // A lower child index is nearer the front, so this asks whether the tree panel is in
            // front of pB.
            if (Controls.GetChildIndex(pStrategy) < Controls.GetChildIndex(pB))
            {
                pStrategy.SendToBack();
            }
            else
            {
                pStrategy.BringToFront();
            }
        }

        internal void saveStrategy(string file)
        {
            // The whole tree is written, starting from the root.
            using (Stream stream = File.Create(file))
            {
                ((nodes.ENode)treeShita.Nodes[0]).save(stream, new BinaryFormatter());
            }
        }

        internal void openStrategy(string file)
        {
            // Loads into the existing root, then selects it and shows the tree.
            using (Stream stream = File.OpenRead(file))
            {
                ((nodes.ENode)treeShita.Nodes[0]).load(stream, new BinaryFormatter());
            }
            markSelected(treeShita.Nodes[0]);
            pStrategy.BringToFront();
        }

        /// <summary>The library keeps a junction (or the whole tree) a file, in the folder slib.</summary>
        internal void saveLib(string file)
        {
            using (Stream stream = File.Create(file))
            {
                // Saves only the junction that junction() returns: the selected one, or the one
                // holding the selection.
                junction().saveLib(stream, new BinaryFormatter());
            }
        }

        /// <summary>A library entry comes in as a new junction under the selected one.</summary>
        internal void openLib(string file)
        {
            // A fresh junction takes the library entry, so the entry is added whole under
            // junction().
            nodes.ENode n = new nodes.ENode("צומת");
            using (Stream stream = File.OpenRead(file))
            {
                n.loadLib(stream, new BinaryFormatter());
            }
            addNode(junction(), n);
        }

        private static FileDialog strategyDialog(FileDialog d, bool lib)
        {
            d.InitialDirectory = Environment.CurrentDirectory;
            d.Filter = "איסטרטגיה (*.stg)|*.stg";
            if (lib)
            {
                // CreateDirectory returns the folder and creates it under the working folder when
                // it is absent.
                d.InitialDirectory = Directory.CreateDirectory("slib").FullName;
                d.Filter = "ספריית איסטרטגיות (*.slb)|*.slb";
            }
            return d;
        }

        private void menuOpenStrategy_Click(object sender, EventArgs e)
        {
            // The strategy items and the library items share this handler; sender tells which was
            // chosen.
            FileDialog d = strategyDialog(new OpenFileDialog(), sender == menuOpenLib);
            if (d.ShowDialog() != DialogResult.OK)
            {
                return;
            }
            if (sender == menuOpenLib)
            {
                openLib(d.FileName);
            }
            else
            {
                openStrategy(d.FileName);
            }
        }

        private void menuSaveStrategy_Click(object sender, EventArgs e)
        {
            FileDialog d = strategyDialog(new SaveFileDialog(), sender == menuSaveLib);
            if (d.ShowDialog() != DialogResult.OK)
            {
                return;
            }
            if (sender == menuSaveLib)
            {
                saveLib(d.FileName);
            }
            else
            {
                saveStrategy(d.FileName);
            }
        }

        private void menuOddsNefila_Click(object sender, EventArgs e)
        {
            new nodes.FOddsNefila(masterTable1, oddsTable1.getOdds()).Show();
        }

        private void menuMazal_Click(object sender, EventArgs e)
        {
            new FMazal(masterTable1).Show();
        }

        /// <summary>The status snapshot shows the run's columns, so it waits for a run.</summary>
        private void menuTools_Popup(object sender, EventArgs e)
        {
            // Checked each time the menu opens.
            menuMatzav.Enabled = MasterTable.store != null;
        }

        private void menuMatzav_Click(object sender, EventArgs e)
        {
            new FMatzav().Show();
        }

        private void bb_Click(object sender, EventArgs e)
        {
            // The button's place in the array is the house, 0 for א through 3 for ד.
            masterTable1.markB(Array.IndexOf(new object[] { bbA, bbB, bbC, bbD }, sender));
            masterTable1.showB(true, true);
        }

        /// <summary>
        /// The house's way to choose its columns: live, full with a guess range, 1-3 falls,
        /// condition plus fall (bayt.view 0-5).
        /// </summary>
        private void view_Click(object sender, EventArgs e)
        {
            // The check box's place in the array is stored on the house shown now (wb); then the
            // table refreshes and that house is marked and shown again.
            masterTable1.bayt[masterTable1.wb].view = Array.IndexOf(new object[] { checkHai, checkMale, checkNefila, checkNefila2, checkBNefila3, checkTNefila }, sender);
            masterTable1.setFresh();
            masterTable1.markB(masterTable1.wb);
            masterTable1.showB(true, false);
        }

        private void checkFloatNefila_CheckedChanged(object sender, EventArgs e)
        {
            // The three radios follow the check box. Turning it off clears them all; turning it on
            // with neither 2 nor 3 chosen selects a single fall, so one radio is set whenever
            // floating falls are on.
            checNefila.Enabled = checNefila2.Enabled = checkNefila3.Enabled = checkFloatNefila.Checked;
            if (!checkFloatNefila.Checked)
            {
                checNefila.Checked = checNefila2.Checked = checkNefila3.Checked = false;
            }
            else if (!checNefila2.Checked && !checkNefila3.Checked)
            {
                checNefila.Checked = true;
            }
            masterTable1.setFresh();
        }

        private void floatNefila_Click(object sender, EventArgs e)
        {
            masterTable1.setFresh();
        }

        private void bView_Click(object sender, EventArgs e)
        {
            new FDisplay(this).Show();
        }

        private void bCheck_Click(object sender, EventArgs e)
        {
            new FCheck(this).Show();
        }

        /// <summary>
        /// Sending is refused, and the main window tells why, without a subscription, on an old
        /// version or without a connection to the licence server.
        /// </summary>
        private void bSend_Click(object sender, EventArgs e)
        {
            // refusal gives null when sending may go on.
            logOnArgs refused = f1.refusal();
            if (refused != null)
            {
                lg(this, refused);
                return;
            }
            send();
        }

        internal void send()
        {
            // The terminal window is modal and gets a new Tofes over this window and the game's
            // name.
            new egu_terminal.FToto16(f1.egu0, new Tofes(this), name).ShowDialog();
        }

        internal void save(string file)
        {
            using (Stream stream = File.Create(file))
            {
                // Writes only the table, through MasterTable.save.
                masterTable1.save(stream, new BinaryFormatter());
            }
        }

        internal void open(string file)
        {
            using (Stream stream = File.OpenRead(file))
            {
                masterTable1.load(stream, new BinaryFormatter());
            }
        }

        private void menuOpen_Click(object sender, EventArgs e)
        {
            OpenFileDialog d = new OpenFileDialog();
            d.InitialDirectory = Environment.CurrentDirectory;
            d.Filter = "טוטו (*.tto)|*.tto";
            if (d.ShowDialog() == DialogResult.OK)
            {
                open(d.FileName);
            }
        }

        private void menuSave_Click(object sender, EventArgs e)
        {
            SaveFileDialog d = new SaveFileDialog();
            d.InitialDirectory = Environment.CurrentDirectory;
            d.Filter = "טוטו (*.tto)|*.tto";
            if (d.ShowDialog() == DialogResult.OK)
            {
                save(d.FileName);
            }
        }

        /// <summary>
        /// Columns from text files, one column a line, one digit (a pick mask) a match. The file
        /// windows start in the working folder, where the program keeps its files.
        /// </summary>
        private void menuImport_Click(object sender, EventArgs e)
        {
            OpenFileDialog d = new OpenFileDialog();
            d.InitialDirectory = Environment.CurrentDirectory;
            // Several files may be picked, and loadStr gets every name.
            d.Multiselect = true;
            d.Filter = "טורים (*.txt)|*.txt|הכל|*.*";
            if (d.ShowDialog() == DialogResult.OK)
            {
                masterTable1.loadStr(d.FileNames);
            }
        }

        private void menuClear_Click(object sender, EventArgs e)
        {
            masterTable1.clear();
        }

        private void menuPrint_Click(object sender, EventArgs e)
        {
            new lotto.FPrintParam(null, new PToto(this)).Show();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Controls added first lie in front: pB is added before pLib0 and pStrategy, so at the
        /// start the houses' panels cover the tree. The add-menu items for sequences, compares,
        /// falls and shapes get no Click handler here, because buildTreeMenu fills their submenus.
        /// bView, bCheck and bSend start disabled.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.mainMenu1 = new System.Windows.Forms.MainMenu(this.components);
            this.menuFile = new System.Windows.Forms.MenuItem();
            this.menuOpen = new System.Windows.Forms.MenuItem();
            this.menuSave = new System.Windows.Forms.MenuItem();
            this.menuImport = new System.Windows.Forms.MenuItem();
            this.menuClear = new System.Windows.Forms.MenuItem();
            this.menuPrint = new System.Windows.Forms.MenuItem();
            this.label1 = new System.Windows.Forms.Label();
            this.masterTable1 = new zennoLin.toto.MasterTable();
            this.groupTotals = new System.Windows.Forms.GroupBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.lMarked0 = new System.Windows.Forms.Label();
            this.lDoubles0 = new System.Windows.Forms.Label();
            this.lTriples0 = new System.Windows.Forms.Label();
            this.lFix0 = new System.Windows.Forms.Label();
            this.lCombination0 = new System.Windows.Forms.Label();
            this.pB = new System.Windows.Forms.Panel();
            this.bbA = new System.Windows.Forms.CheckBox();
            this.bbB = new System.Windows.Forms.CheckBox();
            this.bbC = new System.Windows.Forms.CheckBox();
            this.bbD = new System.Windows.Forms.CheckBox();
            this.lBDobles = new System.Windows.Forms.Label();
            this.lBTriples = new System.Windows.Forms.Label();
            this.checkHai = new System.Windows.Forms.CheckBox();
            this.checkMale = new System.Windows.Forms.CheckBox();
            this.checkNefila = new System.Windows.Forms.CheckBox();
            this.checkNefila2 = new System.Windows.Forms.CheckBox();
            this.checkBNefila3 = new System.Windows.Forms.CheckBox();
            this.checkTNefila = new System.Windows.Forms.CheckBox();
            this.lRemark = new System.Windows.Forms.Label();
            this.lTlibRemark = new System.Windows.Forms.Label();
            this.pLib0 = new System.Windows.Forms.Panel();
            this.label7 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.listNefila1 = new System.Windows.Forms.ListBox();
            this.listShitot = new System.Windows.Forms.ListBox();
            this.listLaJola = new System.Windows.Forms.ListBox();
            this.pTnay = new System.Windows.Forms.Panel();
            this.lGuess = new System.Windows.Forms.Label();
            this.list0 = new System.Windows.Forms.ListBox();
            this.list1 = new System.Windows.Forms.ListBox();
            this.lAd = new System.Windows.Forms.Label();
            this.pStrategy = new System.Windows.Forms.Panel();
            this.treeShita = new System.Windows.Forms.TreeView();
            this.groupFloat = new System.Windows.Forms.GroupBox();
            this.checkFloatNefila = new System.Windows.Forms.CheckBox();
            this.checNefila = new System.Windows.Forms.RadioButton();
            this.checNefila2 = new System.Windows.Forms.RadioButton();
            this.checkNefila3 = new System.Windows.Forms.RadioButton();
            this.bRunShita = new System.Windows.Forms.Button();
            this.groupRun = new System.Windows.Forms.GroupBox();
            this.label10 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.lTfasim0 = new System.Windows.Forms.Label();
            this.lTorim0 = new System.Windows.Forms.Label();
            this.lYachas0 = new System.Windows.Forms.Label();
            this.lCost0 = new System.Windows.Forms.Label();
            this.bView = new System.Windows.Forms.Button();
            this.bCheck = new System.Windows.Forms.Button();
            this.bSend = new System.Windows.Forms.Button();
            this.oddsTable1 = new zennoLin.toto.OddsTable();
            this.menuStrategy = new System.Windows.Forms.MenuItem();
            this.menuShowStrategy = new System.Windows.Forms.MenuItem();
            this.menuOpenStrategy = new System.Windows.Forms.MenuItem();
            this.menuSaveStrategy = new System.Windows.Forms.MenuItem();
            this.menuOpenLib = new System.Windows.Forms.MenuItem();
            this.menuSaveLib = new System.Windows.Forms.MenuItem();
            this.menuTools = new System.Windows.Forms.MenuItem();
            this.menuOddsNefila = new System.Windows.Forms.MenuItem();
            this.menuMazal = new System.Windows.Forms.MenuItem();
            this.menuMatzav = new System.Windows.Forms.MenuItem();
            this.contextTree = new System.Windows.Forms.ContextMenu();
            this.menuAddJunction = new System.Windows.Forms.MenuItem();
            this.menuAddTnay = new System.Windows.Forms.MenuItem();
            this.menuAddRetzef = new System.Windows.Forms.MenuItem();
            this.menuAddShbirot = new System.Windows.Forms.MenuItem();
            this.menuAddGK = new System.Windows.Forms.MenuItem();
            this.menuAddOdds = new System.Windows.Forms.MenuItem();
            this.menuAddFall = new System.Windows.Forms.MenuItem();
            this.menuAddTz = new System.Windows.Forms.MenuItem();
            this.menuEditNode = new System.Windows.Forms.MenuItem();
            this.menuDeleteNode = new System.Windows.Forms.MenuItem();
            this.groupTotals.SuspendLayout();
            this.pB.SuspendLayout();
            this.pLib0.SuspendLayout();
            this.pTnay.SuspendLayout();
            this.pStrategy.SuspendLayout();
            this.groupFloat.SuspendLayout();
            this.groupRun.SuspendLayout();
            this.SuspendLayout();
            // 
            // mainMenu1
            // 
            this.mainMenu1.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.menuFile,
            this.menuStrategy,
            this.menuTools});
            // 
            // menuFile
            // 
            this.menuFile.Index = 0;
            this.menuFile.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.menuOpen,
            this.menuSave,
            this.menuImport,
            this.menuClear,
            this.menuPrint});
            this.menuFile.Text = "קובץ";
            // 
            // menuOpen
            // 
            this.menuOpen.Index = 0;
            this.menuOpen.Text = "פתח משחק";
            this.menuOpen.Click += new System.EventHandler(this.menuOpen_Click);
            // 
            // menuSave
            // 
            this.menuSave.Index = 1;
            this.menuSave.Text = "שמור משחק";
            this.menuSave.Click += new System.EventHandler(this.menuSave_Click);
            // 
            // menuImport
            // 
            this.menuImport.Index = 2;
            this.menuImport.Text = "ייבוא טורים מקובץ";
            this.menuImport.Click += new System.EventHandler(this.menuImport_Click);
            // 
            // menuClear
            // 
            this.menuClear.Index = 3;
            this.menuClear.Text = "נקה טבלה";
            this.menuClear.Click += new System.EventHandler(this.menuClear_Click);
            // 
            // menuPrint
            // 
            this.menuPrint.Index = 4;
            this.menuPrint.Text = "הגדרת מדפסת";
            this.menuPrint.Click += new System.EventHandler(this.menuPrint_Click);
            // 
            // menuStrategy
            // 
            this.menuStrategy.Index = 1;
            this.menuStrategy.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.menuShowStrategy,
            this.menuOpenStrategy,
            this.menuSaveStrategy,
            this.menuOpenLib,
            this.menuSaveLib});
            this.menuStrategy.Text = "איסטרטגיה";
            // 
            // menuShowStrategy
            // 
            this.menuShowStrategy.Index = 0;
            this.menuShowStrategy.Text = "הצג/הסתר איסטרטגיה";
            this.menuShowStrategy.Click += new System.EventHandler(this.menuShowStrategy_Click);
            // 
            // menuOpenStrategy
            // 
            this.menuOpenStrategy.Index = 1;
            this.menuOpenStrategy.Text = "פתח איסטרטגיה";
            this.menuOpenStrategy.Click += new System.EventHandler(this.menuOpenStrategy_Click);
            // 
            // menuSaveStrategy
            // 
            this.menuSaveStrategy.Index = 2;
            this.menuSaveStrategy.Text = "שמור איסטרטגיה";
            this.menuSaveStrategy.Click += new System.EventHandler(this.menuSaveStrategy_Click);
            // 
            // menuOpenLib
            // 
            this.menuOpenLib.Index = 3;
            this.menuOpenLib.Text = "הוסף מספריית האיסטרטגיות";
            this.menuOpenLib.Click += new System.EventHandler(this.menuOpenStrategy_Click);
            // 
            // menuSaveLib
            // 
            this.menuSaveLib.Index = 4;
            this.menuSaveLib.Text = "שמור צומת בספרייה";
            this.menuSaveLib.Click += new System.EventHandler(this.menuSaveStrategy_Click);
            // 
            // menuTools
            // 
            this.menuTools.Index = 2;
            this.menuTools.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.menuOddsNefila,
            this.menuMazal,
            this.menuMatzav});
            this.menuTools.Text = "כלים";
            this.menuTools.Popup += new System.EventHandler(this.menuTools_Popup);
            // 
            // menuOddsNefila
            // 
            this.menuOddsNefila.Index = 0;
            this.menuOddsNefila.Text = "נפילות לפי יחסים";
            this.menuOddsNefila.Click += new System.EventHandler(this.menuOddsNefila_Click);
            // 
            // menuMazal
            // 
            this.menuMazal.Index = 1;
            this.menuMazal.Text = "מזל";
            this.menuMazal.Click += new System.EventHandler(this.menuMazal_Click);
            // 
            // menuMatzav
            // 
            this.menuMatzav.Index = 2;
            this.menuMatzav.Text = "תמונת מצב";
            this.menuMatzav.Click += new System.EventHandler(this.menuMatzav_Click);
            // 
            // contextTree
            // 
            this.contextTree.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.menuAddJunction,
            this.menuAddTnay,
            this.menuAddRetzef,
            this.menuAddShbirot,
            this.menuAddGK,
            this.menuAddOdds,
            this.menuAddFall,
            this.menuAddTz,
            this.menuEditNode,
            this.menuDeleteNode});
            this.contextTree.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            // 
            // menuAddJunction
            // 
            this.menuAddJunction.Index = 0;
            this.menuAddJunction.Text = "צומת";
            this.menuAddJunction.Click += new System.EventHandler(this.menuAddJunction_Click);
            // 
            // menuAddTnay
            // 
            this.menuAddTnay.Index = 1;
            this.menuAddTnay.Text = "תנאי…";
            this.menuAddTnay.Click += new System.EventHandler(this.menuAddTnay_Click);
            // 
            // menuAddRetzef
            // 
            this.menuAddRetzef.Index = 2;
            this.menuAddRetzef.Text = "רצף…";
            // 
            // menuAddShbirot
            // 
            this.menuAddShbirot.Index = 3;
            this.menuAddShbirot.Text = "שבירות";
            this.menuAddShbirot.Click += new System.EventHandler(this.menuAddShbirot_Click);
            // 
            // menuAddGK
            // 
            this.menuAddGK.Index = 4;
            this.menuAddGK.Text = "השוואת טורים…";
            // 
            // menuAddOdds
            // 
            this.menuAddOdds.Index = 5;
            this.menuAddOdds.Text = "צפי הפתעות";
            this.menuAddOdds.Click += new System.EventHandler(this.menuAddOdds_Click);
            // 
            // menuAddFall
            // 
            this.menuAddFall.Index = 6;
            this.menuAddFall.Text = "נפילות…";
            // 
            // menuAddTz
            // 
            this.menuAddTz.Index = 7;
            this.menuAddTz.Text = "צורה…";
            // 
            // menuEditNode
            // 
            this.menuEditNode.Index = 8;
            this.menuEditNode.Text = "ערוך";
            this.menuEditNode.Click += new System.EventHandler(this.menuEditNode_Click);
            // 
            // menuDeleteNode
            // 
            this.menuDeleteNode.Index = 9;
            this.menuDeleteNode.Text = "מחק";
            this.menuDeleteNode.Click += new System.EventHandler(this.menuDeleteNode_Click);
            // 
            // label1
            // 
            this.label1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.label1.Location = new System.Drawing.Point(676, 4);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(314, 24);
            this.label1.TabIndex = 0;
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // masterTable1
            // 
            this.masterTable1.BackColor = System.Drawing.Color.White;
            this.masterTable1.Location = new System.Drawing.Point(676, 32);
            this.masterTable1.Name = "masterTable1";
            this.masterTable1.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.masterTable1.Size = new System.Drawing.Size(314, 510);
            this.masterTable1.TabIndex = 1;
            // 
            // oddsTable1
            // 
            this.oddsTable1.Location = new System.Drawing.Point(576, 32);
            this.oddsTable1.Name = "oddsTable1";
            this.oddsTable1.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.oddsTable1.Size = new System.Drawing.Size(96, 510);
            this.oddsTable1.TabIndex = 12;
            // 
            // groupTotals
            // 
            this.groupTotals.Controls.Add(this.lCombination0);
            this.groupTotals.Controls.Add(this.lFix0);
            this.groupTotals.Controls.Add(this.lTriples0);
            this.groupTotals.Controls.Add(this.lDoubles0);
            this.groupTotals.Controls.Add(this.lMarked0);
            this.groupTotals.Controls.Add(this.label6);
            this.groupTotals.Controls.Add(this.label5);
            this.groupTotals.Controls.Add(this.label4);
            this.groupTotals.Controls.Add(this.label3);
            this.groupTotals.Controls.Add(this.label2);
            this.groupTotals.Location = new System.Drawing.Point(8, 4);
            this.groupTotals.Name = "groupTotals";
            this.groupTotals.Size = new System.Drawing.Size(270, 130);
            this.groupTotals.TabIndex = 2;
            this.groupTotals.TabStop = false;
            this.groupTotals.Text = "סיכום הטבלה";
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(150, 20);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(110, 20);
            this.label2.Text = "משחקים מסומנים";
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(150, 41);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(110, 20);
            this.label3.Text = "כפולים";
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(150, 62);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(110, 20);
            this.label4.Text = "משולשים";
            // 
            // label5
            // 
            this.label5.Location = new System.Drawing.Point(150, 83);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(110, 20);
            this.label5.Text = "קבועים";
            // 
            // label6
            // 
            this.label6.Location = new System.Drawing.Point(150, 104);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(110, 20);
            this.label6.Text = "צירופים";
            // 
            // lMarked0
            // 
            this.lMarked0.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lMarked0.Location = new System.Drawing.Point(10, 20);
            this.lMarked0.Name = "lMarked0";
            this.lMarked0.Size = new System.Drawing.Size(130, 19);
            // 
            // lDoubles0
            // 
            this.lDoubles0.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lDoubles0.Location = new System.Drawing.Point(10, 41);
            this.lDoubles0.Name = "lDoubles0";
            this.lDoubles0.Size = new System.Drawing.Size(130, 19);
            // 
            // lTriples0
            // 
            this.lTriples0.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lTriples0.Location = new System.Drawing.Point(10, 62);
            this.lTriples0.Name = "lTriples0";
            this.lTriples0.Size = new System.Drawing.Size(130, 19);
            // 
            // lFix0
            // 
            this.lFix0.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lFix0.Location = new System.Drawing.Point(10, 83);
            this.lFix0.Name = "lFix0";
            this.lFix0.Size = new System.Drawing.Size(130, 19);
            // 
            // lCombination0
            // 
            this.lCombination0.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lCombination0.Location = new System.Drawing.Point(10, 104);
            this.lCombination0.Name = "lCombination0";
            this.lCombination0.Size = new System.Drawing.Size(130, 19);
            // 
            // pB
            // 
            this.pB.BackColor = System.Drawing.Color.SlateBlue;
            this.pB.Controls.Add(this.lTlibRemark);
            this.pB.Controls.Add(this.lRemark);
            this.pB.Controls.Add(this.checkTNefila);
            this.pB.Controls.Add(this.checkBNefila3);
            this.pB.Controls.Add(this.checkNefila2);
            this.pB.Controls.Add(this.checkNefila);
            this.pB.Controls.Add(this.checkMale);
            this.pB.Controls.Add(this.checkHai);
            this.pB.Controls.Add(this.lBTriples);
            this.pB.Controls.Add(this.lBDobles);
            this.pB.Controls.Add(this.bbD);
            this.pB.Controls.Add(this.bbC);
            this.pB.Controls.Add(this.bbB);
            this.pB.Controls.Add(this.bbA);
            this.pB.ForeColor = System.Drawing.Color.White;
            this.pB.Location = new System.Drawing.Point(290, 4);
            this.pB.Name = "pB";
            this.pB.Size = new System.Drawing.Size(278, 200);
            this.pB.TabIndex = 3;
            // 
            // bbA
            // 
            this.bbA.Appearance = System.Windows.Forms.Appearance.Button;
            this.bbA.BackColor = System.Drawing.Color.SlateBlue;
            this.bbA.Location = new System.Drawing.Point(214, 4);
            this.bbA.Name = "bbA";
            this.bbA.Size = new System.Drawing.Size(60, 26);
            this.bbA.TabIndex = 0;
            this.bbA.Text = "בית א";
            this.bbA.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.bbA.Click += new System.EventHandler(this.bb_Click);
            // 
            // bbB
            // 
            this.bbB.Appearance = System.Windows.Forms.Appearance.Button;
            this.bbB.BackColor = System.Drawing.Color.Crimson;
            this.bbB.Location = new System.Drawing.Point(146, 4);
            this.bbB.Name = "bbB";
            this.bbB.Size = new System.Drawing.Size(60, 26);
            this.bbB.TabIndex = 1;
            this.bbB.Text = "בית ב";
            this.bbB.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.bbB.Click += new System.EventHandler(this.bb_Click);
            // 
            // bbC
            // 
            this.bbC.Appearance = System.Windows.Forms.Appearance.Button;
            this.bbC.BackColor = System.Drawing.Color.DarkOrange;
            this.bbC.Location = new System.Drawing.Point(78, 4);
            this.bbC.Name = "bbC";
            this.bbC.Size = new System.Drawing.Size(60, 26);
            this.bbC.TabIndex = 2;
            this.bbC.Text = "בית ג";
            this.bbC.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.bbC.Click += new System.EventHandler(this.bb_Click);
            // 
            // bbD
            // 
            this.bbD.Appearance = System.Windows.Forms.Appearance.Button;
            this.bbD.BackColor = System.Drawing.Color.Purple;
            this.bbD.Location = new System.Drawing.Point(10, 4);
            this.bbD.Name = "bbD";
            this.bbD.Size = new System.Drawing.Size(60, 26);
            this.bbD.TabIndex = 3;
            this.bbD.Text = "בית ד";
            this.bbD.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.bbD.Click += new System.EventHandler(this.bb_Click);
            // 
            // lBDobles
            // 
            this.lBDobles.Location = new System.Drawing.Point(146, 34);
            this.lBDobles.Name = "lBDobles";
            this.lBDobles.Size = new System.Drawing.Size(128, 18);
            // 
            // lBTriples
            // 
            this.lBTriples.Location = new System.Drawing.Point(10, 34);
            this.lBTriples.Name = "lBTriples";
            this.lBTriples.Size = new System.Drawing.Size(128, 18);
            // 
            // checkHai
            // 
            this.checkHai.Location = new System.Drawing.Point(146, 56);
            this.checkHai.Name = "checkHai";
            this.checkHai.Size = new System.Drawing.Size(128, 20);
            this.checkHai.TabIndex = 4;
            this.checkHai.Text = "חי";
            this.checkHai.Click += new System.EventHandler(this.view_Click);
            // 
            // checkMale
            // 
            this.checkMale.Location = new System.Drawing.Point(146, 78);
            this.checkMale.Name = "checkMale";
            this.checkMale.Size = new System.Drawing.Size(128, 20);
            this.checkMale.TabIndex = 5;
            this.checkMale.Text = "מלא, נחש טווח";
            this.checkMale.Click += new System.EventHandler(this.view_Click);
            // 
            // checkNefila
            // 
            this.checkNefila.Location = new System.Drawing.Point(146, 100);
            this.checkNefila.Name = "checkNefila";
            this.checkNefila.Size = new System.Drawing.Size(128, 20);
            this.checkNefila.TabIndex = 6;
            this.checkNefila.Text = "נפילה אחת";
            this.checkNefila.Click += new System.EventHandler(this.view_Click);
            // 
            // checkNefila2
            // 
            this.checkNefila2.Location = new System.Drawing.Point(10, 56);
            this.checkNefila2.Name = "checkNefila2";
            this.checkNefila2.Size = new System.Drawing.Size(128, 20);
            this.checkNefila2.TabIndex = 7;
            this.checkNefila2.Text = "שתי נפילות";
            this.checkNefila2.Click += new System.EventHandler(this.view_Click);
            // 
            // checkBNefila3
            // 
            this.checkBNefila3.Location = new System.Drawing.Point(10, 78);
            this.checkBNefila3.Name = "checkBNefila3";
            this.checkBNefila3.Size = new System.Drawing.Size(128, 20);
            this.checkBNefila3.TabIndex = 8;
            this.checkBNefila3.Text = "שלוש נפילות";
            this.checkBNefila3.Click += new System.EventHandler(this.view_Click);
            // 
            // checkTNefila
            // 
            this.checkTNefila.Location = new System.Drawing.Point(10, 100);
            this.checkTNefila.Name = "checkTNefila";
            this.checkTNefila.Size = new System.Drawing.Size(128, 20);
            this.checkTNefila.TabIndex = 9;
            this.checkTNefila.Text = "תנאי + נפילה";
            this.checkTNefila.Click += new System.EventHandler(this.view_Click);
            // 
            // lRemark
            // 
            this.lRemark.BackColor = System.Drawing.Color.White;
            this.lRemark.ForeColor = System.Drawing.Color.Black;
            this.lRemark.Location = new System.Drawing.Point(10, 126);
            this.lRemark.Name = "lRemark";
            this.lRemark.Size = new System.Drawing.Size(264, 30);
            this.lRemark.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lTlibRemark
            // 
            this.lTlibRemark.BackColor = System.Drawing.SystemColors.Info;
            this.lTlibRemark.ForeColor = System.Drawing.Color.Black;
            this.lTlibRemark.Location = new System.Drawing.Point(10, 160);
            this.lTlibRemark.Name = "lTlibRemark";
            this.lTlibRemark.Size = new System.Drawing.Size(264, 36);
            this.lTlibRemark.Visible = false;
            // 
            // pLib0
            // 
            this.pLib0.Controls.Add(this.pTnay);
            this.pLib0.Controls.Add(this.listLaJola);
            this.pLib0.Controls.Add(this.listShitot);
            this.pLib0.Controls.Add(this.listNefila1);
            this.pLib0.Controls.Add(this.label9);
            this.pLib0.Controls.Add(this.label8);
            this.pLib0.Controls.Add(this.label7);
            this.pLib0.Location = new System.Drawing.Point(290, 208);
            this.pLib0.Name = "pLib0";
            this.pLib0.Size = new System.Drawing.Size(278, 334);
            this.pLib0.TabIndex = 4;
            // 
            // label7
            // 
            this.label7.Location = new System.Drawing.Point(4, 0);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(270, 16);
            this.label7.Text = "שיטות האשף";
            // 
            // listNefila1
            // 
            this.listNefila1.HorizontalScrollbar = true;
            this.listNefila1.Location = new System.Drawing.Point(4, 16);
            this.listNefila1.Name = "listNefila1";
            this.listNefila1.Size = new System.Drawing.Size(270, 69);
            this.listNefila1.TabIndex = 0;
            // 
            // label8
            // 
            this.label8.Location = new System.Drawing.Point(4, 90);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(270, 16);
            this.label8.Text = "ספריית שיטות";
            // 
            // listShitot
            // 
            this.listShitot.HorizontalScrollbar = true;
            this.listShitot.Location = new System.Drawing.Point(4, 106);
            this.listShitot.Name = "listShitot";
            this.listShitot.Size = new System.Drawing.Size(270, 69);
            this.listShitot.TabIndex = 1;
            // 
            // label9
            // 
            this.label9.Location = new System.Drawing.Point(4, 180);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(270, 16);
            this.label9.Text = "שיטות בתנאי מדויק (מועדף מול השאר)";
            // 
            // listLaJola
            // 
            this.listLaJola.HorizontalScrollbar = true;
            this.listLaJola.Location = new System.Drawing.Point(4, 196);
            this.listLaJola.Name = "listLaJola";
            this.listLaJola.Size = new System.Drawing.Size(270, 134);
            this.listLaJola.TabIndex = 2;
            // 
            // pTnay
            // 
            this.pTnay.Controls.Add(this.lAd);
            this.pTnay.Controls.Add(this.list1);
            this.pTnay.Controls.Add(this.list0);
            this.pTnay.Controls.Add(this.lGuess);
            this.pTnay.Location = new System.Drawing.Point(0, 0);
            this.pTnay.Name = "pTnay";
            this.pTnay.Size = new System.Drawing.Size(278, 334);
            this.pTnay.TabIndex = 3;
            this.pTnay.Visible = false;
            // 
            // lGuess
            // 
            this.lGuess.Location = new System.Drawing.Point(220, 0);
            this.lGuess.Name = "lGuess";
            this.lGuess.Size = new System.Drawing.Size(54, 13);
            this.lGuess.Text = "נחש מ-";
            // 
            // list0
            // 
            this.list0.IntegralHeight = false;
            this.list0.ItemHeight = 13;
            this.list0.Location = new System.Drawing.Point(170, 0);
            this.list0.Name = "list0";
            this.list0.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.list0.Size = new System.Drawing.Size(46, 330);
            this.list0.TabIndex = 0;
            // 
            // list1
            // 
            this.list1.IntegralHeight = false;
            this.list1.ItemHeight = 13;
            this.list1.Location = new System.Drawing.Point(36, 0);
            this.list1.Name = "list1";
            this.list1.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.list1.Size = new System.Drawing.Size(130, 330);
            this.list1.TabIndex = 1;
            // 
            // lAd
            // 
            this.lAd.Location = new System.Drawing.Point(0, 0);
            this.lAd.Name = "lAd";
            this.lAd.Size = new System.Drawing.Size(34, 13);
            this.lAd.Text = "עד";
            this.lAd.Visible = false;
            // 
            // pStrategy
            // 
            this.pStrategy.Controls.Add(this.treeShita);
            this.pStrategy.Location = new System.Drawing.Point(290, 4);
            this.pStrategy.Name = "pStrategy";
            this.pStrategy.Size = new System.Drawing.Size(278, 538);
            this.pStrategy.TabIndex = 5;
            // 
            // treeShita
            // 
            this.treeShita.ContextMenu = this.contextTree;
            this.treeShita.Dock = System.Windows.Forms.DockStyle.Fill;
            this.treeShita.Font = new System.Drawing.Font("Courier New", 8.25F);
            this.treeShita.Name = "treeShita";
            this.treeShita.TabIndex = 0;
            this.treeShita.MouseDown += new System.Windows.Forms.MouseEventHandler(this.treeShita_MouseDown);
            // 
            // groupFloat
            // 
            this.groupFloat.Controls.Add(this.checkNefila3);
            this.groupFloat.Controls.Add(this.checNefila2);
            this.groupFloat.Controls.Add(this.checNefila);
            this.groupFloat.Controls.Add(this.checkFloatNefila);
            this.groupFloat.Location = new System.Drawing.Point(8, 140);
            this.groupFloat.Name = "groupFloat";
            this.groupFloat.Size = new System.Drawing.Size(270, 72);
            this.groupFloat.TabIndex = 6;
            this.groupFloat.TabStop = false;
            this.groupFloat.Text = "נפילות צפות";
            // 
            // checkFloatNefila
            // 
            this.checkFloatNefila.Location = new System.Drawing.Point(100, 18);
            this.checkFloatNefila.Name = "checkFloatNefila";
            this.checkFloatNefila.Size = new System.Drawing.Size(160, 20);
            this.checkFloatNefila.TabIndex = 0;
            this.checkFloatNefila.Text = "הפעל נפילות צפות";
            this.checkFloatNefila.CheckedChanged += new System.EventHandler(this.checkFloatNefila_CheckedChanged);
            // 
            // checNefila
            // 
            this.checNefila.Enabled = false;
            this.checNefila.Location = new System.Drawing.Point(190, 44);
            this.checNefila.Name = "checNefila";
            this.checNefila.Size = new System.Drawing.Size(70, 20);
            this.checNefila.TabIndex = 1;
            this.checNefila.Text = "נפילה";
            this.checNefila.Click += new System.EventHandler(this.floatNefila_Click);
            // 
            // checNefila2
            // 
            this.checNefila2.Enabled = false;
            this.checNefila2.Location = new System.Drawing.Point(100, 44);
            this.checNefila2.Name = "checNefila2";
            this.checNefila2.Size = new System.Drawing.Size(86, 20);
            this.checNefila2.TabIndex = 2;
            this.checNefila2.Text = "2 נפילות";
            this.checNefila2.Click += new System.EventHandler(this.floatNefila_Click);
            // 
            // checkNefila3
            // 
            this.checkNefila3.Enabled = false;
            this.checkNefila3.Location = new System.Drawing.Point(10, 44);
            this.checkNefila3.Name = "checkNefila3";
            this.checkNefila3.Size = new System.Drawing.Size(86, 20);
            this.checkNefila3.TabIndex = 3;
            this.checkNefila3.Text = "3 נפילות";
            this.checkNefila3.Click += new System.EventHandler(this.floatNefila_Click);
            // 
            // bRunShita
            // 
            this.bRunShita.BackColor = System.Drawing.Color.DarkGreen;
            this.bRunShita.Enabled = false;
            this.bRunShita.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.bRunShita.ForeColor = System.Drawing.Color.White;
            this.bRunShita.Location = new System.Drawing.Point(8, 218);
            this.bRunShita.Name = "bRunShita";
            this.bRunShita.Size = new System.Drawing.Size(270, 34);
            this.bRunShita.TabIndex = 7;
            this.bRunShita.Text = "הרץ שיטה";
            this.bRunShita.UseVisualStyleBackColor = false;
            // 
            // groupRun
            // 
            this.groupRun.Controls.Add(this.lCost0);
            this.groupRun.Controls.Add(this.lYachas0);
            this.groupRun.Controls.Add(this.lTorim0);
            this.groupRun.Controls.Add(this.lTfasim0);
            this.groupRun.Controls.Add(this.label13);
            this.groupRun.Controls.Add(this.label12);
            this.groupRun.Controls.Add(this.label11);
            this.groupRun.Controls.Add(this.label10);
            this.groupRun.Location = new System.Drawing.Point(8, 258);
            this.groupRun.Name = "groupRun";
            this.groupRun.Size = new System.Drawing.Size(270, 110);
            this.groupRun.TabIndex = 8;
            this.groupRun.TabStop = false;
            this.groupRun.Text = "תוצאת ההרצה";
            // 
            // label10
            // 
            this.label10.Location = new System.Drawing.Point(150, 20);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(110, 20);
            this.label10.Text = "טפסים";
            // 
            // label11
            // 
            this.label11.Location = new System.Drawing.Point(150, 41);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(110, 20);
            this.label11.Text = "טורים";
            // 
            // label12
            // 
            this.label12.Location = new System.Drawing.Point(150, 62);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(110, 20);
            this.label12.Text = "יחס צמצום";
            // 
            // label13
            // 
            this.label13.Location = new System.Drawing.Point(150, 83);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(110, 20);
            this.label13.Text = "עלות";
            // 
            // lTfasim0
            // 
            this.lTfasim0.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lTfasim0.Location = new System.Drawing.Point(10, 20);
            this.lTfasim0.Name = "lTfasim0";
            this.lTfasim0.Size = new System.Drawing.Size(130, 19);
            // 
            // lTorim0
            // 
            this.lTorim0.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lTorim0.Location = new System.Drawing.Point(10, 41);
            this.lTorim0.Name = "lTorim0";
            this.lTorim0.Size = new System.Drawing.Size(130, 19);
            // 
            // lYachas0
            // 
            this.lYachas0.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lYachas0.Location = new System.Drawing.Point(10, 62);
            this.lYachas0.Name = "lYachas0";
            this.lYachas0.Size = new System.Drawing.Size(130, 19);
            // 
            // lCost0
            // 
            this.lCost0.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lCost0.Location = new System.Drawing.Point(10, 83);
            this.lCost0.Name = "lCost0";
            this.lCost0.Size = new System.Drawing.Size(130, 19);
            // 
            // bView
            // 
            this.bView.Enabled = false;
            this.bView.Location = new System.Drawing.Point(8, 376);
            this.bView.Name = "bView";
            this.bView.Size = new System.Drawing.Size(270, 30);
            this.bView.TabIndex = 9;
            this.bView.Text = "הצג טורים";
            this.bView.Click += new System.EventHandler(this.bView_Click);
            // 
            // bCheck
            // 
            this.bCheck.Enabled = false;
            this.bCheck.Location = new System.Drawing.Point(8, 412);
            this.bCheck.Name = "bCheck";
            this.bCheck.Size = new System.Drawing.Size(270, 30);
            this.bCheck.TabIndex = 10;
            this.bCheck.Text = "בדיקת זכיות";
            this.bCheck.Click += new System.EventHandler(this.bCheck_Click);
            // 
            // bSend
            // 
            this.bSend.Enabled = false;
            this.bSend.Location = new System.Drawing.Point(8, 448);
            this.bSend.Name = "bSend";
            this.bSend.Size = new System.Drawing.Size(270, 30);
            this.bSend.TabIndex = 11;
            this.bSend.Text = "שגר למסוף";
            this.bSend.Click += new System.EventHandler(this.bSend_Click);
            // 
            // FToto
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(996, 548);
            this.Controls.Add(this.pB);
            this.Controls.Add(this.pLib0);
            this.Controls.Add(this.pStrategy);
            this.Controls.Add(this.bSend);
            this.Controls.Add(this.bCheck);
            this.Controls.Add(this.bView);
            this.Controls.Add(this.groupRun);
            this.Controls.Add(this.bRunShita);
            this.Controls.Add(this.groupFloat);
            this.Controls.Add(this.groupTotals);
            this.Controls.Add(this.masterTable1);
            this.Controls.Add(this.oddsTable1);
            this.Controls.Add(this.label1);
            this.Menu = this.mainMenu1;
            this.Name = "FToto";
            this.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.Text = "טוטו";
            this.Load += new System.EventHandler(this.FToto_Load);
            this.Closed += new System.EventHandler(this.FToto_Closed);
            this.groupTotals.ResumeLayout(false);
            this.pB.ResumeLayout(false);
            this.pLib0.ResumeLayout(false);
            this.pTnay.ResumeLayout(false);
            this.pStrategy.ResumeLayout(false);
            this.groupFloat.ResumeLayout(false);
            this.groupRun.ResumeLayout(false);
            this.ResumeLayout(false);

        }
    }
}
