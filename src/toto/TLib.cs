using System;
using System.Collections.Generic;

namespace zennoLin.toto
{
    /// <summary>
    /// The library of classic fall systems: perfect (Hamming) codes laid side by side over a
    /// house's lines (triples first, as the wizard's), the lines they leave full. Each code lets
    /// one of its lines fall, so k codes side by side guarantee a column with at most k falls.
    /// The codes: 3, 7 and 15 doubles (2, 16 and 2048 columns) and 4 triples (9 columns), the
    /// latter also with one or two of its lines played as doubles. Rows hold the values GLine.getZ
    /// reads (1, 2, 4 a triple's pick, 1 or 6 a double's, 7 a full line).
    /// </summary>
    public class TLib
    {
        private static string[] blocks = { "3 כפולים", "7 כפולים", "15 כפולים", "4 משולשים", "3 משולשים 1 כפול", "2 משולשים 2 כפולים" };
        private static int[] blockT = { 0, 0, 0, 4, 3, 2 };
        private static int[] blockD = { 3, 7, 15, 0, 1, 2 };
        private Dictionary<string, byte[,]> made = new Dictionary<string, byte[,]>();

        /// <summary>
        /// For t triples and d doubles, the system of fewest columns with one, two and three
        /// falls (one code a fall).
        /// </summary>
        internal string[] getListRange(int triples, int doubles)
        {
            List<string> l = new List<string>();
            for (int f = 1; f <= 3; f++)
            {
                int[] c = new int[f];
                int[] best = null;
                long bestColumns = long.MaxValue;
                while (true)
                {
                    long columns = count(c, triples, doubles);
                    if (columns < bestColumns)
                    {
                        bestColumns = columns;
                        best = (int[])c.Clone();
                    }
                    int i = f - 1;
                    while (i >= 0 && c[i] == blocks.Length - 1) i--;
                    if (i < 0) break;
                    c[i]++;
                    for (int j = i + 1; j < f; j++) c[j] = c[i];
                }
                if (best == null) continue;
                string[] names = new string[f];
                for (int i = 0; i < f; i++) names[i] = blocks[best[i]];
                l.Add(buildHeader(triples, doubles, string.Join(" + ", names), (int)bestColumns, f));
            }
            return l.ToArray();
        }

        /// <summary>
        /// The columns the codes c make on t triples and d doubles; long.MaxValue when they do not fit.
        /// </summary>
        private static long count(int[] c, int t, int d)
        {
            long columns = 1;
            foreach (int b in c)
            {
                t -= blockT[b];
                d -= blockD[b];
                columns *= code(b).Count;
            }
            if (t < 0 || d < 0) return long.MaxValue;
            return columns * (long)Math.Pow(3, t) * (long)Math.Pow(2, d);
        }

        internal string buildHeader(int triples, int doubles, string st, int columns, int falls)
        {
            return "נפילות " + falls + ": משולשים " + triples + "  כפולים " + doubles + "  [" + st + "]    " + columns + " טור";
        }

        internal string getRemark(string shita)
        {
            int[] n = Wizard.numbers(shita.Substring(0, shita.IndexOf('[')));
            string st = shita.Substring(shita.IndexOf('[') + 1, shita.IndexOf(']') - shita.IndexOf('[') - 1);
            int t = n[1], d = n[2];
            foreach (string b in st.Split(new string[] { " + " }, StringSplitOptions.None))
            {
                int i = Array.IndexOf(blocks, b);
                t -= blockT[i];
                d -= blockD[i];
            }
            return "קודי המינג (" + st + "): עד נפילה אחת בכל קוד" + (t + d > 0 ? ", שאר המשחקים מלאים" : "");
        }

        /// <summary>
        /// The rows of a system named by buildHeader; null when its codes do not fit its lines.
        /// </summary>
        internal byte[,] getShita(string shita)
        {
            lock (made)
            {
                byte[,] s;
                if (made.TryGetValue(shita, out s)) return s;
                int[] n = Wizard.numbers(shita.Substring(0, shita.IndexOf('[')));
                string st = shita.Substring(shita.IndexOf('[') + 1, shita.IndexOf(']') - shita.IndexOf('[') - 1);
                int t = n[1], d = n[2];
                List<byte[]> rows = new List<byte[]>();
                byte[] full = new byte[t + d];
                for (int i = 0; i < full.Length; i++) full[i] = 7;
                rows.Add(full);
                int tc = 0, dc = t;
                foreach (string name in st.Split(new string[] { " + " }, StringSplitOptions.None))
                {
                    int b = Array.IndexOf(blocks, name);
                    if (b < 0 || tc + blockT[b] > t || dc + blockD[b] > t + d) return null;
                    List<byte[]> next = new List<byte[]>();
                    foreach (byte[] r in rows)
                    {
                        foreach (int[] w in code(b))
                        {
                            byte[] r1 = (byte[])r.Clone();
                            for (int i = 0; i < blockT[b]; i++) r1[tc + i] = FToto.power2[w[i]];
                            for (int i = 0; i < blockD[b]; i++) r1[dc + i] = (byte)(w[blockT[b] + i] == 0 ? 1 : 6);
                            next.Add(r1);
                        }
                    }
                    rows = next;
                    tc += blockT[b];
                    dc += blockD[b];
                }
                s = new byte[rows.Count, t + d];
                for (int r = 0; r < rows.Count; r++)
                {
                    for (int i = 0; i < t + d; i++) s[r, i] = rows[r][i];
                }
                made[shita] = s;
                return s;
            }
        }

        private static Dictionary<int, List<int[]>> codes = new Dictionary<int, List<int[]>>();

        /// <summary>
        /// The words of code b, one symbol a line (its triples, then its doubles; 0 the first pick):
        /// the binary Hamming codes (the words whose set places, numbered from 1, XOR to 0) and
        /// the ternary one of length 4 (x1+x2+x3 = x0+x2+2x3 = 0 mod 3), whose last lines, played as
        /// doubles, read 2 as 1.
        /// </summary>
        private static List<int[]> code(int b)
        {
            lock (codes)
            {
                List<int[]> c;
                if (codes.TryGetValue(b, out c)) return c;
                c = new List<int[]>();
                if (blockT[b] == 0)
                {
                    int n = blockD[b];
                    for (int x = 0; x < 1 << n; x++)
                    {
                        int syndrome = 0;
                        for (int i = 0; i < n; i++)
                        {
                            if ((x >> i & 1) == 1) syndrome ^= i + 1;
                        }
                        if (syndrome != 0) continue;
                        int[] w = new int[n];
                        for (int i = 0; i < n; i++) w[i] = x >> i & 1;
                        c.Add(w);
                    }
                }
                else
                {
                    for (int x0 = 0; x0 < 3; x0++)
                    {
                        for (int x1 = 0; x1 < 3; x1++)
                        {
                            int x2 = (x0 + x1) % 3;
                            int x3 = ((-x1 - x2) % 3 + 3) % 3;
                            int[] w = { x0, x1, x2, x3 };
                            for (int i = blockT[b]; i < 4; i++) w[i] = Math.Min(w[i], 1);
                            c.Add(w);
                        }
                    }
                }
                codes[b] = c;
                return c;
            }
        }
    }
}
