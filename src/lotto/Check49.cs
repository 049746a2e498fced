/*
 * Scores lottery forms against a draw and totals the prizes of each grade. check reads forms one
 * at a time from a Tofes built on fchk.fl. It compares each row with the drawn numbers from
 * seder2result and with the extra number in fchk.nbNosaf, and adds prizes to five counters whose
 * order matches the pras labels. Four-number rows and longer rows are counted by different rules.
 * When fchk.perot is set, each scoring row is also printed, and the totals are printed at the end.
 */
using System.Windows.Forms;
using EyeData;
using sideClasses;
using sideClasses.calgral;
using EyeShirot;
using MyPanels;
using TempLateCall;

namespace zennoLin.lotto
{
public class Check49:Check
{
    /// <summary>
    /// Labels for the five prize grades, indexed like res in check: 0 is five hits, 1 four plus the
    /// extra number, 2 four, 3 three plus the extra, 4 three; the padding keeps the summary column
    /// aligned.
    /// </summary>
    string[] pras = new string[] { "5       ", "4 + נוסף", "4       ", "3 + נוסף", "3       " };
    public Check49()
        : base()
    {
    }
    /// <summary>
    /// Keeps the form whose text box, file, extra number and detail flag check reads.
    /// </summary>
    public Check49(FCheck fchk)
    {
        this.fchk = fchk;
    }

    internal override void check()
    {
        int[] res = new int[5];
        fchk.textBox1.Clear();
        this.tofes = new Tofes(fchk.fl);

        byte[][] tavla;
        // sr is indexed by the number itself, so each byte of a row serves directly as an index to
        // ask whether it was drawn.
        bool[] sr = seder2result();
        while ((tavla = tofes.nextTofes()) != null)
        {
            for (int i = 0; i < tavla.Length; i++)
            {
                int wiins = 0;
                bool over = false;
                for (int j = 0; j < tavla[i].Length; j++)
                {
                    if (sr[tavla[i][j]])
                        wiins++;
                    if (tavla[i][j] == fchk.nbNosaf.num)
                        over = true;
                }
                // Four-number rows score only with two or more hits, each hit count adding fixed
                // amounts to several grades at once.
                if (tavla[i].Length == 4)
                {
                    if (wiins > 1)
                    {
                        if (fchk.perot)
                        {
                            fchk.textBox1.AppendText("\r\n טופס " + tofes.num.ToString().PadLeft(2) + " טור"
                              + (i + 1).ToString().PadLeft(2) + " ניחשת" + wiins.ToString().PadLeft(2));
                            if (over)
                                fchk.textBox1.AppendText(" +המספר הנוסף");
                        }
                        switch (wiins)
                        {
                            case 4:
                                res[0]++;
                                res[1]++;
                                res[2] += 43;
                                break;
                            case 3:
                                // With three or two hits, the extra number moves the amounts into
                                // the plus-extra grades 1 and 3 in place of the plain grades.
                                if (over)
                                {
                                    res[1] += 2;
                                    res[3] += 43;
                                }
                                else
                                {
                                    res[2] += 2;
                                    res[3]++;
                                    res[4] += 42;
                                }
                                break;
                            case 2:
                                if (over)
                                    res[3] += 3;
                                else
                                    res[4] += 3;
                                break;
                        }
                    }
                }
                else
                {
                    // Longer rows need at least three hits; j counts prizes built from wiins - j
                    // of those hits, and k = 5 - wiins + j is the number of non-hits needed, which
                    // selects grade 2k.
                    if (wiins > 2)
                    {
                        if (fchk.perot)
                            fchk.textBox1.AppendText("\r\n טופס " + tofes.num.ToString().PadLeft(2) + " טור"
                              + (i + 1).ToString().PadLeft(2) + " ניחשת" + wiins.ToString().PadLeft(2));
                        for (int j = 0; j < 3; j++)
                        {
                            if ((wiins - j) > 2)
                            {
                                // withraw multiplies two over.meal values, one on the row's
                                // non-hit count and k, one on wiins and the kept hits. Example: an
                                // eight-number row with four hits and no extra gives j = 0, k = 1,
                                // adding meal(4,1)*meal(4,4) to res[2]; j = 1, k = 2 adds
                                // meal(4,2)*meal(4,3) to res[4]; j = 2 keeps two hits and is
                                // skipped.
                                int withraw = (int)(sideClasses.over.meal(tavla[i].Length - wiins, 5 - wiins + j) *
                                    sideClasses.over.meal(wiins, wiins - j));
                                // With the extra in the row, withoutRaw repeats the count leaving
                                // the extra out of the non-hits; the difference goes to plus-extra
                                // grade 2k - 1 and withoutRaw to plain grade 2k. Five hits at j =
                                // 0 give k = 0, which has no plus-extra grade, so they take the
                                // plain branch.
                                if (over && !(j == 0 && wiins == 5))
                                {
                                    int withoutRaw = (int)(sideClasses.over.meal(tavla[i].Length - wiins - 1, 5 - wiins + j) *
                                   sideClasses.over.meal(wiins, wiins - j));
                                    if (((5 - wiins + j) * 2) < 5)
                                    {
                                        res[(5 - wiins + j) * 2 - 1] += withraw - withoutRaw;
                                        res[(5 - wiins + j) * 2] += withoutRaw;
                                    }
                                }
                                else
                                {
                                    // The test keeps k at 2 or below, so only grades down to three
                                    // hits are counted.
                                    if (((5 - wiins + j) * 2) < 5)
                                        res[(5 - wiins + j) * 2] += withraw;
                                }
                            }
                        }
                        if (over && fchk.perot)
                            fchk.textBox1.AppendText(" +המספר הנוסף");
                    }
                }
            }
        }
        // The summary lists all five counters with their labels, zeros included.
        fchk.textBox1.AppendText("\r\n\r\n סיכום זכיות");
        fchk.textBox1.AppendText("\r\n ===========");
        for (int k = 0; k < 5; k++)
        {
            fchk.textBox1.AppendText
                ("\r\n ניחשת " + pras[k] + " * " + res[k]);
        }

    }
}
}
