/*
 * Counts how many six-number sub-lines of a set of forms land in each of eight prize tiers and
 * writes the results to a text box. check asks Tofes for one form at a time and counts each line's
 * matches against the winners array from seder2result. isHazak decides whether the line's hazak
 * matches nbNosaf. The line is then expanded into six-number sub-lines by rules that depend on its
 * length (7, 5 or any other), and the counts are added to the tiers. fchk, set by the constructor,
 * supplies the text box, the form data fl, the perot detail flag and nbNosaf.
 */
namespace zennoLin.lotto
{
    public class CheckL34 : Check
    {
        /// <summary>
        /// Summary labels parallel to prices: index 2k is the tier with 6-k matches plus hazak, and
        /// 2k+1 is the same tier without it.
        /// </summary>
        string[] pras = new string[] {
"6 וחזק"//0
,"6     "
,"5 וחזק"//2
,"5     "
,"4 וחזק"//4
,"4     "
,"3 וחזק"//6
,"3     "};
        public CheckL34()
        {

        }
        /// <summary>
        /// check reads everything it needs through fchk, so after the parameterless constructor the
        /// caller must set fchk before calling check.
        /// </summary>
        public CheckL34(FCheck fchk)
        {
            this.fchk = fchk;
        }
        /// <summary>
        /// Returns true when the hazak tied to this line equals fchk.nbNosaf.num. With no hazak
        /// values (hazakNum 0) it is always false.
        /// </summary>
        bool isHazak(int sog, int index)
        {
            if (fchk.fl.hazakNum == 0)
            {
                return false;
            }
            // A seven-number line is tried against every hazak value, so any single match is
            // enough.
            if (sog == 7)
            {
                for (int a = 0; a < fchk.fl.hazakNum; a++)
                {
                    if (fchk.fl.aHazak[a] == fchk.nbNosaf.num)
                    {
                        return true;
                    }
                }
            }
            else
            {
                // Other lines use one hazak value, cycling by running line index, e.g. hazakNum 3
                // and index 4 give aHazak[1].
                return (fchk.fl.aHazak[index % fchk.fl.hazakNum] == fchk.nbNosaf.num);
            }
            return false;
        }
        //override inside Check's check()
        internal override void check()
        {
            // Tier totals in the same layout as pras. They are summed over every line of every
            // form.
            int[] prices = new int[8];
            fchk.textBox1.Clear();
            // A new Tofes restarts the walk from the first form. nextTofes returns null once the
            // forms run out.
            tofes = new Tofes(fchk.fl);
            byte[][] col;
            // Indexed directly by the numbers stored in each line, so it must cover the largest
            // number used.
            bool[] winners = seder2result();
            while ((col = tofes.nextTofes()) != null)
            {
                for (int a = 0; a < col.Length; a++)
                {
                    int many = 0;
                    bool isHazakInUse = false;
                    for (int b = 0; b < col[a].Length; b++)
                    {
                        if (winners[col[a][b]])
                        {
                            many++;
                        }
                        // The argument does not depend on b, so the result is the same for every
                        // number. An empty line leaves it false. The index is the form position,
                        // (tofes.num - 1) times getOnTofes(), plus the line position a.
                        isHazakInUse = isHazakInUse || isHazak(col[a].Length, ((tofes.num - 1) * tofes.getOnTofes()) + a);
                    }
                    if (col[a].Length == 7)
                    {
                        if (many > 2 && fchk.perot)
                        {
                            fchk.textBox1.AppendText("\r\n טופס " + tofes.num.ToString().PadLeft(2) + " טור" + (a + 1).ToString().PadLeft(2) + " ניחשת" + many.ToString().PadLeft(2));
                        }
                        if (many > 2 && isHazakInUse && fchk.perot)
                        {
                            fchk.textBox1.AppendText(" +המספר החזק");
                        }
                        if (isHazakInUse)
                        {
                            // Indexed [many-3, hazakNum-4, k], so hazakNum must be 4..8. k gives
                            // four counts: (many matches, with hazak), (many, without), (many-1,
                            // with), (many-1, without). For many 6 and hazakNum 4, {1,3,6,18} adds
                            // 1 to prices[0], 3 to [1], 6 to [2] and 18 to [3], which sums to 28.
                            int[, ,] pr = new int[,,]{
                    {{4, 12, 0, 0},
                    {4, 16, 0, 0},
                    {4, 20, 0, 0},
                    {4, 24, 0, 0},
                    {4, 28, 0, 0}},

                    {{3, 9, 4, 12},
                    {3, 12, 4, 16},
                    {3, 15, 4, 20},
                    {3, 18, 4, 24},
                    {3, 21, 4, 28}},

                    {{2, 6, 5, 15},
                    {2, 8, 5, 20},
                    {2, 10, 5, 25},
                    {2, 12, 5, 30},
                    {2, 14, 5, 35}},

                    {{1, 3, 6, 18},
                    {1, 4, 6, 24},
                    {1, 5, 6, 30},
                    {1, 6, 6, 36},
                    {1, 7, 6, 42}}
                    };
                            if (many > 2)
                            {
                                prices[(6 - many) * 2] += pr[many - 3, fchk.fl.hazakNum - 4, 0];
                                prices[(6 - many) * 2 + 1] += pr[many - 3, fchk.fl.hazakNum - 4, 1];
                                // With many 3 the second pair would index prices[8]. Its table
                                // entries are also 0, so the guard skips it.
                                if (many > 3)
                                {
                                    prices[2 + (6 - many) * 2] += pr[many - 3, fchk.fl.hazakNum - 4, 2];
                                    prices[2 + (6 - many) * 2 + 1] += pr[many - 3, fchk.fl.hazakNum - 4, 3];
                                }
                            }
                        }
                        else
                        {
                            // Without a matching hazak there are two counts per row: (many
                            // matches) and (many-1 matches), both without hazak. For many 6 and
                            // hazakNum 4, {4,24} adds 4 to prices[1] and 24 to prices[3].
                            int[, ,] pr = new int[,,]{
                    { {16, 0},
                    {20, 0},
                    {24, 0},
                    {28, 0}
                    },
                    {{12, 16},
                    {15, 20},
                    {18, 24},
                    {21, 28}},
                    {{8, 20},
                    {10, 25},
                    {12, 30},
                    {14, 35}},
                    {{4, 24},
                    {5, 30},
                    {6, 36},
                    {7, 42}}
                    };

                            if (many > 2)
                            {
                                prices[1 + (6 - many) * 2] += pr[many - 3, fchk.fl.hazakNum - 4, 0];
                                if (many > 3)
                                {
                                    prices[3 + (6 - many) * 2] += pr[many - 3, fchk.fl.hazakNum - 4, 1];
                                }
                            }
                        }
                    }
                    else if (col[a].Length == 5)
                    {
                        // A five-number line pays from two matches because the joined sixth number
                        // can add one more.
                        if (many > 1)
                        {
                            if (fchk.perot)
                            {
                                fchk.textBox1.AppendText("\r\n טופס " + tofes.num.ToString().PadLeft(2) + " טור" + (a + 1).ToString().PadLeft(2) + " ניחשת" + many.ToString().PadLeft(2));
                                if (isHazakInUse)
                                {
                                    fchk.textBox1.AppendText(" +החזק");
                                }
                            }
                            // The line is joined with each of the 32 numbers not in it (37 - 5),
                            // as getCost prices it.
                            if (many == 5)
                            {
                                // Five matches: one join hits the sixth winning number (6
                                // matches), and the other 31 give 5. With four matches, 2 joins
                                // give 5 and 30 give 4. With three, 3 give 4 and 29 give 3.
                                if (isHazakInUse)
                                {
                                    prices[0]++;
                                    prices[2] += 31;
                                }
                                else
                                {
                                    prices[1]++;
                                    prices[3] += 31;
                                }
                            }
                            if (many == 4)
                            {
                                if (isHazakInUse)
                                {
                                    prices[2] += 2;
                                    prices[4] += 30;
                                }
                                else
                                {
                                    prices[3] += 2;
                                    prices[5] += 30;
                                }
                            }
                            if (many == 3)
                            {
                                if (isHazakInUse)
                                {
                                    prices[4] += 3;
                                    prices[6] += 29;
                                }
                                else
                                {
                                    prices[5] += 3;
                                    prices[7] += 29;
                                }
                            }
                            // Two matches pay only on the four lines that reach three.
                            if (many == 2)
                            {
                                if (isHazakInUse)
                                {
                                    prices[6] += 4;
                                }
                                else
                                {
                                    prices[7] += 4;
                                }
                            }
                        }
                    }
                    else
                    {
                        // Any other length is expanded into six-number sub-lines. Each sub-line
                        // counts once in the hazak or non-hazak column, with no hazakNum factor.
                        if (many > 2)
                        {
                            if (fchk.perot)
                            {
                                fchk.textBox1.AppendText("\r\n טופס " + tofes.num.ToString().PadLeft(2) + " טור" + (a + 1).ToString().PadLeft(2) + " ניחשת" + many.ToString().PadLeft(2));
                            }
                            // jj is how many matched numbers a sub-line leaves out, so the
                            // sub-line has many-jj matches. Sub-lines below three matches are
                            // skipped. For a line of 8 with many 4, jj 0 and 1 are counted, and jj
                            // 2 is not.
                            for (int jj = 0; jj < 4; jj++)
                            {
                                if (many - jj > 2)
                                {
                                    // The count multiplies meal(unmatched numbers in the line,
                                    // unmatched slots 6-many+jj) by meal(many, matched slots
                                    // many-jj). The tier index is (6-(many-jj))*2.
                                    int howmanyColumns = (int)(sideClasses.over.meal(col[a].Length - many, 6 - many + jj)
                                            * sideClasses.over.meal(many, many - jj));
                                    if (isHazakInUse)
                                    {
                                        if (((6 - many + jj) * 2) < 8)
                                        {
                                            prices[(6 - many + jj) * 2] += howmanyColumns;
                                        }
                                    }
                                    else
                                    {
                                        if (((6 - many + jj) * 2) < 8)
                                        {
                                            prices[(6 - many + jj) * 2 + 1] += howmanyColumns;
                                        }
                                    }
                                }
                            }
                            if (isHazakInUse && fchk.perot)
                            {
                                fchk.textBox1.AppendText(" +החזק");
                            }


                        }
                    }
                }
            }
            // The summary prints one row per tier, in pras order, with its total over all forms.
            fchk.textBox1.AppendText("\r\n\r\n סיכום זכיות");
            fchk.textBox1.AppendText("\r\n ===========");
            for (int a = 0; a < prices.Length; a++)
            {
                fchk.textBox1.AppendText("\r\n " + pras[a] + " * " + prices[a]);
            }
        }


    }
}
