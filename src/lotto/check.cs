/*
 * Scores 777 lottery forms against a drawn result. The drawn numbers become a lookup mask, and
 * each row of every form is counted for hits. The row size and hit count then pick a prize, which
 * is summed per hit count and in total into the form's text box.
 */
namespace zennoLin.lotto
{
    using System.Windows.Forms;

    public class Check
    {
        protected FCheck fchk;
        protected Tofes tofes;
        protected string[] bb = { "ראשון", "שני", "שלישי", "רביעי", "חמישי", "שישי", "שביעי", "שמיני" };

        public Check()
        {
        }

        /// <summary>
        /// Returns a flag array indexed by number value, true for each of the first fchk.count
        /// entries of fchk.seder; its fl.length + 1 slots let a number equal to fl.length fit.
        /// </summary>
        protected bool[] seder2result()
        {
            bool[] tmp = new bool[this.fchk.fl.length + 1];

            for (int i = 0; i < this.fchk.count; ++i)
            {
                tmp[(int)this.fchk.seder[i]] = true;
            }

            return tmp;
        }

        internal virtual void check()
        {
        }
    }

    public class Check777 : Check
    {
        /// <summary>
        /// Rows are row sizes 7, 8 and 9, columns are hit counts 0 to 9; a row of 8 numbers with 4
        /// hits pays prize[1,4] = 100.
        /// </summary>
        private int[,] prize = new int[,]{{5,  0, 0, 	5,  20, 50,  500, 70000,	0, 0},
				   {40, 5,0, 	25, 100,250, 1300,73500,  560000, 0},
				   {180,40,5,	75, 300,750, 2400,78050,  574000, 2520000}};

        public Check777()
        {
        }

        public Check777(FCheck fchk)
        {
            this.fchk = fchk;
        }

        internal override void check()
        {
            fchk.textBox1.Clear();
            tofes = new Tofes(fchk.fl);

            bool[] tmp = seder2result();

            byte[][] tofesArr;
            int shitaTofesSize = fchk.fl.getShitaTofesSize();

            // Row sizes outside 7 to 9 have no prize row, so the check stops after the message.
            if (shitaTofesSize > 9 || shitaTofesSize < 7)
            {
                MessageBox.Show("ניתן לבדוק רק טפסי 777 בגודל 7,8,9");
                return;
            }

            int[] hazot = new int[10];
            int hazotAll = 0;

            // nextTofes yields the rows of one form per call and null after the last.
            while ((tofesArr = tofes.nextTofes()) != null)
            {

                for (int n = 0; n < tofesArr.Length; ++n)
                {
                    int hazcount = 0;
                    for (int i = 0; i < (shitaTofesSize); ++i)
                    {
                        if (tmp[tofesArr[n][i]])
                        {
                            hazcount++;
                        }
                    }

                    int priz = prize[(shitaTofesSize) - 7, hazcount];

                    if (priz > 0)
                    {
                        // The per-row line is written only when fchk.perot is set; the sums grow
                        // either way.
                        if (fchk.perot == true)
                            fchk.textBox1.AppendText("\r\n טופס " + tofes.num.ToString().PadLeft(2) + " טור" + (n + 1).ToString().PadLeft(2) + " ניחשת" + hazcount.ToString().PadLeft(2));
                        hazotAll += priz;
                        hazot[hazcount] += priz;
                    }
                }
            }

            fchk.textBox1.AppendText("\r\n\r\n סיכום זכיות");
            fchk.textBox1.AppendText("\r\n ===========");

            // Runs to shitaTofesSize inclusive, since a row can hit every one of its numbers.
            for (int i = 0; i < (shitaTofesSize) + 1; ++i)
            {
                fchk.textBox1.AppendText("\r\n ניחוש " + i + " = " + hazot[i] + " שח");
            }

            fchk.textBox1.AppendText("\r\n\r\n סך הכל זכיות " + hazotAll + " שח");
        }
    }


}
