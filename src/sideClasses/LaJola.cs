namespace sideClasses
{
    using System;
    using System.Collections.Generic;

    /// <summary>
    /// Reduction systems in the manner of covering designs: lines of k numbers taken from n
    /// marked numbers (written as 1-based positions 1..n), such that whenever p of the n numbers
    /// are drawn, some line holds at least t of them ("תנאי p, מובטח t"). A covering has p = t
    /// (any t numbers lie together in some line); a reverse system has t = k (some line lies wholly
    /// among any p numbers). Systems are computed, then kept, so the same parameters always give
    /// the same lines.
    /// </summary>
    public class LaJola
    {
        /// <summary>
        /// The most p-subsets a system is computed over. It bounds the work for one system, so the
        /// lists stay quick to fill; larger systems are not offered.
        /// </summary>
        internal const int maxSets = 25000;

        /// <summary>
        /// The most p-subsets, summed over its systems, that one list is computed over.
        /// </summary>
        internal const int maxListSets = 2 * maxSets;

        /// <summary>
        /// Closing word of the full-system entry (every line of the slip size), by the game's line
        /// size.
        /// </summary>
        internal string[] retzef = new string[13];

        static Dictionary<long, byte[,]> systems = new Dictionary<long, byte[,]>();

        public LaJola()
        {
            for (int i = 0; i < retzef.Length; i++)
            {
                retzef[i] = "מלאה";
            }
        }

        /// <summary>
        /// Up to count systems of lines of tofes numbers on n numbers. dir 1 lists coverings, the
        /// condition equal to the guarantee, from tofes - 1 down; dir -1 lists reverse systems,
        /// whose guarantee is a whole line, with the count conditions from tofes + 1 up. Systems
        /// over more than maxSets p-subsets, or past maxListSets for the list, are left out.
        /// </summary>
        public string[] listRange(int n, int tofes, int count, int dir)
        {
            List<string> l = new List<string>();
            if (tofes < 1 || n <= tofes) return l.ToArray();
            long sets = 0;
            if (dir > 0)
            {
                for (int t = tofes - 1; t > 0 && l.Count < count; t--)
                {
                    add(l, ref sets, n, tofes, t, t, "כיסוי");
                }
            }
            else
            {
                for (int p = tofes + 1; p < n && p <= tofes + count; p++)
                {
                    add(l, ref sets, n, tofes, p, tofes, "הפוכה");
                }
            }
            return l.ToArray();
        }

        /// <summary>
        /// Toto systems on a house of n lines, each line played as its first pick (the favourite)
        /// or as its other picks: a column holds k favourites. For each condition p (exactly p of
        /// the n favourites come up), from n down, a column meeting them in t misses k + p - 2t
        /// lines; of the ways (k, t) to miss at most nefila, the one of fewest columns. Systems over
        /// more than maxSets p-subsets, or past maxListSets for the list, are left out.
        /// </summary>
        public string[] listNefila(int n, int nefila)
        {
            List<string> l = new List<string>();
            long sets = 0;
            for (int p = n; p > 0; p--)
            {
                byte[,] best = null;
                int bk = 0, bt = 0;
                for (int k = p + nefila; k >= p - nefila; k -= 2)
                {
                    int t = (k + p - nefila) / 2;
                    long m = over.meal(n, p);
                    if (k < 1 || k > n || t < 1 || sets + m > maxListSets) continue;
                    byte[,] s = build(n, k, p, t);
                    if (s == null) continue;
                    sets += m;
                    if (best == null || s.GetLength(0) < best.GetLength(0))
                    {
                        best = s;
                        bk = k;
                        bt = t;
                    }
                }
                if (best != null)
                {
                    l.Add("תנאי " + p + " מועדפים מתוך " + n + ",  מובטח " + nefila + " נפילות,  ב" + best.GetLength(0) + " טורים  (" + bk + "/" + bt + ")");
                }
            }
            return l.ToArray();
        }

        /// <summary>
        /// The columns of a listNefila system on count lines: rows of the 1-based lines that take
        /// their favourite. Null for a text listNefila did not make.
        /// </summary>
        public byte[,] getShita(int count, string shita)
        {
            int a = shita.LastIndexOf('('), b = shita.IndexOf('/', a + 1);
            if (a < 0 || b < 0) return null;
            return build(count, numAfter(shita, a, 1), getXyz(shita)[1], numAfter(shita, b, 1));
        }

        internal static void add(List<string> l, ref long sets, int n, int k, int p, int t, string kind)
        {
            long m = over.meal(n, p);
            if (m > maxSets || sets + m > maxListSets) return;
            byte[,] s = build(n, k, p, t);
            if (s != null)
            {
                sets += m;
                l.Add(item(n, p, t, s.GetLength(0), kind));
            }
        }

        /// <summary>
        /// A system's text. FLoto.getTorNum reads the line count after the second "ב" (the first
        /// is in "מובטח"), and the printouts take the 15 characters from "תנאי".
        /// </summary>
        internal static string item(int n, int p, int t, int lines, string kind)
        {
            return n.ToString().PadRight(3) + "מספרים  תנאי " + p + "  מובטח " + t + ",  ב" + lines + "   " + kind;
        }

        /// <summary>
        /// Reads a system's text: [0] the guarantee (after "מובטח"), [1] the condition (after
        /// "תנאי"), [2] the line count (after the second "ב"); 0 where one is missing.
        /// </summary>
        public static int[] getXyz(string st)
        {
            int b = st.IndexOf("ב");
            if (b > -1) b = st.IndexOf("ב", b + 1);
            return new int[] { numAfter(st, st.IndexOf("מובטח"), 5), numAfter(st, st.IndexOf("תנאי"), 4), numAfter(st, b, 1) };
        }

        static int numAfter(string st, int at, int length)
        {
            if (at < 0) return 0;
            int i = at + length;
            while (i < st.Length && st[i] == ' ') i++;
            int r = 0;
            while (i < st.Length && st[i] >= '0' && st[i] <= '9')
            {
                r = r * 10 + st[i] - '0';
                i++;
            }
            return r;
        }

        /// <summary>
        /// The lines of the system of k-number lines on n numbers in which any p drawn numbers
        /// meet some line in at least t: rows of ascending 1-based positions. Null when there is no
        /// such system to make (it needs 1 &lt;= t &lt;= k &lt;= n and t &lt;= p &lt;= n) or it is over more
        /// than maxSets p-subsets.
        /// </summary>
        internal static byte[,] build(int n, int k, int p, int t)
        {
            if (t < 1 || t > k || t > p || p > n || k > n || over.meal(n, p) > maxSets) return null;
            long key = ((n * 128L + k) * 128 + p) * 128 + t;
            lock (systems)
            {
                byte[,] r;
                if (!systems.TryGetValue(key, out r))
                {
                    r = new Builder(n, k, p, t).run();
                    systems[key] = r;
                }
                return r;
            }
        }

        /// <summary>
        /// Winner's systems of tickets of t matches on a house of n (1-based positions), one row
        /// per condition p from t + 1 below n: { "lj", n, p, t, tickets }. Whenever p of the n
        /// matches come up, some ticket has all its t matches right. Systems over more than
        /// maxSets p-subsets, or past maxListSets for the list, are left out.
        /// </summary>
        public System.Collections.ArrayList list4Winner(int n, int t)
        {
            System.Collections.ArrayList l = new System.Collections.ArrayList();
            long sets = 0;
            for (int p = t + 1; p < n; p++)
            {
                long m = over.meal(n, p);
                if (m > maxSets || sets + m > maxListSets) continue;
                byte[,] s = build(n, t, p, t);
                if (s == null) continue;
                sets += m;
                l.Add(new string[] { "lj", n.ToString(), p.ToString(), t.ToString(), s.GetLength(0).ToString() });
            }
            return l;
        }

        /// <summary>
        /// The tickets of list4Winner's system: l matches, condition tnay, tickets of movtach.
        /// </summary>
        public static System.Collections.ArrayList getWShita(int l, int tnay, int movtach)
        {
            return tickets(build(l, movtach, tnay, movtach));
        }

        /// <summary>
        /// A system's lines as a list of byte[]; empty for no system.
        /// </summary>
        internal static System.Collections.ArrayList tickets(byte[,] s)
        {
            System.Collections.ArrayList r = new System.Collections.ArrayList();
            for (int i = 0; s != null && i < s.GetLength(0); i++)
            {
                byte[] line = new byte[s.GetLength(1)];
                for (int j = 0; j < line.Length; j++)
                {
                    line[j] = s[i, j];
                }
                r.Add(line);
            }
            return r;
        }

        /// <summary>
        /// Greedy construction: while some p-subset is not yet met in t numbers by a line, the
        /// best of a few candidate lines that meet it is added; then lines that only repeat what
        /// others cover are dropped. The p-subsets are kept by their colex rank.
        /// </summary>
        class Builder
        {
            int n, k, p, t;
            int[] bin;
            int w;
            int[] cnt;
            int left;
            int[] buf;
            int[] use;
            int tries;
            Random rnd;
            bool[] inLine;
            int[] outside;
            int[] order;
            int[] ia, ib;

            internal Builder(int n, int k, int p, int t)
            {
                this.n = n;
                this.k = k;
                this.p = p;
                this.t = t;
                // bin[a * w + b] = C(a, b) for b up to p, held at int.MaxValue above it; the sums
                // that rank a p-subset stay below C(n, p).
                w = p + 1;
                bin = new int[(n + 1) * w];
                for (int a = 0; a <= n; a++)
                {
                    for (int b = 0; b <= p; b++)
                    {
                        bin[a * w + b] = (int)Math.Min(int.MaxValue, over.meal(a, b));
                    }
                }
                left = bin[n * w + p];
                cnt = new int[left];
                long perLine = 0;
                for (int j = t; j <= Math.Min(k, p); j++)
                {
                    perLine += over.meal(k, j) * over.meal(n - k, p - j);
                }
                buf = new int[perLine];
                use = new int[n];
                inLine = new bool[n];
                outside = new int[n];
                order = new int[n];
                ia = new int[k];
                ib = new int[n];
                for (int i = 0; i < n; i++) order[i] = i;
                tries = p == t ? 3 : (int)Math.Max(2, Math.Min(6, 4000 / perLine));
                if (t == k && over.meal(p, k) < tries) tries = (int)over.meal(p, k);
                rnd = new Random(((n * 131 + k) * 131 + p) * 131 + t);
            }

            internal byte[,] run()
            {
                List<int[]> lines = new List<int[]>();
                int next = 0;
                while (left > 0)
                {
                    while (cnt[next] > 0) next++;
                    int[] drawn = unrank(next);
                    int[] best = null;
                    int bestGain = -1;
                    for (int r = 0; r < tries; r++)
                    {
                        int[] c = p == t ? complete(drawn, r) : t == k ? part(drawn, r) : candidate(drawn, next, r);
                        int g = gain(c);
                        if (g > bestGain)
                        {
                            best = c;
                            bestGain = g;
                        }
                    }
                    mark(best, 1);
                    lines.Add(best);
                }
                for (int i = lines.Count - 1; i >= 0; i--)
                {
                    int m = covered(lines[i]);
                    bool spare = true;
                    for (int j = 0; j < m && spare; j++)
                    {
                        spare = cnt[buf[j]] > 1;
                    }
                    if (spare)
                    {
                        mark(lines[i], -1);
                        lines.RemoveAt(i);
                    }
                }
                byte[,] ret = new byte[lines.Count, k];
                for (int i = 0; i < lines.Count; i++)
                {
                    for (int j = 0; j < k; j++)
                    {
                        ret[i, j] = (byte)(lines[i][j] + 1);
                    }
                }
                return ret;
            }

            void mark(int[] line, int d)
            {
                int m = covered(line);
                for (int j = 0; j < m; j++)
                {
                    if (cnt[buf[j]] == 0) left--;
                    cnt[buf[j]] += d;
                }
                for (int j = 0; j < k; j++)
                {
                    use[line[j]] += d;
                }
            }

            int gain(int[] line)
            {
                int m = covered(line);
                int g = 0;
                for (int j = 0; j < m; j++)
                {
                    if (cnt[buf[j]] == 0) g++;
                }
                return g;
            }

            /// <summary>
            /// For a covering: the uncovered t-subset, completed number by number with the number
            /// that puts the most uncovered t-subsets in the line; ties go to the least used
            /// number on the first try and at random on the others.
            /// </summary>
            int[] complete(int[] drawn, int r)
            {
                int[] line = new int[k];
                Array.Copy(drawn, line, t);
                int size = t;
                for (int i = 0; i < t; i++) inLine[drawn[i]] = true;
                while (size < k)
                {
                    shuffle(order);
                    int bx = -1, bs = -1;
                    for (int i = 0; i < n; i++)
                    {
                        int x = order[i];
                        if (inLine[x]) continue;
                        int s = score(line, size, x);
                        if (s > bs || (s == bs && r == 0 && use[x] < use[bx]))
                        {
                            bx = x;
                            bs = s;
                        }
                    }
                    int at = size++;
                    while (at > 0 && line[at - 1] > bx)
                    {
                        line[at] = line[at - 1];
                        at--;
                    }
                    line[at] = bx;
                    inLine[bx] = true;
                }
                for (int i = 0; i < k; i++) inLine[line[i]] = false;
                return line;
            }

            /// <summary>
            /// How many uncovered t-subsets are made of x and t - 1 numbers of the (ascending)
            /// partial line.
            /// </summary>
            int score(int[] line, int size, int x)
            {
                int s = 0;
                int[] a = first(t - 1);
                do
                {
                    int rank = 0;
                    int y = 0;
                    bool xIn = false;
                    for (int i = 0; i < t; i++)
                    {
                        int v;
                        if (!xIn && (y == t - 1 || x < line[a[y]]))
                        {
                            v = x;
                            xIn = true;
                        }
                        else
                        {
                            v = line[a[y++]];
                        }
                        rank += bin[v * w + i + 1];
                    }
                    if (cnt[rank] == 0) s++;
                } while (advance(a, size));
                return s;
            }

            /// <summary>
            /// For a reverse system: k numbers of the drawn set, each k-subset in turn when there
            /// are no more than the tries, else at random.
            /// </summary>
            int[] part(int[] drawn, int r)
            {
                int[] d = (int[])drawn.Clone();
                if (over.meal(p, k) > tries)
                {
                    shuffle(d);
                }
                else
                {
                    int[] a = first(k);
                    for (int i = 0; i < r; i++) advance(a, p);
                    for (int i = 0; i < k; i++) d[i] = drawn[a[i]];
                }
                int[] line = new int[k];
                Array.Copy(d, line, k);
                sort(line, null);
                return line;
            }

            /// <summary>
            /// A line that meets the drawn set in t numbers, filled up to k: by numbers that
            /// complete further uncovered sets, by the least used numbers, or at random.
            /// </summary>
            int[] candidate(int[] drawn, int next, int r)
            {
                int[] line = new int[k];
                int size = 0;
                int[] d = (int[])drawn.Clone();
                shuffle(d);
                if (r % 3 == 1)
                {
                    sort(d, use);
                }
                for (int i = 0; i < t; i++)
                {
                    line[size++] = d[i];
                    inLine[d[i]] = true;
                }
                if (r % 3 == 0)
                {
                    for (int s = next + 1, seen = 0; s < cnt.Length && seen < 100 && size < k; s++)
                    {
                        if (cnt[s] > 0) continue;
                        seen++;
                        int[] q = unrank(s);
                        int have = 0;
                        for (int i = 0; i < p; i++)
                        {
                            if (inLine[q[i]]) have++;
                        }
                        if (t - have > k - size) continue;
                        for (int i = 0; i < p && have < t; i++)
                        {
                            if (!inLine[q[i]])
                            {
                                line[size++] = q[i];
                                inLine[q[i]] = true;
                                have++;
                            }
                        }
                    }
                }
                if (size < k)
                {
                    shuffle(order);
                    if (r % 3 == 1)
                    {
                        sort(order, use);
                    }
                    for (int i = 0; size < k; i++)
                    {
                        if (inLine[order[i]]) continue;
                        line[size++] = order[i];
                        inLine[order[i]] = true;
                    }
                }
                for (int i = 0; i < k; i++) inLine[line[i]] = false;
                sort(line, null);
                return line;
            }

            /// <summary>
            /// Sorts a short array by key[value], or by value when key is null, keeping the order
            /// of equal keys.
            /// </summary>
            static void sort(int[] a, int[] key)
            {
                for (int i = 1; i < a.Length; i++)
                {
                    int x = a[i];
                    int kx = key == null ? x : key[x];
                    int j = i - 1;
                    while (j >= 0 && (key == null ? a[j] : key[a[j]]) > kx)
                    {
                        a[j + 1] = a[j];
                        j--;
                    }
                    a[j + 1] = x;
                }
            }

            void shuffle(int[] a)
            {
                for (int i = a.Length - 1; i > 0; i--)
                {
                    int j = rnd.Next(i + 1);
                    int x = a[i];
                    a[i] = a[j];
                    a[j] = x;
                }
            }

            /// <summary>
            /// The p-subset of colex rank r, ascending.
            /// </summary>
            int[] unrank(int r)
            {
                int[] s = new int[p];
                int c = n - 1;
                for (int i = p; i > 0; i--)
                {
                    while (bin[c * w + i] > r) c--;
                    s[i - 1] = c;
                    r -= bin[c * w + i];
                    c--;
                }
                return s;
            }

            /// <summary>
            /// Writes to buf the ranks of the p-subsets that meet the (ascending) line in at least
            /// t numbers: j numbers of the line and p - j of the others, for each j from t up.
            /// </summary>
            int covered(int[] line)
            {
                for (int i = 0; i < k; i++) inLine[line[i]] = true;
                int o = 0;
                for (int i = 0; i < n; i++)
                {
                    if (!inLine[i]) outside[o++] = i;
                }
                for (int i = 0; i < k; i++) inLine[line[i]] = false;
                int m = 0;
                int[] a = ia, b = ib;
                for (int j = t; j <= Math.Min(k, p); j++)
                {
                    int q = p - j;
                    if (q > o) continue;
                    for (int i = 0; i < j; i++) a[i] = i;
                    while (true)
                    {
                        for (int i = 0; i < q; i++) b[i] = i;
                        while (true)
                        {
                            // Merges the two ascending parts and sums C(value, place) over them.
                            int x = 0, y = 0, rank = 0;
                            for (int i = 1; i <= p; i++)
                            {
                                int e = (y >= q || (x < j && line[a[x]] < outside[b[y]])) ? line[a[x++]] : outside[b[y++]];
                                rank += bin[e * w + i];
                            }
                            buf[m++] = rank;
                            int u = q - 1;
                            while (u >= 0 && b[u] == o - q + u) u--;
                            if (u < 0) break;
                            b[u]++;
                            for (u++; u < q; u++) b[u] = b[u - 1] + 1;
                        }
                        int v = j - 1;
                        while (v >= 0 && a[v] == k - j + v) v--;
                        if (v < 0) break;
                        a[v]++;
                        for (v++; v < j; v++) a[v] = a[v - 1] + 1;
                    }
                }
                return m;
            }

            static int[] first(int size)
            {
                int[] a = new int[size];
                for (int i = 0; i < size; i++) a[i] = i;
                return a;
            }

            /// <summary>
            /// Moves the index combination a (out of 0..m-1) to the next one; false after the last.
            /// </summary>
            static bool advance(int[] a, int m)
            {
                int i = a.Length - 1;
                while (i >= 0 && a[i] == m - a.Length + i) i--;
                if (i < 0) return false;
                a[i]++;
                for (int j = i + 1; j < a.Length; j++) a[j] = a[j - 1] + 1;
                return true;
            }
        }
    }
}
