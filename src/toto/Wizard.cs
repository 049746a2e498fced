using System;
using System.Collections.Generic;

namespace zennoLin.toto
{
    /// <summary>
    /// The fall systems the wizard computes for a house of t triples and d doubles (the lines in
    /// that order): columns such that, whatever the results among the marked picks, one of them
    /// misses at most f of the house's lines (f = 1 to 3 falls). A row holds a value per line as
    /// GLine.getZ reads it: 1, 2 or 4 for a triple's first, second or third pick, 1 or 6 for a
    /// double's first pick or the other one. A system is computed greedily (a covering code of
    /// radius f) the first time it is asked for, then kept; houses of more than maxWords
    /// possible results get none (the work grows with them).
    /// </summary>
    public class Wizard
    {
        internal const int maxWords = 200000;

        /// <summary>lib[t, d, f - 1]: the system for t triples, d doubles and f falls, or null.</summary>
        internal Lib lib = new Lib();

        internal class Lib
        {
            private Dictionary<int, byte[,]> made = new Dictionary<int, byte[,]>();

            internal byte[,] this[int t, int d, int f]
            {
                get
                {
                    if (t < 0 || d < 0 || f < 0 || f > 2 || t + d == 0 || Math.Pow(3, t) * Math.Pow(2, d) > maxWords) return null;
                    int key = (t * 32 + d) * 4 + f;
                    lock (made)
                    {
                        byte[,] s;
                        if (!made.TryGetValue(key, out s))
                        {
                            s = build(t, d, f + 1);
                            made[key] = s;
                        }
                        return s;
                    }
                }
            }
        }

        /// <summary>
        /// The wizard's systems for t triples, d doubles and nefila falls (one, or none).
        /// </summary>
        internal string[] list(int triples, int doubles, int nefila)
        {
            byte[,] s = lib[triples, doubles, nefila - 1];
            if (s == null) return new string[0];
            return new string[] { "נפילה " + nefila + ": משולשים " + triples + "  כפולים " + doubles + " ." + "    " + s.GetLength(0) + " טור" };
        }

        /// <summary>
        /// The rows of a system named by list.
        /// </summary>
        internal byte[,] getShita(string shita)
        {
            int[] n = numbers(shita);
            return lib[n[1], n[2], n[0] - 1];
        }

        /// <summary>
        /// The whole numbers in st, in order.
        /// </summary>
        internal static int[] numbers(string st)
        {
            List<int> r = new List<int>();
            for (int i = 0; i < st.Length; i++)
            {
                if (st[i] < '0' || st[i] > '9') continue;
                int v = 0;
                while (i < st.Length && st[i] >= '0' && st[i] <= '9')
                {
                    v = v * 10 + st[i++] - '0';
                }
                r.Add(v);
            }
            return r.ToArray();
        }

        /// <summary>
        /// Greedy covering: the words (one symbol a line, 0 for the first pick) are taken in
        /// order; a word no row is within f of yet gets a row: of the words within f of it, the
        /// one (of up to 32 tried) that comes within f of the most words not yet covered.
        /// </summary>
        internal static byte[,] build(int t, int d, int f)
        {
            int n = t + d;
            int[] radix = new int[n];
            int[] weight = new int[n];
            int size = 1;
            for (int i = n - 1; i >= 0; i--)
            {
                radix[i] = i < t ? 3 : 2;
                weight[i] = size;
                size *= radix[i];
            }
            bool[] covered = new bool[size];
            List<int> rows = new List<int>();
            List<int> ball = new List<int>();
            List<int> near = new List<int>();
            Random rnd = new Random((t * 31 + d) * 7 + f);
            for (int w = 0; w < size; w++)
            {
                if (covered[w]) continue;
                ball.Clear();
                around(w, f, 0, radix, weight, ball);
                int best = w, bestGain = -1;
                int tries = Math.Min(ball.Count, 32);
                for (int r = 0; r < tries; r++)
                {
                    int c = ball.Count <= 32 ? ball[r] : ball[rnd.Next(ball.Count)];
                    near.Clear();
                    around(c, f, 0, radix, weight, near);
                    int gain = 0;
                    foreach (int x in near)
                    {
                        if (!covered[x]) gain++;
                    }
                    if (gain > bestGain)
                    {
                        best = c;
                        bestGain = gain;
                    }
                }
                near.Clear();
                around(best, f, 0, radix, weight, near);
                foreach (int x in near)
                {
                    covered[x] = true;
                }
                rows.Add(best);
            }
            byte[,] s = new byte[rows.Count, n];
            for (int r = 0; r < rows.Count; r++)
            {
                for (int i = 0; i < n; i++)
                {
                    int v = rows[r] / weight[i] % radix[i];
                    s[r, i] = i < t ? FToto.power2[v] : (byte)(v == 0 ? 1 : 6);
                }
            }
            return s;
        }

        /// <summary>
        /// Adds w and every word that differs from it in at most f lines from line from on.
        /// </summary>
        private static void around(int w, int f, int from, int[] radix, int[] weight, List<int> into)
        {
            into.Add(w);
            if (f == 0) return;
            for (int i = from; i < radix.Length; i++)
            {
                int s = w / weight[i] % radix[i];
                for (int v = 0; v < radix[i]; v++)
                {
                    if (v != s) around(w + (v - s) * weight[i], f - 1, i + 1, radix, weight, into);
                }
            }
        }
    }
}
