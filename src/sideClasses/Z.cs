using System;

namespace sideClasses
{
    /// <summary>
    /// The standard normal distribution in percent, as OddsNode and OddsEval use it: zee_integrate
    /// gives the share (0-100) of the distribution below a z value, zee_score the z value below
    /// which a given percent lies; each undoes the other.
    /// </summary>
    public class Z
    {
        /// <summary>
        /// 100 times the normal distribution function at z (Abramowitz and Stegun 26.2.17, error
        /// under 7.5e-8 in the fraction): 0 gives 50, 1 gives 84.13.
        /// </summary>
        public static double zee_integrate(double z)
        {
            double x = Math.Abs(z);
            double t = 1 / (1 + 0.2316419 * x);
            double poly = t * (0.319381530 + t * (-0.356563782 + t * (1.781477937 + t * (-1.821255978 + t * 1.330274429))));
            double tail = Math.Exp(-x * x / 2) / Math.Sqrt(2 * Math.PI) * poly;
            return 100 * (z >= 0 ? 1 - tail : tail);
        }

        /// <summary>
        /// The z value below which p percent of the normal distribution lies (Acklam's rational
        /// approximation, then one Newton step): 50 gives 0, 97.5 gives 1.96. 0 and below give
        /// negative infinity, 100 and above positive infinity.
        /// </summary>
        public static double zee_score(double p)
        {
            double q = p / 100;
            if (q <= 0) return double.NegativeInfinity;
            if (q >= 1) return double.PositiveInfinity;
            double[] a = { -39.69683028665376, 220.9460984245205, -275.9285104469687, 138.3577518672690, -30.66479806614716, 2.506628277459239 };
            double[] b = { -54.47609879822406, 161.5858368580409, -155.6989798598866, 66.80131188771972, -13.28068155288572 };
            double[] c = { -0.007784894002430293, -0.3223964580411365, -2.400758277161838, -2.549732539343734, 4.374664141464968, 2.938163982698783 };
            double[] d = { 0.007784695709041462, 0.3224671290700398, 2.445134137142996, 3.754408661907416 };
            double z;
            if (q < 0.02425 || q > 1 - 0.02425)
            {
                double r = Math.Sqrt(-2 * Math.Log(q < 0.5 ? q : 1 - q));
                z = (((((c[0] * r + c[1]) * r + c[2]) * r + c[3]) * r + c[4]) * r + c[5]) / ((((d[0] * r + d[1]) * r + d[2]) * r + d[3]) * r + 1);
                if (q > 0.5) z = -z;
            }
            else
            {
                double r = q - 0.5, s = r * r;
                z = (((((a[0] * s + a[1]) * s + a[2]) * s + a[3]) * s + a[4]) * s + a[5]) * r / (((((b[0] * s + b[1]) * s + b[2]) * s + b[3]) * s + b[4]) * s + 1);
            }
            // One Newton step against zee_integrate, so the two agree closely.
            return z - (zee_integrate(z) / 100 - q) / (Math.Exp(-z * z / 2) / Math.Sqrt(2 * Math.PI));
        }
    }
}
