namespace sideClasses
{
    using System.Collections.Generic;

    /// <summary>
    /// Wheels: reduction systems whose condition is above their guarantee ("if p of your numbers
    /// are drawn, some line holds t of them", t &lt; p), computed as LaJola's systems are.
    /// </summary>
    public class Weefs
    {
        /// <summary>
        /// One entry per line size (1 to 10), as the lotto window picks them by its slip size.
        /// </summary>
        public static Weefs[] weefs = create();

        static Weefs[] create()
        {
            Weefs[] w = new Weefs[11];
            for (int i = 1; i < w.Length; i++)
            {
                w[i] = new Weefs();
            }
            return w;
        }

        /// <summary>
        /// Up to count wheels of lines of tofes numbers on n numbers: guarantees from tofes - 1
        /// down (1 for single-number lines), each with the conditions one and two above it.
        /// Systems over more than LaJola.maxSets p-subsets, or past LaJola.maxListSets for the
        /// list, are left out.
        /// </summary>
        public string[] listRange(int n, int tofes, int count)
        {
            List<string> l = new List<string>();
            if (tofes < 1 || n <= tofes) return l.ToArray();
            long sets = 0;
            for (int t = System.Math.Max(1, tofes - 1); t > 0 && l.Count < count; t--)
            {
                for (int p = t + 1; p <= t + 2 && p <= n && l.Count < count; p++)
                {
                    LaJola.add(l, ref sets, n, tofes, p, t, "גלגל");
                }
            }
            return l.ToArray();
        }

        /// <summary>
        /// Winner's wheels with guarantee t on a house of n (1-based positions), one row per
        /// condition p from t + 1 below n: { "wfs", n, p, t, tickets }. The tickets hold p matches
        /// each; whenever p of the n matches come up, some ticket has at least t of them right
        /// (it wins when split by t). Systems over more than LaJola.maxSets p-subsets, or past
        /// LaJola.maxListSets for the list, are left out.
        /// </summary>
        public System.Collections.ArrayList list4Winner(int n, int t)
        {
            System.Collections.ArrayList l = new System.Collections.ArrayList();
            long sets = 0;
            for (int p = t + 1; p < n; p++)
            {
                long m = over.meal(n, p);
                if (m > LaJola.maxSets || sets + m > LaJola.maxListSets) continue;
                byte[,] s = LaJola.build(n, p, p, t);
                if (s == null) continue;
                sets += m;
                l.Add(new string[] { "wfs", n.ToString(), p.ToString(), t.ToString(), s.GetLength(0).ToString() });
            }
            return l;
        }

        /// <summary>
        /// The tickets of list4Winner's wheel: l matches, guarantee movtach, condition tnay.
        /// </summary>
        public System.Collections.ArrayList getShita(int l, int movtach, int tnay)
        {
            return LaJola.tickets(LaJola.build(l, tnay, tnay, movtach));
        }
    }
}
