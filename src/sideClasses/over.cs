namespace sideClasses
{
    /// <summary>
    /// Counting helpers: binomial coefficients and integer powers.
    /// </summary>
    public class over
    {
        /// <summary>
        /// The number of k-element subsets of n elements, C(n,k); 0 when k is negative or larger
        /// than n. For example meal(6,2) is 15 and meal(4,5) is 0.
        /// </summary>
        public static long meal(int n, int k)
        {
            if (k < 0 || k > n) return 0;
            if (k > n - k) k = n - k;
            long r = 1;
            for (int i = 1; i <= k; i++)
            {
                // Exact at every step: r * (n - k + i) is divisible by i.
                r = r * (n - k + i) / i;
            }
            return r;
        }

        /// <summary>
        /// b raised to a non-negative power e, e.g. power(2,3) is 8.
        /// </summary>
        public static long power(int b, int e)
        {
            long r = 1;
            for (int i = 0; i < e; i++)
            {
                r *= b;
            }
            return r;
        }

        /// <summary>
        /// The plain columns of a house of d doubles and t triples that miss exactly m of its
        /// first picks: m lines off their first pick, a triple in two ways, a double in one.
        /// For example var_num(2,1,1) is 4: the triple's two others, or either double's other.
        /// </summary>
        public static int var_num(int d, int t, int m)
        {
            long r = 0;
            for (int j = 0; j <= m && j <= t; j++)
            {
                r += meal(t, j) * power(2, j) * meal(d, m - j);
            }
            return (int)r;
        }
    }
}
