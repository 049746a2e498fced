namespace sideClasses
{
    using System;

    /// <summary>
    /// The k-element subsets of 1..n, in lexicographic order, each as an ascending array of
    /// 1-based positions.
    /// </summary>
    [Serializable]
    public class Tolaat
    {
        private int k;
        private int n;
        private byte[] current;

        public Tolaat(int k, int n)
        {
            this.k = k;
            this.n = n;
        }

        /// <summary>
        /// Restarts at {1..k}; null when k is out of 1..n.
        /// </summary>
        public byte[] first()
        {
            if (k < 1 || k > n)
            {
                current = null;
                return null;
            }
            current = new byte[k];
            for (int i = 0; i < k; i++)
            {
                current[i] = (byte)(i + 1);
            }
            return (byte[])current.Clone();
        }

        /// <summary>
        /// A new array each call; null after the last subset.
        /// </summary>
        public byte[] next()
        {
            if (current == null) return null;
            int i = k - 1;
            while (i >= 0 && current[i] == n - k + i + 1)
            {
                i--;
            }
            if (i < 0)
            {
                current = null;
                return null;
            }
            current[i]++;
            for (int j = i + 1; j < k; j++)
            {
                current[j] = (byte)(current[j - 1] + 1);
            }
            return (byte[])current.Clone();
        }

        /// <summary>
        /// All k-subsets of 1..n, one per row.
        /// </summary>
        public static byte[,] build(int n, byte k)
        {
            System.Collections.ArrayList all = new System.Collections.ArrayList();
            Tolaat t = new Tolaat(k, n);
            for (byte[] b = t.first(); b != null; b = t.next())
            {
                all.Add(b);
            }
            byte[,] r = new byte[all.Count, k];
            for (int i = 0; i < all.Count; i++)
            {
                for (int j = 0; j < k; j++)
                {
                    r[i, j] = ((byte[])all[i])[j];
                }
            }
            return r;
        }
    }
}
