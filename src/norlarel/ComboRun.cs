/*
 * Builds a list of Tor entries from the Shita sets held in combo, marks which entries are enabled
 * using rows of fw.dWinner1, and totals their cost and a weighted zchiya. run expands the Shitas
 * one by one: it seeds the list, then adds new entries, multiplies existing ones, or assigns
 * values round robin. getCount then flattens multi-part entries and recomputes enabled. setCost
 * and setPerok rebuild the totals afterwards, and save/load write the result. The shared index
 * field is the cursor for the getFirst/getNext family, so two walks must not interleave.
 */
using System;
using sideClasses;
using System.Runtime.Serialization;
using System.Collections;
using System.IO;
using EyeData;

namespace zennoLin.norlarel
{
    [Serializable]
    public class ComboRun
    {
        public ArrayList torim = new ArrayList();
        public fWinner fw;
        public sWinner combo;
        public int index;
        public int count;
        public int cost;
        public int perok;
        internal double zchiya;

        /// <summary>
        /// Fields are written in a fixed order that load reads back exactly: combo, count, the
        /// entry count, each entry through its own save, then index, cost, perok and zchiya. Any
        /// change here needs the same change in load; fw is not written.
        /// </summary>
        public void save(Stream stream, IFormatter formatter)
        {
            {
                formatter.Serialize(stream, combo);
                formatter.Serialize(stream, count);
                formatter.Serialize(stream, torim.Count);
                for (int i = 0; i < torim.Count; i++)
                {
                    ((Tor)torim[i]).save(stream, formatter);
                }
                formatter.Serialize(stream, index);
                formatter.Serialize(stream, cost);
                formatter.Serialize(stream, perok);
                formatter.Serialize(stream, zchiya);
            }

        }

        /// <summary>
        /// Entries are appended to the existing torim rather than replacing it, so this expects a
        /// fresh instance. Each Tor is created with this ComboRun passed in before it reads its own
        /// data. fw is left as it was and must be set separately.
        /// </summary>
        public void load(Stream stream, IFormatter formatter)
        {
            {
                combo = (sWinner)formatter.Deserialize(stream);
                count = (int)formatter.Deserialize(stream);
                int length = (int)formatter.Deserialize(stream);
                for (int i = 0; i < length; i++)
                {
                    Tor tor = new Tor(this);
                    tor.load(stream, formatter);
                    torim.Add(tor);
                }
                index = (int)formatter.Deserialize(stream);
                cost = (int)formatter.Deserialize(stream);
                perok = (int)formatter.Deserialize(stream);
                zchiya = (double)formatter.Deserialize(stream);
            }
        }


        public ComboRun()
        {
        }

        /// <summary>
        /// fw supplies the row table used by scoring and the enable checks; sw supplies the Shita
        /// sets that run expands.
        /// </summary>
        public ComboRun(fWinner fw, sWinner sw)
        {
            this.combo = sw;
            this.fw = fw;
        }

        /// <summary>
        /// Both totals are reset and rebuilt from enabled entries only. Each entry receives the new
        /// cost before its cost1 and zchiya are read, so the order inside the loop matters.
        /// </summary>
        public void setCost(int cost)
        {
            this.cost = 0;
            zchiya = 0;
            for (int i = 0; i < torim.Count; i++)
            {
                if (((Tor)torim[i]).enabled)
                {
                    ((Tor)torim[i]).setCost(cost);
                    zchiya += getZchiya((Tor)torim[i], ((Tor)torim[i]).ToBytes());
                    this.cost += ((Tor)torim[i]).cost1;
                }
            }
        }


        /// <summary>
        /// The cursor is set to 1, one past the returned entry, so getNext continues from the
        /// second element and getPre returns null here.
        /// </summary>
        public Tor getFirst()
        {
            index = 1;
            if (torim.Count == 0)
                return null;
            return (Tor)torim[0];
        }

        /// <summary>
        /// Disabled entries are skipped, and index ends one past the returned entry. Example: with
        /// enabled flags false, true, index moves 0 to 1, torim[1] is returned and index becomes 2.
        /// If none is enabled, index stops at torim.Count and the result is null.
        /// </summary>
        public Tor getFirstEnabled()
        {
            index = 0;
            if (torim.Count == 0)
                return null;
            Tor tor = (Tor)torim[index];
            while (!tor.enabled)
            {
                index++;
                if (index == torim.Count)
                    return null;
                tor = (Tor)torim[index];
            }
            index++;
            return tor;
        }

        /// <summary>
        /// Continues from index with the same skip rule; once index reaches torim.Count, every
        /// later call returns null.
        /// </summary>
        public Tor getNextEnabled()
        {
            if (index == torim.Count)
                return null;
            Tor tor = (Tor)torim[index];
            while (!tor.enabled)
            {
                index++;
                if (index == torim.Count)
                    return null;
                tor = (Tor)torim[index];
            }
            index++;
            return tor;
        }

        /// <summary>
        /// Steps back one place and returns the entry before the cursor. After getFirst and one
        /// getNext, index is 2, so this returns torim[0] and leaves index at 1.
        /// </summary>
        public Tor getPre()
        {
            if (index > 1)
            {
                index--;
                return (Tor)torim[index - 1];
            }
            return null;
        }

        public Tor getNext()
        {
            if (index == torim.Count)
                return null;
            index++;
            return (Tor)torim[index - 1];
        }

        /// <summary>
        /// Enumerates the combinations from Tolaat(perok, count), with perok 0 falling back to the
        /// entry's count. For each combination it multiplies, over the chosen positions, the
        /// multiplier column selected by that position's flag in b. It sums these products and
        /// scales the sum by wTor.cost. b holds pairs of a row index followed by a flag of 1, 2 or
        /// 4.
        /// </summary>
        private float getZchiya(Tor wTor, int[] b)
        {
            int[] value = new int[] { 1, 2, 4 };
            int perok = wTor.perok;
            if (perok == 0)
                perok = wTor.count;

            Tolaat tolaat = new Tolaat(perok, wTor.count);

            byte[] factor = tolaat.first();
            float zchiya = 0;
            float positives = 0;
            int c = 0;
            while (factor != null)
            {
                c++;
                float probability = 1;
                int count = 0;
                for (int i = 0; i < factor.Length; i++)
                {
                    // Factor values are 1-based: value 3 gives j = 4, so the row index is b[4] and
                    // its flag is b[5].
                    int j = (factor[i] - 1) * 2;
                    DWinner.winnerRow row = (DWinner.winnerRow)(fw.dWinner1.winner.Rows[b[j]]);
                    string v = "";
                    if ((row.result > -1) && (value[row.result] == b[j + 1]))
                        count++;
                    if (b[j + 1] == 1)
                        v = row.מכפיל_בית;
                    if (b[j + 1] == 2)
                        v = row.מכפיל_תיקו;
                    if (b[j + 1] == 4)
                        v = row.מכפיל_חוץ;
                    // A multiplier equal to this marker leaves the product unchanged instead of
                    // being converted.
                    if (v != "ט.נ")
                        probability *= Convert.ToSingle(v);
                }
                if (count == factor.Length)
                    positives += probability;
                zchiya += probability;
                factor = tolaat.next();
            }
            return zchiya * wTor.cost;
        }

        /// <summary>
        /// b holds two ints per position. More than 20 ints (over 10 positions) is rejected, and
        /// more than 4 ints (3 to 10 positions) is accepted. One or two positions pass only if each
        /// row has dobles "D" or single "S", and a single position must have single "S".
        /// </summary>
        internal bool checkEnabled(int[] b)
        {
            if (b.Length > 4 * 5)
                return false;
            if (b.Length > 4 * 1)
                return true;
            for (int i = 0; i < b.Length / 2; i++)
            {
                DWinner.winnerRow row = (DWinner.winnerRow)(fw.dWinner1.winner.Rows[b[i * 2]]);
                if ((row.dobles != "D") && (row.single != "S"))
                    return false;
                if (b.Length == 2)
                {
                    if (row.single != "S")
                        return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Returns true only when every referenced row's result is negative and not -99.
        /// </summary>
        private bool checkResult(int[] b)
        {
            for (int i = 0; i < b.Length / 2; i++)
            {
                DWinner.winnerRow row = (DWinner.winnerRow)(fw.dWinner1.winner.Rows[b[i * 2]]);
                if ((row.result == -99) || (row.result >= 0))
                    return false;
            }
            return true;
        }

        /// <summary>
        /// Walks with getFirst/getNext, which moves index, and returns false at the first enabled
        /// entry that fails checkResult; disabled entries are not checked.
        /// </summary>
        internal bool finalCheck()
        {
            Tor tor = getFirst();
            while (tor != null)
            {
                if (tor.enabled)
                {
                    if (!checkResult(tor.ToBytes()))
                        return false;
                }
                tor = getNext();
            }
            return true;
        }

        /// <summary>
        /// Works like setCost, but stores perok on this object first and adds cost1 before zchiya.
        /// </summary>
        public void setPerok(int perok)
        {
            this.perok = perok;
            cost = 0;
            zchiya = 0;
            for (int i = 0; i < torim.Count; i++)
            {
                if (((Tor)torim[i]).enabled)
                {
                    ((Tor)torim[i]).setPerok(perok);
                    cost += ((Tor)torim[i]).cost1;
                    zchiya += getZchiya((Tor)torim[i], ((Tor)torim[i]).ToBytes());
                }
            }
        }

        /// <summary>
        /// Replaces torim with a flattened list. An entry whose size is above 1 contributes each of
        /// its sub-entries, other entries contribute themselves, and entries whose ToBytes is empty
        /// are dropped. enabled is recomputed for every kept entry, and count ends as the number
        /// enabled.
        /// </summary>
        private int getCount()
        {
            count = 0;
            ArrayList list = new ArrayList();
            Tor tor = getFirst();
            while (tor != null)
            {
                int[] b = tor.ToBytes();
                if (b.Length > 0)
                {
                    if (tor.size > 1)
                    {
                        Tor tt = tor.getFirst();
                        // The do-while assumes tor.getFirst returns a non-null sub-entry whenever
                        // size is above 1.
                        do
                        {
                            tt.enabled = checkEnabled(tt.ToBytes());
                            if (tt.enabled) count++;
                            list.Add(tt);
                            tt = tor.getNext();
                        } while (tt != null);
                    }
                    else
                    {
                        tor.enabled = checkEnabled(b);
                        if (tor.enabled) count++;
                        list.Add(tor);
                    }
                }
                tor = getNext();
            }
            torim = list; return count;
        }



        /// <summary>
        /// The first non-null Shita always seeds the list, whatever its style. Later ones follow
        /// bStyle: 2 appends new entries, 1 copies every existing entry once per Shita value, and
        /// anything else assigns values round robin. Example: a seed with 2 values followed by a
        /// style-1 Shita with 3 values yields 6 entries.
        /// </summary>
        public void run()
        {
            bool initial = true;
            for (int i = 0; i < combo.bShita.Count; i++)
            {
                Shita shita = (Shita)combo.bShita[i];
                if (shita == null)
                    continue;
                if (initial)
                {
                    build(i, shita);
                    initial = false;
                    continue;
                }
                if (combo.bStyle[i] == 2)
                    build(i, shita);
                else
                    if (combo.bStyle[i] == 1)
                        build(i, torim, shita);
                    else
                        buildKoma(i, torim, shita);
            }
            getCount();
            // After counting, the fshita form is refreshed: perok is reset to 0, the entry count
            // is shown, and the first item of both checked lists is ticked.
            fw.fshita.setPerok(0);
            fw.fshita.lTorim.Text = ""+count;
            fw.fshita.checkCost.SetItemChecked(0, true);
            fw.fshita.checkPerok.SetItemChecked(0, true);
        }

        /// <summary>
        /// Gives entry i the next value from shita, restarting from the first value when shita runs
        /// out, so 5 entries over 2 values receive values 1, 2, 1, 2, 1.
        /// </summary>
        private void buildKoma(int bIndex, ArrayList torim, Shita shita)
        {
            byte[] b = shita.getFirst();
            if (b == null)
                return;
            for (int i = 0; i < this.torim.Count; i++)
            {
                Tor tor = (Tor)torim[i];
                tor.setB(bIndex, b);
                b = shita.getNext();
                if (b == null)
                    b = shita.getFirst();
            }
        }


        /// <summary>
        /// Each existing entry is copied once per Shita value, with that value set at bIndex. Its b
        /// list is shallow-cloned so each copy has its own list. If shita has no values, the entry
        /// is kept unchanged.
        /// </summary>
        private void build(int bIndex, ArrayList torim, Shita shita)
        {
            ArrayList list = new ArrayList();
            for (int i = 0; i < this.torim.Count; i++)
            {
                Tor tor = (Tor)torim[i];
                byte[] b = shita.getFirst();
                if (b == null)
                {
                    list.Add(tor);
                    continue;
                }
                while (b != null)
                {
                    Tor t2 = new Tor(this);
                    t2.b = (ArrayList)tor.b.Clone();
                    t2.setB(bIndex, b);
                    list.Add(t2);
                    b = shita.getNext();
                }
            }
            this.torim = list;
        }

        /// <summary>
        /// Appends one new entry per Shita value, with only bIndex set.
        /// </summary>
        private void build(int bIndex, Shita shita)
        {
            byte[] b = shita.getFirst();
            while (b != null)
            {
                Tor tor = new Tor(this);
                tor.setB(bIndex, b);
                torim.Add(tor);
                b = shita.getNext();
            }
        }
    }
}
