/*
 * Builds a tree of filter nodes in a tree view and runs candidate Tors through it. startRum drains
 * MasterTable.store into the root, and checkNode feeds each Tor through a node's children in
 * order. Tor.pass[nNode] counts the children a Tor passed, and the Tor survives only while that
 * count can still land between min and max. markNodes numbers nodes through the static nCount, so
 * resetNodes runs before a run. save and load walk the tree depth-first with an "end" marker per
 * node, the root also carrying the counters and its store.
 */
namespace zennoLin.toto.nodes
{
    using System;
    using System.Windows.Forms;
    using System.Drawing;
    using System.IO;

    using System.Runtime.Serialization.Formatters.Binary;
    using System.Runtime.Serialization;

    [Serializable()]
    public class ENode : TreeNode
    {
        private EnodeMinMax emm;
        private bool newMinMax = false;

        /// <summary>
        /// Range for how many children a Tor must pass at this node; a min of -1 hides the range in
        /// setText.
        /// </summary>
        internal int min;
        internal int max;
        /// <summary>
        /// Node label; load and loadLib pick child node types by it, markNodes descends only on the
        /// junction label, and the root label triggers the header read in load.
        /// </summary>
        internal string st;
        internal static FToto ft;
        internal static int torCount = 0;
        /// <summary>
        /// Next free node number, shared by every node.
        /// </summary>
        internal static int nCount;
        internal int nNode;
        /// <summary>
        /// Holds the Tors this node hands back, read by its parent through isNextTor and nextTor.
        /// </summary>
        internal Store store;
        /// <summary>
        /// Total of the sum of Tors accepted here, shown by setText when positive.
        /// </summary>
        protected int sum = 0;


        internal virtual void save(Stream stream, IFormatter formatter)
        {
            BinaryWriter br = new BinaryWriter(stream);

            // Only the root writes the shared counters and its store ahead of its own fields,
            // matching the header read in load.
            if (this.Parent == null)
            {
                br.Write(nCount);
                br.Write(torCount);

                store.save(stream, formatter);
            }

            br.Write(this.st);
            br.Write(this.min);
            br.Write(this.max);
            br.Write(this.sum);
            br.Write(this.nNode);

            // Children write themselves in order, so each subtree sits between its label and its
            // own end marker.
            for (int i = 0; i < Nodes.Count; ++i)
            {
                ((ENode)Nodes[i]).save(stream, formatter);
            }

            br.Write("end");
        }

        internal virtual void saveLib(Stream stream, IFormatter formatter)
        {
            BinaryWriter br = new BinaryWriter(stream);

            br.Write(this.st);
            br.Write(this.min);
            br.Write(this.max);
            br.Write(this.sum);
            br.Write(this.nNode);

            for (int i = 0; i < Nodes.Count; ++i)
            {
                ((ENode)Nodes[i]).save(stream, formatter);
            }

            br.Write("end");
        }
        internal virtual void loadLib(Stream stream, IFormatter formatter)
        {
            BinaryReader br = new BinaryReader(stream);
            // The label written first is read and discarded; this node keeps its own st.
            br.ReadString();
            min = br.ReadInt32();
            max = br.ReadInt32();
            sum = br.ReadInt32();
            nNode = br.ReadInt32();

            string st = br.ReadString();

            // Each child label read here goes to the constructor of the matching node type, which
            // reads the rest of that child from the same stream.
            while (!st.Equals("end"))
            {
                if (st.Equals("צומת"))
                {
                    Nodes.Add(new ENode(st, stream, formatter));
                }

                if (st.IndexOf("נפילות") > -1)
                {
                    Nodes.Add(new tFallNode(st, stream, formatter));
                    // Clearing the label stops any later check from matching it and reading the
                    // same child twice.
                    st = "";
                }

                if (st.Equals("צפי הפתעות"))
                {
                    Nodes.Add(new OddsNode(st, stream, formatter));
                }

                if (st.IndexOf("תנאי") > -1)
                {
                    Nodes.Add(new NodeTnay(st, stream, formatter));
                }
                if (st.IndexOf("צורה") > -1)
                {
                    Nodes.Add(new TzNode(st, stream, formatter));
                }
                if (st.IndexOf("רצף") > -1)
                {
                    Nodes.Add(new RetzefNode(st, stream, formatter));
                }
                if (st.IndexOf("השוואת טורים") > -1)
                {
                    Nodes.Add(new GadolKatanNode(st, stream, formatter));
                }
                if (st.Equals("שבירות"))
                {
                    Nodes.Add(new ShbirotNode(st, stream, formatter));
                }

                st = br.ReadString();
            }

            this.Expand();
            // After loading a library every child must pass, whatever range was stored.
            min = Nodes.Count;
            max = min;
            this.setText();
        }

        internal virtual void load(Stream stream, IFormatter formatter)
        {
            BinaryReader br = new BinaryReader(stream);

            // Only the root reaches load with its label still in the stream; a child's label is
            // read by the parent's loop before its constructor calls load.
            if (this.st.Equals("איסטרטגיה"))
            {
                Nodes.Clear();
                nCount = br.ReadInt32();
                torCount = br.ReadInt32();

                store.load(stream, formatter);

                this.st = br.ReadString();
            }

            min = br.ReadInt32();
            max = br.ReadInt32();
            sum = br.ReadInt32();
            nNode = br.ReadInt32();

            string st = br.ReadString();

            while (!st.Equals("end"))
            {
                if (st.Equals("צומת"))
                {
                    Nodes.Add(new ENode(st, stream, formatter));
                }

                if (st.IndexOf("נפילות") > -1)
                {
                    Nodes.Add(new tFallNode(st, stream, formatter));
                    st = "";
                }

                if (st.Equals("צפי הפתעות"))
                {
                    Nodes.Add(new OddsNode(st, stream, formatter));
                }

                if (st.IndexOf("תנאי") > -1)
                {
                    Nodes.Add(new NodeTnay(st, stream, formatter));
                }
                if (st.IndexOf("צורה") > -1)
                {
                    Nodes.Add(new TzNode(st, stream, formatter));
                }
                if (st.IndexOf("רצף") > -1)
                {
                    Nodes.Add(new RetzefNode(st, stream, formatter));
                }
                if (st.IndexOf("השוואת טורים") > -1)
                {
                    Nodes.Add(new GadolKatanNode(st, stream, formatter));
                }
                if (st.Equals("שבירות"))
                {
                    Nodes.Add(new ShbirotNode(st, stream, formatter));
                }

                st = br.ReadString();
            }

            this.Expand();
            this.setText();
        }

        internal virtual void refresh()
        {
            for (int i = 0; i < Nodes.Count; ++i)
            {
                ((ENode)Nodes[i]).refresh();
            }
        }


        public ENode(string st, Stream stream, IFormatter formatter)
        {
            this.st = st;
            this.load(stream, formatter);

            // The store is created after load, so loaded children are in place when Store receives
            // this node.
            store = new Store(MasterTable.marked, this);

            this.ImageIndex = 0;
            this.SelectedImageIndex = 1;
        }

        internal void clean()
        {
            Nodes.Clear();
            min = 0;
            max = 0;
            // Numbering restarts at 1 because the root keeps 0.
            nCount = 1;
            nNode = 0;

            this.setText();
        }

        internal virtual void setText()
        {
            string st = this.st + ":";
            st = st.PadRight(15);
            Text = st;

            st = string.Format("מ {0,2} עד {1,2} מתוך {2,2}", min, max, Nodes.Count);

            // Nodes made by ENode(string) start with min -1 and show only their label until a
            // range is set.
            if (min > -1)
            {
                Text = Text + st;
            }

            if (sum > 0)
            {
                st = string.Format("{0,11}", sum);
                Text = Text + st;
            }
        }

        public ENode(string st)
        {
            this.st = st;
            if (st.Equals("צומת"))
            {
                this.ImageIndex = 0;
                this.SelectedImageIndex = 1;

            }
            else
            {
                this.ImageIndex = 0;
                this.SelectedImageIndex = 1;

            }
            min = -1;
            max = 0;
            // Each new node takes the next number and advances the shared counter.
            nNode = nCount;
            nCount++;
            Text = st;
            store = new Store(MasterTable.marked, this);
        }

        internal void setSum()
        {
            sum = 0;
        }

        public ENode(FToto ft0)
        {
            ENode.ft = ft0;
            nCount = 1;
            nNode = 0;
            min = 0;
            max = 0;
            st = "איסטרטגיה";
            Text = st;
            store = new Store(MasterTable.marked, this);
            this.ImageIndex = 0;
            this.SelectedImageIndex = 1;

        }

        /// <summary>
        /// Renumbers the tree from 0 starting with this node, then refreshes every node.
        /// </summary>
        internal void resetNodes()
        {
            nCount = 0;
            this.markNodes();
            refresh();
        }

        /// <summary>
        /// Numbers nodes depth-first and reinitialises each store; only children with the junction
        /// label are descended into, the others keep their number.
        /// </summary>
        internal void markNodes()
        {
            nNode = nCount;
            store.init(this);
            nCount++;
            for (int i = 0; i < Nodes.Count; ++i)
            {
                if (((ENode)Nodes[i]).st.Equals("צומת"))
                {
                    ((ENode)Nodes[i]).markNodes();
                }
            }
        }

        internal virtual void setMinMax()
        {
            // Changing a range disables the send button on the main form.
            FToto.form1.ft.bSend.Enabled = false;
            if (Nodes.Count == 0)
            {
                min = 0;
                max = 0;
                this.setText();
                return;
            }

            if (newMinMax == true)
            {
                newMinMax = false;
                return;
            }

            // Defaults the range to all children: with 3 children min and max both become 3.
            min = Nodes.Count;
            max = min;
            setText();
        }

        /// <summary>
        /// Returns false for a childless node, which has no range to edit; otherwise the editor is
        /// shown and bOk_Click applies the choice.
        /// </summary>
        internal virtual bool getMinMax()
        {
            if (Nodes.Count == 0)
            {
                return false;
            }

            emm = new EnodeMinMax(Nodes.Count, min, max, st, true);
            this.TreeView.Controls.Add(emm);
            emm.bOk.Click += new System.EventHandler(this.bOk_Click);
            emm.Location = new System.Drawing.Point(this.TreeView.Size.Width - emm.Size.Width - 2, emm.Location.Y);

            emm.Show();
            return true;
        }

        /// <summary>
        /// Runs every Tor in MasterTable.store through the tree, then replaces MasterTable.store
        /// with the root's store of Tors that passed.
        /// </summary>
        internal void startRum()
        {
            store = new Store(MasterTable.marked, this);

            resetNodes();
            torCount = 0;
            sum = 0;

            // With no children the run stops and MasterTable.store is left as it was.
            if (Nodes.Count == 0) return;

            while (MasterTable.store.isNextPop())
            {
                Tor store0 = MasterTable.store.pop();

                // The copy is built with nCount, the node count left by resetNodes, plus the Tor's
                // b and sum.
                Tor store1 = new Tor(store0.b, nCount, store0.sum);

                setWheal(store1);
                torCount = sum;
            }

            MasterTable.store = store;
        }

        protected internal virtual void setWheal(Tor tor)
        {
            tor.n = 0;
            tor.wLine = 0;

            // A junction empties its output before each Tor so its parent reads only this Tor's
            // results.
            if (st.Equals("צומת"))
            {
                store.count = 0;
            }

            if (Nodes.Count > 0)
            {
                checkNode(tor, 0);
            }
            else
            {
                // A childless node passes the Tor through unchanged.
                store.push(tor);
            }
        }

        protected internal virtual bool isNextTor()
        {
            return store.count > 0;
        }

        protected internal virtual Tor nextTor()
        {
            return store.pop();
        }

        /// <summary>
        /// Sends the Tor into child i and walks every Tor that child hands back; each is pruned,
        /// passed to child i + 1, or, after the last child, judged against min and max.
        /// </summary>
        protected virtual void checkNode(Tor tor, int i)
        {
            ((ENode)Nodes[i]).setWheal(tor);

            do
            {
                Tor tor1 = ((ENode)Nodes[i]).nextTor();

                // Prunes when passing every remaining child still cannot reach min, or the count
                // is already past max. With 3 children and min 2, a Tor with pass 0 after child 1
                // gives 0 + 3 - 1 - 1 = 1 < 2, so it is pruned.
                if ((tor1.pass[nNode] + Nodes.Count - i - 1 < min) || (tor1.pass[nNode] > max))
                {
                    // A non-root node still hands a pruned Tor up without raising its parent's
                    // counter; the root drops it.
                    if (this.Parent != null)
                        store.push(tor1);
                    continue;
                }

                if ((i + 1) < Nodes.Count)
                {
                    checkNode(tor1, i + 1);
                    continue;
                }
                else
                {
                    // Patch for Nfilot-ER
                    if (Parent == null)
                    {
                        // The root keeps only Tors whose pass[0] is in range and adds their sum to
                        // its total.
                        if ((tor1.pass[0] <= max) && (tor1.pass[0] >= min))
                        {
                            store.push(tor1);
                            sum += tor1.sum;
                        }

                        continue;

                    }
                    // Patch for Nfilot-ER

                    if ((tor1.pass[nNode] >= min) && (tor1.pass[nNode] <= max))
                    {
                        // A Tor in range counts as one passed child for the parent.
                        tor1.pass[((ENode)Parent).nNode]++;
                        this.sum += tor1.sum;
                    }


                    // Every Tor reaching the last child is handed back, in range or not; the
                    // parent tells them apart by its own counter.
                    store.push(tor1);

                }
            } while (((ENode)Nodes[i]).isNextTor());
        }

        public ENode()
        {
        }

        private void bOk_Click(object sender, System.EventArgs e)
        {
            min = emm.comboM.SelectedIndex;
            // The second list is an offset from min: picks 2 and 1 give min 2 and max 3.
            max = emm.comboAd.SelectedIndex + min;
            this.emm.Dispose();
            this.setText();
        }
    }
}
