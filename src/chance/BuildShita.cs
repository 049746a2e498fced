using System.Collections;
using MyControls;
using sideClasses;


namespace zennoLin.chance
{
    /// <summary>
    /// Converts set of schedule represented by
    /// (q0,q1,q2,q3) to Tor-list. Then allows
    /// iteration using nextTor
    /// 
    /// </summary>
    public class BuildShita
    {
        /// <summary>
        /// Largest count of differing lines at which two columns cover each other; zero turns
        /// pruning off.
        /// </summary>
        int nefila;
        /// <summary>
        /// Inclusive per-bucket bounds on how many lines fall on each bit index 0 to 7 in
        /// checkTnay.
        /// </summary>
        int[] tnayMin;
        int[] tnayMax;
        /// <summary>
        /// Target bit index per line; min and max bound how many lines hit their target.
        /// </summary>
        int[] tnay;
        int min;
        int max;
        int sog;
        int[] shita = new int[4];

        /// <summary>
        /// Columns still to hand out; nextTor takes from the front.
        /// </summary>
        internal ArrayList torim = new ArrayList();
        internal ArrayList torim0 = new ArrayList();
        /// <summary>
        /// Columns handed out while nefila is above zero; fromRemainder measures candidates against
        /// these.
        /// </summary>
        internal ArrayList aShita = new ArrayList();

        public BuildShita()
        {

        }



        public BuildShita(int sog, int q0, int q1, int q2, int q3, int nefila, int[] tnayMin, int[] tnayMax, int[] tnay, int min, int max)
        {
            this.sog = sog;
            this.nefila = nefila;
            shita[0] = q0;
            shita[1] = q1;
            shita[2] = q2;
            shita[3] = q3;
            this.tnayMax = tnayMax;
            this.tnayMin = tnayMin;
            this.tnay = tnay;
            this.min = min;
            this.max = max;

            // The number of columns built is the product of the nonzero counts, e.g. counts
            // 2,1,0,3 give 2*1*3 = 6 before filtering.
            Tor t = new Tor(q0, q1, q2, q3);
            buildTorim(t, 0);

        }

        /// <summary>
        /// Bit index of a single-bit byte, e.g. 8 gives 3; zero or a byte with several bits set
        /// gives 255.
        /// </summary>
        internal static int log(byte b)
        {
            if (b == 1)
            {
                return 0;
            }
            if (b == 2)
            {
                return 1;
            }
            if (b == 4)
            {
                return 2;
            }
            if (b == 8)
            {
                return 3;
            }
            if (b == 16)
            {
                return 4;
            }
            if (b == 32)
            {
                return 5;
            }
            if (b == 64)
            {
                return 6;
            }
            if (b == 128)
            {
                return 7;
            }
            return 255;
        }

        /// <summary>
        /// Each nonzero line adds one to the bucket of its bit index after CardLine.generic2actual,
        /// and one to matches when that index equals tnay for the line. The column is rejected when
        /// matches falls outside min..max, or when any bucket falls outside its tnayMin..tnayMax;
        /// all of these bounds are inclusive.
        /// </summary>
        bool checkTnay(Tor tor)
        {
            int[] nTnay = new int[8];
            int matches = 0;
            for (int i = 0; i < tor.b.Length; i++)
            {
                if (tor.b[i] != 0)
                {
                    nTnay[log(CardLine.generic2actual(i, tor.b[i]))]++;
                    if (log(CardLine.generic2actual(i, tor.b[i])) == tnay[i])
                    {
                        matches++;
                    }
                }
            }
            if (matches < min)
            {
                return false;
            }
            if (matches > max)
            {
                return false;
            }
            for (int i = 0; i < 8; i++)
            {
                if (nTnay[i] < tnayMin[i])
                {
                    return false;
                }
                if (nTnay[i] > tnayMax[i])
                {
                    return false;
                }
            }
            return true;
        }


        internal void buildTorim(Tor tor, int x)
        {
            // A line with no open outcomes is passed on unchanged; only at the last line is the
            // column checked (for sog 4 or more, as below) and kept.
            if (shita[x] == 0)
            {
                if (x == 3)
                {
                    if (sog < 4 || checkTnay(tor))
                    {
                        torim.Add(tor);
                    }
                }
                else
                {
                    buildTorim(tor, x + 1);
                }
            }

            // Outcome i gives a copy whose line x holds only bit 2^i, so a count of 3 yields 1, 2
            // and 4. The clone keeps the lines fixed by earlier levels.
            for (int i = 0; i < shita[x]; i++)
            {
                Tor t = new Tor();
                t.b = (byte[])tor.b.Clone();
                t.b[x] = (byte)over.power(2, i);
                tor.b[x] -= t.b[x];
                if (x == 3)
                {

                    if (sog >= 4)
                    {
                        if (checkTnay(t))
                        {
                            torim.Add(t);
                        }
                    }
                    else
                    {
                        torim.Add(t);
                    }
                }
                else
                {
                    buildTorim(t, x + 1);
                }
            }

        }
        /// <summary>
        /// Hamming distance against each handed-out column; false once one is within nefila lines,
        /// true when aShita is empty.
        /// </summary>
        bool notCovered(ref Tor tor)
        {
            for (int i = 0; i < aShita.Count; i++)
            {
                int d = 0;
                Tor t0 = (Tor)aShita[i];
                for (int j = 0; j < tor.b.Length; j++)
                {
                    if (tor.b[j] != t0.b[j])
                    {
                        d++;
                    }
                }
                if (d <= nefila)
                {
                    return false;
                }
            }
            return true;

        }
        /// <summary>
        /// Covered set-aside columns are dropped for good; the first uncovered one is recorded and
        /// a copy returned, null when none remain.
        /// </summary>
        Tor fromRemainder()
        {
            while (torim0.Count > 0)
            {
                Tor ret = (Tor)torim0[0];
                torim0.RemoveAt(0);
                if (notCovered(ref ret))
                {
                    aShita.Add(ret);
                    Tor tt = new Tor();
                    tt.b = (byte[])ret.b.Clone();
                    return tt;
                }
            }
            return null;
        }
        internal Tor nextTor()
        {

            if (torim.Count == 0)
            {
                return fromRemainder();
            }
            Tor t0 = (Tor)torim[0];
            torim.RemoveAt(0);



            // With nefila zero the column itself is returned, unpruned and not recorded in aShita.
            if (nefila == 0)
            {
                return t0;
            }
            // i advances only when nothing is removed, since RemoveAt shifts the next column into
            // slot i. E.g. with nefila 1, columns differing in 0, 1 or 2 lines are removed, and
            // those at 2 are set aside.
            for (int i = 0; i < torim.Count; )
            {
                int a = 0;
                Tor t = (Tor)torim[i];
                for (int j = 0; j < t0.b.Length; j++)
                {
                    if (t0.b[j] != t.b[j])
                    {
                        a++;
                    }
                }
                if (a <= nefila + 1)
                {
                    if (a == nefila + 1)
                    {
                        torim0.Add(t);
                    }
                    torim.RemoveAt(i);
                    continue;
                }
                i++;
            }
            // The recorded column and the returned copy are separate arrays, so changing the
            // result leaves coverage checks intact.
            aShita.Add(t0);
            Tor tx = new Tor();
            tx.b = (byte[])t0.b.Clone();

            return tx;
        }

    }
}
