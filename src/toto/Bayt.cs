/*
 * Expands every Tor in the shared MasterTable.store into a new Store and then replaces
 * MasterTable.store with that result. The source string picks the expansion mode, and the fields
 * set before run() shape it: order, count, tnay0/tnay1, triples, doubles, db and shita. Each mode
 * writes into a clone of the incoming Tor's b array at positions taken from order, so the input
 * Tor stays unchanged. reset() clears the per-run fields but leaves order's contents and view
 * alone.
 */
using System;

namespace zennoLin.toto
{
    [Serializable]
    class Bayt
    {
        internal static MasterTable master;
        internal static Store store;

        internal int triples;
        internal int doubles;
        internal int db;

        internal byte count;
        internal byte[] order;

        internal string shita;
        internal string source;

        internal int tnay0 = -1;
        internal int tnay1 = -1;

        internal int laJolaSelected = -1;
        internal int nefila1Selected = -1;
        internal int shitotSelected = -1;

        internal int view = 1;

        public Bayt()
        {
            // order always has 17 slots, and reset() never clears them, so positions persist
            // across resets.
            order = new byte[17];
            reset();
        }

        internal void reset()
        {
            count = 0;
            triples = 0;
            doubles = 0;
            db = 0;
            tnay0 = -1;
            tnay1 = -1;
            shita = "";
            source = "";
            laJolaSelected = -1;
            nefila1Selected = -1;
            shitotSelected = -1;
        }

        internal void run()
        {
            // For this one shita value run() returns at once and MasterTable.store keeps its
            // current contents.
            if (shita == "חי")
            {
                return;
            }
            byte[,] shitoth = null;

            // store is static, so each run overwrites the Store built by any earlier Bayt
            // instance.
            store = new Store(MasterTable.marked);
            MasterTable.store.initNext();
            while (MasterTable.store.isNextOut())
            {
                Tor t = MasterTable.store.nextTor();

                // Tnay mode passes each Tor through a NodeTnay bounded by tnay0..tnay1 and pushes
                // only the non-null results.
                if (source.Equals("Tnay"))
                {
                    nodes.NodeTnay nt = new nodes.NodeTnay(order, master.getBasis1(), count);
                    nt.min = tnay0;
                    nt.max = tnay1;
                    nt.setWheal(t);
                    while (nt.isNextTor())
                    {
                        Tor t1 = nt.nextTor0();
                        if (t1 != null)
                        {
                            store.push(t1);
                        }
                    }
                    continue;
                }

                if (source.Equals("TnayNefila"))
                {
                    // Only the first name in the wizard's list is used, and if the list is null
                    // this Tor adds nothing.
                    string[] sts = FToto.wizard.list(triples - db, doubles + db, 1);
                    if (sts != null)
                    {
                        shitoth = FToto.wizard.getShita(sts[0]);
                        for (int i = 0; i < shitoth.GetLength(0); i++)
                        {
                            Tor t1 = new Tor((byte[])t.b.Clone(), 0, 0);
                            int j;
                            for (j = 0; j < shitoth.GetLength(1); j++)
                            {
                                t1.b[order[j]] = master.line[order[j]].getZ(shitoth[i, j]);
                            }
                            nodes.NodeTnay nt = new nodes.NodeTnay(order, master.getBasis1(), count);
                            nt.min = tnay0;
                            // Each bound widens by one and is kept within 0..count, so tnay0=2,
                            // tnay1=5, count=6 becomes 1..6, and tnay0=0 stays 0.
                            if (nt.min > 0) nt.min--;
                            nt.max = tnay1;
                            if (nt.max < count) nt.max++;

                            nt.setWheal(t1);
                            while (nt.isNextTor())
                            {
                                Tor t2 = nt.nextTor0();
                                if (t2 != null)
                                {
                                    store.push(t2);
                                }
                            }
                        }
                    }
                    continue;
                }

                if (source.Equals("LaJola"))
                {
                    shitoth = master.ft.f1.laJola.getShita(count, shita);
                    for (int i = 0; i < shitoth.GetLength(0); i++)
                    {
                        Tor t1 = new Tor((byte[])t.b.Clone(), 0, 0);

                        // The first count positions each lose their line's order[1] value before
                        // chosen positions get it back.
                        for (int j = 0; j < count; j++)
                        {
                            t1.b[order[j]] -= master.line[order[j]].order[1];
                        }

                        for (int j = 0; j < shitoth.GetLength(1); j++)
                        {
                            // shitoth entries are 1-based indexes into order, so a row {1,3} sets
                            // positions order[0] and order[2].
                            t1.b[order[shitoth[i, j] - 1]] = master.line[order[shitoth[i, j] - 1]].order[1];
                        }

                        store.push(t1);
                    }
                    continue;
                }

                // TLib and Wizard only load shitoth here and then share the loop below.
                if (source.Equals("TLib"))
                {
                    shitoth = FToto.tLib.getShita(shita);
                }

                if (source.Equals("Wizard"))
                {
                    shitoth = FToto.wizard.getShita(shita);
                }

                // Each shitoth row produces one new Tor, and column j becomes getZ of that entry
                // at position order[j].
                for (int i = 0; i < shitoth.GetLength(0); i++)
                {
                    Tor t1 = new Tor((byte[])t.b.Clone(), 0, 0);
                    for (int j = 0; j < shitoth.GetLength(1); j++)
                    {
                        t1.b[order[j]] = master.line[order[j]].getZ(shitoth[i, j]);
                    }

                    store.push(t1);
                }
            }

            MasterTable.store = store;
        }

    }
}
