/*
 * Tests lines against two outcome tables, gadol and katan, and a required difference hefresh. A
 * line passes when its count of positions matching gadol, minus its count matching katan, over the
 * positions kept in index reaches hefresh less balance. nextTor pops a line and counts it when
 * even its lowest difference reaches that target. It returns the line uncounted when even its
 * highest cannot. Otherwise it splits the line position by position and pushes the split-off parts
 * for later pops, using the bounds that setWheal sets.
 */
using System;

namespace zennoLin.toto.nodes
{
    [Serializable]
    public class GadolKatanNode : NodeTnay
    {
        private byte[] gadol;
        private byte[] katan;
        private int hefresh;
        private int balance;

        #region save&load
        internal override void save(System.IO.Stream stream, System.Runtime.Serialization.IFormatter formatter)
        {
            // The write order must match load: st, min, max, sum, length as one byte, hefresh,
            // then index, gadol and katan through the formatter. load does not read back the
            // leading string.
            System.IO.BinaryWriter bw = new System.IO.BinaryWriter(stream);
            bw.Write("-השוואת טורים");
            bw.Write(st);
            bw.Write(min);
            bw.Write(max);
            bw.Write(sum);
            bw.Write(length);
            bw.Write(hefresh);
            formatter.Serialize(stream, index);
            formatter.Serialize(stream, gadol);
            formatter.Serialize(stream, katan);
        }

        internal override void load(System.IO.Stream stream, System.Runtime.Serialization.IFormatter formatter)
        {
            // Reading starts at st, so the leading string written by save must already be consumed
            // from the stream.
            System.IO.BinaryReader br = new System.IO.BinaryReader(stream);
            st = br.ReadString();
            min = br.ReadInt32();
            max = br.ReadInt32();
            sum = br.ReadInt32();
            length = br.ReadByte();
            hefresh = br.ReadInt32();
            index = (byte[])formatter.Deserialize(stream);
            gadol = (byte[])formatter.Deserialize(stream);
            katan = (byte[])formatter.Deserialize(stream);
        }
        #endregion

        public GadolKatanNode(string st, System.IO.Stream stream, System.Runtime.Serialization.IFormatter formatter)
        {
            SelectedImageIndex = 2;
            ImageIndex = 2;
            load(stream, formatter);
            setText();
        }

        public GadolKatanNode()
        {
            SelectedImageIndex = 2;
            ImageIndex = 2;
        }

        internal override void refresh()
        {
            byte[][] ba = ENode.ft.buildGK(st);
            gadol = ba[0];
            katan = ba[1];
            // length is reset to the full table size before setIndex, because setIndex walks the
            // positions up to length and then shortens it to the kept count.
            length = (byte)gadol.Length;
            setIndex();
        }

        public GadolKatanNode(string st, byte length, byte[] gadol, byte[] katan, int hefresh)
        {
            SelectedImageIndex = 2;
            ImageIndex = 2;
            this.hefresh = hefresh;
            this.st = st;
            this.length = length;
            this.gadol = gadol;
            this.katan = katan;
            setIndex();
            setText();
        }

        /// <summary>
        /// Keeps in index only the positions where both tables hold a value below 8, and shortens
        /// length to that count. Positions set in one table only are left out, and their balance m
        /// comes off hefresh where a line is weighed. Two gadol-only positions and one katan-only
        /// make m = 1, so hefresh 3 weighs as 2. A result below zero throws.
        /// </summary>
        private void setIndex()
        {
            index = new byte[length];
            int k = 0;
            int m = 0;
            for (int i = 0; i < length; i++)
            {
                if (gadol[i] < 8 && katan[i] < 8)
                {
                    index[k] = (byte)i;
                    k++;
                }
                else if (gadol[i] < 8) m++;
                else if (katan[i] < 8) m--;
            }

            balance = m;
            if (hefresh - balance < 0)
                throw new Exception("הפרש בלתי אפשרי");
            length = (byte)k;
        }

        internal override bool getMinMax()
        {
            FGadolKatan fmax = new FGadolKatan(gadol, katan);
            fmax.ShowDialog();
            // A negative hefresh from the form leaves the stored hefresh unchanged and returns
            // false.
            if (fmax.hefresh < 0) return false;
            hefresh = fmax.hefresh;
            setText();
            fmax.Dispose();
            return true;

        }

        internal override void setText()
        {
            // Pads st plus a colon to 27 characters, left-aligned. It appends hefresh in two
            // characters only when it is 0 or more, then sum in eleven characters when positive.
            string sWarning = st + ":";
            sWarning = string.Format("{0,-27}", sWarning);
            Text = sWarning;
            sWarning = string.Format("{0,2} הפרש", hefresh);
            if (hefresh > -1 ) Text += sWarning;
            if (sum > 0)
            {
                sWarning = string.Format("{0,11}", sum);
                Text += sWarning;
            }
        }

        /// <summary>
        /// Counts the kept positions where the line holds exactly the table's value.
        /// </summary>
        private int getMin(ref byte[] table, ref Tor tor)
        {
            int sum = 0;
            for (int i = 0; i < length; i++)
            {
                if (tor.b[index[i]] == table[index[i]])
                    sum++;
            }
            return sum;
        }

        /// <summary>
        /// Counts the kept positions where the line shares at least one bit with the table, an
        /// upper bound beside getMin's exact count.
        /// </summary>
        private int getMax(ref byte[] table, ref Tor tor)
        {
            int sum = 0;
            for (int i = 0; i < length; i++)
            {
                if ((tor.b[index[i]] & table[index[i]]) > 0)
                    sum++;
            }
            return sum;
        }

        protected internal override void setWheal(Tor tor)
        {
            // valu and gadolMax are the lowest and highest gadol counts, and valu0 and katanMin
            // are the highest and lowest katan counts. nextTor compares these bounds.
            tor.valu = getMin(ref gadol, ref tor);
            tor.gadolMax = getMax(ref gadol, ref tor);
            tor.valu0 = getMax(ref katan, ref tor);
            tor.katanMin = getMin(ref katan, ref tor);
            base.setWheal(tor);
        }

        private void splitGadol(ref Tor tor, int i)
        {
            // bb is the part of the line's value that agrees with gadol at this position. It and
            // the next scan position go to split, and the resulting t is pushed for a later pop.
            byte bb = (byte)(gadol[index[i]] & tor.b[index[i]]);
            Tor t = tor.split(index[i], bb, i + 1);
            // The counters are updated so that tor's lowest gadol count rises and t's highest
            // gadol count falls.
            tor.valu++;
            t.gadolMax--;
            // If t's entry here has an lSum of 2, tor's highest katan count drops and t resumes
            // its scan at i through wLine. Otherwise tor's count drops only when t equals katan
            // here.
            if (FToto.lSum[t.b[index[i]]] == 2)
            {
                tor.valu0--;
                t.wLine = i;
            }
            else if (katan[index[i]] == t.b[index[i]])
                tor.valu0--;
            push(ref t);
        }

        private void splitKatan(ref Tor tor, int i)
        {
            byte bb = (byte)(katan[index[i]] & tor.b[index[i]]);
            Tor t = tor.split(index[i], bb, i + 1);
            // Mirrors splitGadol for katan: t loses one possible katan match and tor gains one
            // exact katan match.
            t.valu0--;
            tor.katanMin++;
            push(ref t);
        }

        protected internal override Tor nextTor()
        {
            Tor tor = pop();
            // Even the lowest difference reaches hefresh less the balance, so every line in tor
            // passes and is counted for this node.
            if (tor.valu - tor.valu0 >= (hefresh - balance))
            {
                // Example: hefresh 3 and balance 1 need a difference of 2; valu 4 and valu0 2 give
                // exactly 2, so tor passes and its sum is added.
                tor.pass[((ENode)Parent).nNode]++;
                sum += tor.sum;
                return tor;
            }
            // Here even the highest difference misses the target. For example, gadolMax 3 and
            // katanMin 2 against a target of 2 gives 3 < 4, so tor is returned uncounted.
            if (tor.gadolMax < tor.katanMin + (hefresh - balance))
                return tor;
            // The scan starts at wLine so that split-off lines resume where they were created.
            // Positions whose lSum entry is 1 are skipped.
            for (int i = tor.wLine; i < length; i++)
            {
                if (FToto.lSum[tor.b[index[i]]] == 1) continue;
                if ((tor.b[index[i]] & gadol[index[i]]) > 0)
                {
                    splitGadol(ref tor, i);
                    if (tor.valu - tor.valu0 >= (hefresh - balance))
                    {
                        tor.pass[((ENode)Parent).nNode]++;
                        sum += tor.sum;
                        return tor;
                    }
                }
                else
                {
                    // A position sharing nothing with gadol is split only if katan overlaps it,
                    // but the prune check runs either way.
                    if ((tor.b[index[i]] & katan[index[i]]) > 0)
                        splitKatan(ref tor, i);
                    if (tor.gadolMax < tor.katanMin + (hefresh - balance))
                        return tor;
                }
            }

            // The bounds are checked once more after the scan, so a line that reached the target
            // on its last step is still counted.
            if (tor.valu - tor.valu0 >= (hefresh - balance))
            {
                tor.pass[((ENode)Parent).nNode]++;
                sum += tor.sum;
            }
            return tor;
        }
    }
}
