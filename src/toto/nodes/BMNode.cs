/*
 * Generates random lines one at a time from a table of per-position percentages. Each position
 * first gets one outcome drawn from the table, then a set number of positions are widened to two
 * outcomes. A candidate is kept only if the inherited getMax reaches ritzpa and it differs from
 * every line already kept in at least three positions. Kept lines accumulate in torim for the life
 * of the node. nextTor hands out lDobles lines with doubles, then lSingle lines with none, then
 * null.
 */
using System;
using System.Collections;

namespace zennoLin.toto.nodes
{
    class BMNode : OddsNode
    {
        private int doubles = 0;
        private int triples = 0;
        private int l = 0;
        private int lDobles = 0; // כמות ללא סינגלים
        private int lSingle = 0; // כמות עם סינגלים
        private ArrayList torim = new ArrayList();
        private Random rnd;

        public BMNode()
        {
        }

        public BMNode(string st, int length, int[,] table, int min,
                        int min0, int max, int max0, int doubles,
                        int triples, int lDobles, int lSingle)
        {
            this.lDobles = lDobles;
            this.lSingle = lSingle;
            // l counts the lines still to hand out in the current phase, which starts as the
            // double phase.
            l = lDobles;
            this.triples = triples;
            this.doubles = doubles;
            SelectedImageIndex = 2;
            ImageIndex = 2;
            this.min = min;
            this.max = max;
            this.st = st;
            setText();
            this.length = (byte)length;
            this.table = table;
            eval(table);
            getGagRitzpa(min0, max0);
            rnd = new Random();
        }

        private void buildDoubles(ref Tor t, int kamot)
        {
            int k = 0;
            // k grows only when a position is widened, so positions that already hold two
            // outcomes, or whose two candidate columns are both zero, are drawn again.
            while (k < kamot)
            {
                int i = rnd.Next(MasterTable.marked);
                if (t.b[i] == 1)
                {
                    // Example: table[i,1]=30 and table[i,2]=10 give a sum of 40; j below 30 sets 3
                    // (1 and 2), otherwise 5 (1 and 4).
                    int sum = table[i, 1] + table[i, 2];
                    if (sum == 0) continue;
                    int j = rnd.Next(sum);
                    if (j < table[i, 1]) t.b[i] = 3;
                    else t.b[i] = 5;
                    k++;
                }
                if (t.b[i] == 2)
                {
                    int sum = table[i, 0] + table[i, 2];
                    if (sum == 0) continue;
                    int j = rnd.Next(sum);
                    if (j < table[i, 0]) t.b[i] = 3;
                    else t.b[i] = 6;
                    k++;
                }
                if (t.b[i] == 4)
                {
                    int sum = table[i, 0] + table[i, 1];
                    if (sum != 0)
                    {
                        int j = rnd.Next(sum);
                        if (j < table[i, 0]) t.b[i] = 5;
                        else t.b[i] = 6;
                        k++;
                    }
                }
            }
        }

        private Tor buildRandom()
        {
            Tor t = new Tor(length, 0);
            for (int i = 0; i < MasterTable.marked; i++)
            {
                // j runs from 0 to 99, so columns 0 and 1 act as percentages: with 50 and 30, j<50
                // gives 1, j<80 gives 2, and anything else gives 4.
                int j = rnd.Next(100);
                if (j < table[i, 0]) t.b[i] = 1;
                else if (j < table[i, 0] + table[i, 1]) t.b[i] = 2;
                else t.b[i] = 4;
            }
            return t;
        }

        private Tor buildTor()
        {
            Tor t = buildRandom();
            buildDoubles(ref t, doubles);
            return t;
        }

        private bool in_limits(ref Tor t)
        {
            if (getMax(ref t) < ritzpa) 
                return false;
            int ssum = 0;
            for (int i = 0; i < torim.Count; i++)
            {
                Tor t0 = (Tor)torim[i];
                ssum = 0;
                for (int j = 0; j < length; j++)
                {
                    // A zero AND means the two lines share no outcome at position j. Fewer than
                    // three such positions against any kept line rejects t.
                    if ((t.b[j] & t0.b[j]) == 0)
                        ssum++;
                }
                if (ssum < 3) return false;
            }
            // Only accepted candidates are stored, so rejected ones never affect later checks.
            torim.Add(t);
            return true;
        }

        protected internal override Tor nextTor()
        {
            if (l == 0)
            {
                // Switching phases clears doubles, so the remaining lSingle lines keep one outcome
                // per position.
                if(lSingle>0)
                {
                    l = lSingle;
                    doubles = 0;
                    lSingle = 0;
                }
                else return null;
            }
            Tor t;
            // Retries until a candidate passes in_limits.
            do
            {
                t = buildTor();

            } while (!in_limits( ref t));
            l--;
            return t;
        }

        protected internal override void setWheal(Tor tor)
        {
        }
    }
}
