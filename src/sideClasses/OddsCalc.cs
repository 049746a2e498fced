/*
 * Static helpers turn three decimal odds into normalized implied probabilities, rounded
 * percentages and averaged returns, compute factorials and binomial coefficients, and convert
 * win/draw/loss records into integer percentages.
 */
namespace sideClasses
{
    using System;

    [Serializable]
    public class OddsCalc
    {
        /// <summary>
        /// Multiplies 1..num together; for num of 0 or less the loop is skipped and 1 is returned,
        /// which is what the 0! terms in meal need.
        /// </summary>
        public static int atzeret(int num)
        {
            int num2 = 1;
            for (int i = 1; i <= num; i++)
            {
                num2 *= i;
            }
            return num2;
        }

        /// <summary>
        /// With kofl[1] exactly 1, only outcomes 0 and 2 count: odds {2,1,2} give percentages
        /// {50,0,50} and (2·50/100 + 2·50/100)/2 = 1. Otherwise odds {2,4,4} give shares
        /// {0.5,0.25,0.25} and (1+1+1)/3 = 1.
        /// </summary>
        public static float hechzer(float[] kofl)
        {
            if (kofl[1] == 1f)
            {
                int[] numArray = kofl2histabrot(kofl);
                return (((kofl[0] * numArray[0]) / 100f) + ((kofl[2] * numArray[2]) / 100f)) / 2f;
            }
            float[] numArray2 = kofl2yachas(kofl);
            return (((kofl[0] * numArray2[0]) + (kofl[1] * numArray2[1])) + (kofl[2] * numArray2[2])) / 3f;
        }

        public static float hechzer_naeivi(float[] kofl)
        {
            return ((kofl[0] + kofl[1]) + kofl[2]) / 9f;
        }

        public static int[] kofl2histabrot(float[] kofl)
        {
            float[] numArray = kofl2yachas(kofl);
            if (kofl[1] == 1f)
            {
                int[] numArray2 = new int[3];
                numArray2[0] = Convert.ToInt32(Math.Round((double) ((numArray[0] / (numArray[0] + numArray[2])) * 100f)));
                numArray2[2] = Convert.ToInt32(Math.Round((double) ((numArray[2] / (numArray[0] + numArray[2])) * 100f)));
                return numArray2;
            }
            int[] numArray3 = new int[3];
            numArray3[0] = Convert.ToInt32(Math.Round((double) (numArray[0] * 100f)));
            numArray3[1] = Convert.ToInt32(Math.Round((double) (numArray[1] * 100f)));
            numArray3[2] = Convert.ToInt32(Math.Round((double) (numArray[2] * 100f)));
            return numArray3;
        }

        /// <summary>
        /// Divides each inverse odd by the sum of all three inverses, so the three shares total 1.
        /// </summary>
        public static float[] kofl2yachas(float[] kofl)
        {
            float num = ((1f / kofl[0]) + (1f / kofl[1])) + (1f / kofl[2]);
            float[] numArray = new float[3];
            numArray[0] = (1f / kofl[0]) / num;
            numArray[1] = (1f / kofl[1]) / num;
            numArray[2] = (1f / kofl[2]) / num;
            return numArray;
        }

        /// <summary>
        /// Computes C(up, dn) from factorials, e.g. meal(2,4) = 24/2/2 = 6.
        /// </summary>
        public static int meal(int dn, int up)
        {
            return ((atzeret(up) / atzeret(dn)) / atzeret(up - dn));
        }

        /// <summary>
        /// Each C(up-i, dn-i) has the running total of the earlier terms subtracted and is then
        /// weighted by i²; for dn=2, up=4 and kfolim=2 the result is 1·4 + (3-1)·1 = 6.
        /// </summary>
        public int meal(int dn, int up, int kfolim, int mesho)
        {
            int num = 0;
            int num2 = 0;
            for (int i = kfolim; i > 0; i--)
            {
                int num3 = this.xOnMeal(i, dn, up);
                num3 -= num2;
                num2 += num3;
                num += num3 * ((int) Math.Pow((double) i, 2.0));
            }
            return num;
        }

        /// <summary>
        /// Integer division truncates each percentage, so the three may sum to less than 100, and
        /// an all-zero record divides by zero.
        /// </summary>
        public static int[] statistics2probability(int homeW, int homeT, int homeL, int awayW, int awayT, int awayL)
        {
            int[] numArray2;
            int num = ((((homeW + homeT) + homeL) + awayW) + awayL) + awayT;
            int[] numArray = new int[3];
            numArray[0] = ((homeW + awayL) * 100) / num;
            numArray[1] = ((homeT + awayT) * 100) / num;
            numArray[2] = ((homeL + awayW) * 100) / num;
            numArray2 = numArray;
            return numArray2;
        }

        public int xOnMeal(int x, int dn, int up)
        {
            return meal(dn - x, up - x);
        }
    }
}
