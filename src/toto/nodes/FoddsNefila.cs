/*
 * Splits incoming Tor columns into pieces for tree nodes, and collects the settings for the
 * odds-based run. Each node receives a column through setWheal, which prepares its tables, and
 * then yields pieces through nextTor. tFallNode splits by the first row of its shita table that
 * fits the column. NodeNefila splits a fresh copy of its stored column by each library row in
 * turn. NodeOddsNefila keeps a pool of scored candidates, hands out the best as a single-outcome
 * column and prunes the pool against it; the nodes share tables through static members of ENode.ft
 * and FToto.
 */
using System;
using System.Collections;
using zennoLin.toto.nodes;


namespace zennoLin.toto.nodes
{
    public class tFallNode : NodeTnay
    {
        /// <summary>
        /// Rows of 1-based positions into index; each row names the lines that keep their basis
        /// mark.
        /// </summary>
        byte[,] shita;
        /// <summary>
        /// Rows applied since the last setWheal; once it reaches the row count, nextTor stops
        /// splitting.
        /// </summary>
        int nShita;
        /// <summary>
        /// Chooses the base in refresh (1 to 3 through buildShBase; 8, 9 and 11 through buildBase)
        /// and the label prefix in setText.
        /// </summary>
        int type;
        /// <summary>
        /// Writes the base state, then shita through the formatter, then type as a 32-bit integer;
        /// load reads them back in the same order, so both must change together.
        /// </summary>
        internal override void save(System.IO.Stream stream, System.Runtime.Serialization.IFormatter formatter)
        {
            base.save(stream, formatter);
            formatter.Serialize(stream, shita);
            System.IO.BinaryWriter b = new System.IO.BinaryWriter(stream);
            b.Write(type);
        }

        internal override void load(System.IO.Stream stream, System.Runtime.Serialization.IFormatter formatter)
        {
            base.load(stream, formatter);
            shita = (byte[,])formatter.Deserialize(stream);
            System.IO.BinaryReader b = new System.IO.BinaryReader(stream);
            type = b.ReadInt32();
        }
        internal override bool getMinMax()
        {
            return false;
        }



        /// <summary>
        /// load must run before setText, which reads the restored type and sum.
        /// </summary>
        public tFallNode(string st, System.IO.Stream stream,
            System.Runtime.Serialization.IFormatter formatter)
        {
            SelectedImageIndex = 2;
            ImageIndex = 2;

            this.st = st;
            load(stream, formatter);
            setText();
        }

        /// <summary>
        /// Line list, per-line marks and line count of the chosen base; getLength narrows these
        /// into index and basis for each column.
        /// </summary>
        byte[] megaBasis;
        byte[] megaIndex;
        int megaLength;
        internal override void refresh()
        {
            byte[][] mega = null;

            if (type == 3)
            {
                mega = ENode.ft.buildShBase(3);
            }

            if (type == 1)
            {
                mega = ENode.ft.buildShBase(1);
            }

            if (type == 2)
            {
                mega = ENode.ft.buildShBase(2);
            }

            if (type == 8)
            {
                mega =ENode.ft.buildBase(1);
            }

            if (type == 11)
            {
                mega = ENode.ft.buildBase(4);
            }

            if (type == 9)
            {
                mega = ENode.ft.buildBase(2);
            }

            // mega[0] holds the line list, mega[1] the marks indexed by line and mega[2][0] the
            // count, the same layout the constructor reads from basis.
            megaBasis = mega[1];
            megaIndex = mega[0];
            megaLength = mega[2][0];
            // The table depends on length, so it is re-read after the base is rebuilt.
            shita=ENode.ft.f1.laJola.getShita(length, st);
        }
        public tFallNode()
        {
            SelectedImageIndex = 2;
            ImageIndex = 2;
        }
        public tFallNode(int type,string st, byte[][] basis, byte[,] shita)
        {
            this.type = type;
            this.st = st;
            SelectedImageIndex = 2;
            ImageIndex = 2;
            this.megaIndex = basis[0];
            this.megaBasis = basis[1];
            megaLength = basis[2][0];
            // Sized to the whole base here; getLength fills only the first length entries for each
            // column.
            this.index = new byte[megaLength];
            this.basis = new byte[megaBasis.Length];
            this.length = (byte)megaLength;
            this.shita = shita;
            nShita = 0;
            setText();
        }

        /// <summary>
        /// Any positive type gets a prefix, types 2 and 3 their own; the text is left-aligned in 16
        /// characters, and a positive sum adds a colon and the sum right-aligned in 11.
        /// </summary>
        internal override void setText()
        {
            string a = st;
            if (type > 0)
            {
                string ss = "בסיס ראשון";
                if (type == 2)
                {
                    ss = "  בסיס שני";
                }
                if (type == 3)
                {
                    ss = "    הפתעות";
                }
                a = ss + "-"+st;
            }
            if (sum > 0)
            {
                a += ":";
            }
            a = String.Format("{0,-16}", a);
            Text = a;
            if (sum > 0)
            {
                a = String.Format("{0,11}", sum);
                Text += a;
            }
        }

        /// <summary>
        /// Builds a mask per line: 7 - basis for every line, then the basis itself for the lines
        /// named in row x. The row fits only if the column overlaps the mask on every line. E.g.
        /// basis 1 on a line outside the row gives mask 6, so a column holding only 1 there fails.
        /// </summary>
        private bool isShita(ref Tor tor,int x) 
        {
            byte[] b = new byte[MasterTable.marked];

            for (int i = 0; i < length; i++)
            {
                b[index[i]] = (byte)(7- basis[index[i]]);
            }

            for (int i = 0; i < shita.GetLength(1); i++)
			{
                int line=index[shita[x,i]-1];
                b[line] = basis[line];
			}
            for (int i = 0; i < length; i++)
            {
                if ((b[index[i]]&tor.b[index[i]])==0)
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// For each line of row x where the column's lSum exceeds 1, a piece carrying the basis
        /// mark is split off and pushed. Then, for each line whose lSum exceeds the basis's and
        /// overlaps it, the marks beyond the basis are split off. nShita counts the row as applied.
        /// </summary>
        private void splitShita(ref Tor tor, int x)
        {
            for (int i = 0; i < shita.GetLength(1); i++)
			{

                int line = index[shita[x, i]-1];
                if (FToto.lSum[tor.b[line]] >1)
                {
                Tor t = tor.split(line, basis[line], shita[x, i] -1);
                push(ref  t);
            }
        }
            for (int i = 0; i < length; i++)
            {
                if (FToto.lSum[tor.b[index[i]]] > FToto.lSum[basis[index[i]]] && (tor.b[index[i]] & basis[index[i]]) > 0)
                {
                    Tor t = tor.split(index[i], (byte)(tor.b[index[i]] - basis[index[i]]), i);
                    push(ref t);
                
                }
            }
            nShita++;
        }


        /// <summary>
        /// A column adds to pass and sum only when a row fits; with no table, all rows applied or
        /// no fitting row, it comes back unchanged. The cast requires the parent to be an ENode.
        /// </summary>
        protected internal override Tor nextTor()
        {
            Tor tor = pop();
            if (shita == null)
            {
                return tor;
            }
            if (nShita == shita.GetLength(0))
            {
                return tor;
            }
            for (int i = 0; i < shita.GetLength(0); i++)
            {
                if (isShita(ref tor,i)==true)
                {
                    splitShita(ref tor, i);
                    tor.pass[((ENode)Parent).nNode]++;
                    sum += tor.sum;
                    return tor;

                }
            }
            return tor;
        }
        /// <summary>
        /// Keeps base lines where the column overlaps the basis and its byte is numerically larger
        /// than the basis byte. E.g. column 3 with basis 1 is kept, while column 1 with basis 1 is
        /// not. An exception on an entry skips that entry.
        /// </summary>
        byte getLength(ref Tor tor)
        {
            length = 0;
            for (int i = 0; i < megaLength; i++)
            {
                    try
                    {
                    if ((tor.b[megaIndex[i]] &megaBasis[megaIndex[i]])> 0 && tor.b[megaIndex[i]] - megaBasis[megaIndex[i]] >0)
                    { 
                        index[length] = megaIndex[i];
                        basis[index[length]] = megaBasis[index[length]];
                        length++;
                    }
                    
                }
                catch
                {

                }
            }
            return length;
        }
        /// <summary>
        /// length must be set before getShita, which picks the table by it; nShita restarts so
        /// every row is available for the new column.
        /// </summary>
        protected internal override void setWheal(Tor tor)
        {
            base.setWheal(tor);
            length = getLength(ref tor);
            shita = ENode.ft.f1.laJola.getShita(length, st);

            nShita = 0;



        }
    }




    class NodeOddsNefila : OddsNode
    {
        /// <summary>
        /// Countdown of columns to hand out; nextTor checks it only when the score changes.
        /// </summary>
        int kamot;
        FOddsNefila mz;
        /// <summary>
        /// Score of the previous pick; popMem stops scanning once a new maximum equals it.
        /// </summary>
        int lastMax;
        ArrayList mem = new ArrayList();
        /// <summary>
        /// Differing-line count at which a member leaves the pool; the constructor sets it to
        /// 2*nefila+1, e.g. 3 for one fall.
        /// </summary>
        int hefresh = 3;

        /// <summary>
        /// Survivors of the current prune; splitHefresh makes this the new mem.
        /// </summary>
        ArrayList tovim;//tovim for push


        int lastValu0;
        double v;
        public NodeOddsNefila(FOddsNefila mz, string st, int length, int[,] table, int nefila, int kamot, int max0)
        {
            this.mz = mz;
            this.length = (byte)length;
            SelectedImageIndex = 2;
            ImageIndex = 2;
            min = 0;
            max = max0;
            this.st = st;
            setText();
            this.kamot = kamot;
            this.table = table;
            eval(table);
            getGagRitzpa(0, max0);
            hefresh = nefila * 2 + 1;

        }


        /// <summary>
        /// Scores the column into valu0 with getMax and drops it when below ritzpa; pushTovim
        /// applies the same floor to the next pool.
        /// </summary>
        void pushMem(Tor t)
        {
            t.valu0 = getMax(ref t);
            if (t.valu0 < ritzpa)
            {
                return;
            }

            mem.Add(t);
        }

        void pushTovim(Tor t)
        {
            t.valu0 = getMax(ref t);
            if (t.valu0 < ritzpa)
            {
                return;
            }

            tovim.Add(t);
        }
        /// <summary>
        /// Picks the highest valu0 above zero, keeping the first of equal scores; the column stays
        /// in mem, and index 0 is returned when no score exceeds zero.
        /// </summary>
        Tor popMem()
        {
            
            if (mem.Count == 0)
            {
                return null;
            }
            int maxIndex = 0;
            int max0 = 0;
            for (int i = 0; i < mem.Count; i++)
            {
                if (((Tor)mem[i]).valu0 > max0)
                {
                    max0 = ((Tor)mem[i]).valu0;
                    maxIndex = i;
                    if (max0==lastMax)
                    {
                        break;
                    }
                }
            }

            


            Tor t = (Tor)mem[maxIndex];
            lastMax = max0;
            return t;
        }

        /// <summary>
        /// Single-outcome column: each line holds the power of two at getMaxLine's index, with sum
        /// 1 and the source's score.
        /// </summary>
        Tor getMaxTor(Tor t0)
        {
            Tor t = new Tor(MasterTable.marked, 0);
            for (int j = 0; j < t0.b.Length; j++)
            {
                t.b[j] = FToto.power2[getMaxLine(j, ref t0)];
            }
            t.sum = 1;
            t.valu0 = t0.valu0;
            return t;
        }

        /// <summary>
        /// Rebuilds the pool against the picked column t0. Each member resumes at its wLine, and
        /// each line sharing no outcome with t0 adds one to valu; at hefresh the member moves to
        /// tovim with its counters reset. Where a member overlaps t0 and has lSum above 1, a piece
        /// carrying t0's mark is split off with one more difference. That piece goes to tovim at
        /// hefresh, otherwise back into mem to resume at the next line.
        /// </summary>
        void splitHefresh(Tor t0)
        {
            tovim = new ArrayList();


            // mem.Count is read on every pass, so pieces pushed back into mem are scanned later in
            // this same loop.
            for (int i = 0; i < mem.Count; i++)
            {
                int a = 0;
                Tor t1 = ((Tor)mem[i]);
                for (int j = t1.wLine; j < t0.b.Length; j++)
                {
                    if ((t0.b[j] & t1.b[j]) == 0)
                    {
                        a++;
                        t1.valu++;
                        if (t1.valu == hefresh)
                        {
                            t1.wLine = 0; t1.valu = 0;
                            pushTovim(t1);

                            break;
                        }
                        else
                        {
                            continue;
                        }
                    }
                    if (FToto.lSum[((Tor)mem[i]).b[j]] > 1)
                    {
                        Tor t3 = t1.split(j, t0.b[j], j);
                        t3.valu++;
                        if (t3.valu >= hefresh)
                        {
                            t3.wLine = 0; t3.valu = 0;
                            pushTovim(t3);
                        }
                        else
                        {
                            t3.wLine = j + 1;
                            pushMem(t3);
                        }
                    }

                }
            }
            // Members that never reached hefresh differences are left out of the new pool.
            mem = tovim;
        }

        /// <summary>
        /// Null when the pool is empty, or when the score differs from the last and kamot has
        /// fallen below 1. Columns of an unchanged score keep coming past the count.
        /// </summary>
        protected internal override Tor nextTor()
        {
            Tor t0 = popMem();
            if (t0 == null)
            {
                return null;
            }
            t0=getMaxTor(t0);
            splitHefresh(t0);



            kamot--;
            if (t0.valu0 != lastValu0)
            {
                v = z_eval(t0.b);
                lastValu0 = t0.valu0;

                if (kamot < 1)
                {
                    return null;
                }

            }
            sum += t0.sum;
            Console.WriteLine("ritzpa=" + ritzpa + "  gag=" + gag + "   kamot=" + kamot + "   mem="
                + mem.Count + "   score=" + t0.valu0
                +" "+v.ToString("f3"));
            return t0;
        }

        protected internal override void setWheal(Tor tor)
        {
            tor.n = 0;
            tor.wLine = 0;

            pushMem(tor);
        }

    }
    public class NodeNefila : TzNode
    {
        /// <summary>
        /// When false, pieces split off in splitTor are not kept.
        /// </summary>
        bool pushTor;
        internal byte[,] shita;
        int kfolim;
        int triples;
        Tor t0;
        /// <summary>
        /// Row used for the next fresh copy; isNextTor compares it with the row count.
        /// </summary>
        int nNfila;
        int nefila;
        public NodeNefila()
        {
            SelectedImageIndex = 2;
            ImageIndex = 2;
        }
        public NodeNefila(int nefila, bool pushTor)
        {
            SelectedImageIndex = 2;
            ImageIndex = 2;
            this.nefila = nefila;
            this.pushTor = pushTor;
        }

        /// <summary>
        /// Fills index with lSum-3 lines first, then lSum-2 lines, and looks up the table for these
        /// counts. If that lookup is empty, over 14 lines switch to a 15-line table. At exactly 14,
        /// the last index entry is dropped (an lSum-2 line if any, else an lSum-3 line) and the
        /// lookup is retried. Otherwise one lSum-3 line is counted as lSum-2 and the lookup is
        /// retried once.
        /// </summary>
        protected internal override void setWheal(Tor tor)
        {
            index = new byte[tor.b.Length];
            t0 = tor;
            t0.n = 0;
            for (int i = 0; i < tor.b.Length; i++)
            {
                int j = FToto.lSum[tor.b[i]];
                if (j == 3)
                {
                    index[length] = (byte)i;
                    length++;
                    triples++;
                }
            }
            for (int i = 0; i < tor.b.Length; i++)
            {
                int j = FToto.lSum[tor.b[i]];
                if (j == 2)
                {
                    index[length] = (byte)i;
                    length++;

                    kfolim++;
                }
            }

            shita = FToto.wizard.lib[triples, kfolim, nefila - 1];


            if (shita == null)
            {
                if (triples + kfolim > 14)
                {
                    string st = "15 כפולים";
                    shita = FToto.tLib.getShita(FToto.tLib.buildHeader(0, 15, st, 2048, 1));
                    length = 15;
                    return;
                }

                if (triples + kfolim == 14)
                {
                    if (kfolim > 0)
                    {
                        kfolim--;
                    }
                    else
                    {
                        triples--;
                    }
                    shita = FToto.wizard.lib[triples, kfolim, nefila - 1];
                    length--;
                    return;
                }

                if (triples > 0)
                {
                    triples--;
                    kfolim++;
                    shita = FToto.wizard.lib[triples, kfolim, nefila - 1];
                }

            }
        }

        /// <summary>
        /// Mark to split off for a line byte under a basis value; pairs outside the table give 0
        /// and no split. E.g. basis 1 with byte 6 gives 2, and basis 4 gives a mark only for byte
        /// 7.
        /// </summary>
        byte getMark(ref Tor t, int line, byte basis)
        {
            if (basis == 1)
            {
                switch (t.b[line])
                {
                    case 3: return 1;
                    case 5: return 1;
                    case 6: return 2;
                    case 7: return 1;
                }
            }
            if (basis == 2)
            {
                switch (t.b[line])
                {
                    case 3: return 2;
                    case 5: return 4;
                    case 6: return 4;
                    case 7: return 2;
                }
            }
            if (basis == 4)
            {
                switch (t.b[line])
                {
                    case 3: return 0;
                    case 5: return 0;
                    case 6: return 0;
                    case 7: return 4;
                }
            }
            if (basis == 6)
            {
                switch (t.b[line])
                {
                    case 3: return 2;
                    case 5: return 4;
                    case 6: return 4;
                    case 7: return 6;
                }
            }
            return 0;
        }
        void splitTor(ref Tor t)
        {
            for (int i = 0; i < length; i++)
            {
                // Row nNfila holds one basis value per index position, so the row must be at least
                // length wide.
                byte b = getMark(ref t, index[i], shita[nNfila, i]);
                if (b > 0)
                {
                    Tor t1 = t.split(index[i], b, 0);
                    if (pushTor)
                    {
                        push(ref t1);
                    }
                }
            }
        }

        protected internal override bool isNextTor()
        {
            return (nNfila < shita.GetLength(0));

        }
        /// <summary>
        /// With nothing stacked, a fresh copy of t0 is split by the next row, which leaves t0 whole
        /// for later rows. Otherwise a stacked piece is returned.
        /// </summary>
        protected internal override Tor nextTor()
        {
            if (count == 0)
            {
                Tor t = new Tor((byte[])t0.b.Clone(), 0, 0);
                splitTor(ref t);
                t.n++;

                nNfila++;
                return t;

            }
            return pop();
        }

    }

    /// <summary>
    /// Falls by the odds: from the table's columns, the likeliest column by the odds (odds per
    /// match, 1 X 2 in percent, in table), then each next likeliest that differs from those taken
    /// on enough lines for nefila falls, until Length columns are taken, none more surprising
    /// than gag percent. "בצע" runs it (MasterTable.rumOddsNefila).
    /// </summary>
    public class FOddsNefila : System.Windows.Forms.Form
    {
        internal int[,] table;
        /// <summary>
        /// The constructor maps these defaults to combo indices as nefila-1 and gag/10-1, so 1
        /// selects the first entry and 60 the sixth.
        /// </summary>
        internal int nefila = 1;
        internal int Length = 100;
        internal int gag = 60;

        private MasterTable master;
        private System.Windows.Forms.Label lNefila;
        private System.Windows.Forms.Label lLength;
        private System.Windows.Forms.Label lGag;
        internal System.Windows.Forms.ComboBox comboNefila;
        internal System.Windows.Forms.ComboBox comboLength;
        internal System.Windows.Forms.ComboBox comboGag;
        internal System.Windows.Forms.Button bRun;
        private System.ComponentModel.Container components = null;

        public FOddsNefila(MasterTable master, int[,] table)
        {
            this.master = master;
            this.table = table;
            InitializeComponent();
            comboNefila.SelectedIndex = nefila - 1;
            comboLength.Text = Length.ToString();
            comboGag.SelectedIndex = gag / 10 - 1;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// The item order of comboNefila and comboGag must keep matching the index arithmetic in
        /// the constructor and in bRun_Click.
        /// </summary>
        private void InitializeComponent()
        {
            this.lNefila = new System.Windows.Forms.Label();
            this.comboNefila = new System.Windows.Forms.ComboBox();
            this.lLength = new System.Windows.Forms.Label();
            this.comboLength = new System.Windows.Forms.ComboBox();
            this.lGag = new System.Windows.Forms.Label();
            this.comboGag = new System.Windows.Forms.ComboBox();
            this.bRun = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lNefila
            // 
            this.lNefila.Location = new System.Drawing.Point(120, 15);
            this.lNefila.Name = "lNefila";
            this.lNefila.Size = new System.Drawing.Size(150, 21);
            this.lNefila.TabIndex = 0;
            this.lNefila.Text = "הפרש בין הטורים";
            // 
            // comboNefila
            // 
            this.comboNefila.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboNefila.Items.AddRange(new object[] {
            "נפילה",
            "2 נפילות",
            "3 נפילות"});
            this.comboNefila.Location = new System.Drawing.Point(12, 12);
            this.comboNefila.Name = "comboNefila";
            this.comboNefila.Size = new System.Drawing.Size(100, 21);
            this.comboNefila.TabIndex = 1;
            // 
            // lLength
            // 
            this.lLength.Location = new System.Drawing.Point(120, 42);
            this.lLength.Name = "lLength";
            this.lLength.Size = new System.Drawing.Size(150, 21);
            this.lLength.TabIndex = 2;
            this.lLength.Text = "כמות טורים";
            // 
            // comboLength
            // 
            this.comboLength.Items.AddRange(new object[] {
            "10",
            "20",
            "50",
            "100",
            "200",
            "500",
            "1000"});
            this.comboLength.Location = new System.Drawing.Point(12, 39);
            this.comboLength.Name = "comboLength";
            this.comboLength.Size = new System.Drawing.Size(100, 21);
            this.comboLength.TabIndex = 3;
            // 
            // lGag
            // 
            this.lGag.Location = new System.Drawing.Point(120, 69);
            this.lGag.Name = "lGag";
            this.lGag.Size = new System.Drawing.Size(150, 21);
            this.lGag.TabIndex = 4;
            this.lGag.Text = "שיעור הפתעות מקסימלי";
            // 
            // comboGag
            // 
            this.comboGag.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboGag.Items.AddRange(new object[] {
            "10",
            "20",
            "30",
            "40",
            "50",
            "60",
            "70",
            "80",
            "90"});
            this.comboGag.Location = new System.Drawing.Point(12, 66);
            this.comboGag.Name = "comboGag";
            this.comboGag.Size = new System.Drawing.Size(100, 21);
            this.comboGag.TabIndex = 5;
            // 
            // bRun
            // 
            this.bRun.Location = new System.Drawing.Point(12, 100);
            this.bRun.Name = "bRun";
            this.bRun.Size = new System.Drawing.Size(100, 24);
            this.bRun.TabIndex = 6;
            this.bRun.Text = "בצע";
            this.bRun.Click += new System.EventHandler(this.bRun_Click);
            // 
            // FOddsNefila
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(280, 136);
            this.Controls.Add(this.bRun);
            this.Controls.Add(this.comboGag);
            this.Controls.Add(this.lGag);
            this.Controls.Add(this.comboLength);
            this.Controls.Add(this.lLength);
            this.Controls.Add(this.comboNefila);
            this.Controls.Add(this.lNefila);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.Name = "FOddsNefila";
            this.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.Text = "נפילות לפי יחסים";
            this.ResumeLayout(false);

        }
        #endregion

        /// <summary>
        /// Takes the choices (a column count that is not a whole number keeps the last) and runs.
        /// </summary>
        private void bRun_Click(object sender, System.EventArgs e)
        {
            // Index 0 to 2 gives 1 to 3 falls, and below, index 0 to 8 gives 10 to 90 percent.
            nefila = comboNefila.SelectedIndex + 1;
            int n;
            if (int.TryParse(comboLength.Text, out n)) Length = n;
            gag = (comboGag.SelectedIndex + 1) * 10;
            master.rumOddsNefila(this);
        }
    }
}
