/*
 * Keeps a growing list of Tor records, each packed into one ulong holding 3 bits per marked
 * position and 12 low bits that in node mode carry two 6-bit pass values. Records sit in blocks of
 * gag ulongs inside torim. They are appended by push, taken from the end by pop, or read in order
 * by nextTor after initNext. A record's sum is the product of a 2 or a 3 for each position whose
 * lSum is 2 or 3. flat1, split and cutToSize break high-sum records into pieces appended at the
 * end, and sort gathers multi-option records at the front.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using System.IO;
using System.Runtime.Serialization;
using zennoLin.toto.nodes;
namespace zennoLin.toto
{
    [System.Serializable]
    public class Store
    {
        /// <summary>
        /// Record n lives in block n / gag at slot n % gag, so with 10000, record 23456 is block 2,
        /// slot 3456. torOut is nextTor's read cursor.
        /// </summary>
        private int gag = 10000, nodeNum, nodeNum0, torOut;
        internal int[,] reflecs;

        internal int count;
        private ArrayList torim = new ArrayList(1);
        /// <summary>
        /// When true, push and pop keep the pass values of nodeNum and nodeNum0 in the low 12 bits;
        /// otherwise those bits are zero.
        /// </summary>
        private bool node;
        internal bool[] sign;
        internal int shitati;
        internal int sum;
        internal int[] oddsTable;
        internal bool shevaKfolim;
        /// <summary>
        /// The blocks go through the formatter first and the counters follow as raw binary; load
        /// reads them back in this same order, so both methods must change together.
        /// </summary>
        internal void save(Stream stream, IFormatter formatter)
        {
            formatter.Serialize(stream, torim);
            BinaryWriter sw = new BinaryWriter(stream);
            sw.Write(count);
            sw.Write(gag);
            sw.Write(MasterTable.marked);
            sw.Write(nodeNum);
            sw.Write(nodeNum0);
            sw.Write(torOut);
            sw.Write(node);
            sw.Write(shitati);
            sw.Write(sum);
        }
        internal void load(Stream stream, IFormatter formatter)
        {
            torim = (ArrayList)formatter.Deserialize(stream);
            BinaryReader sr = new BinaryReader(stream);
            count = sr.ReadInt32();
            gag = sr.ReadInt32();
            // The stored marked count is read only to step past it; MasterTable.marked is not
            // restored.
            sr.ReadInt32();
            nodeNum = sr.ReadInt32();
            nodeNum0 = sr.ReadInt32();
            torOut = sr.ReadInt32();
            node = sr.ReadBoolean();
            shitati = sr.ReadInt32();
            sum = sr.ReadInt32();
        }
        /// <summary>
        /// Each line becomes one record, one digit per position; a character that is not a digit
        /// shows a message and ends the whole load, keeping the records read so far.
        /// </summary>
        internal void loadStr(string[] files)
        {
            for (int fN = 0; fN < files.Length; fN++)
            {
                StreamReader sr = File.OpenText(files[fN]);
                String s;
                while ((s = sr.ReadLine()) != null)
                {
                    Tor tor = new Tor(s.Length, 0);
                    for (int n = 0; n < s.Length; n++)
                    {
                        try
                        {
                            tor.b[n] = Convert.ToByte(s[n] + "");
                        }
                        catch
                        {
                            MessageBox.Show("תקלה בקריאת קובץ שורה " + count);
                            sr.Close();
                            return;
                        }
                    }
                    push(tor);
                }
                sr.Close();
            }
        }
        public Store()
        {
            count = 0;
            torim.Add(new ulong[gag]);
        }
        internal bool isNextOut()
        {
            return torOut < count;
        }
        internal void initNext()
        {
            this.torOut = 0;
        }
        /// <summary>
        /// Returns null once the cursor reaches count; the low 12 pass bits are dropped.
        /// </summary>
        internal Tor nextTor()
        {
            ulong u;
            if (torOut >= count) return null;
            Tor tor = new Tor(MasterTable.marked, 0);
            u = ((ulong[])torim[torOut / gag])[torOut % gag];
            u >>= 12;
            int topCount = 0;
            int sonCount = 0;
            for (int n = MasterTable.marked - 1; n > -1; n--)
            {
                tor.b[n] = (byte)(u & 7);
                u >>= 3;
                if (FToto.lSum[tor.b[n]] == 2) sonCount++;
                if (FToto.lSum[tor.b[n]] == 3) topCount++;
            }
            // For example, two positions with lSum 2 and one with lSum 3 give 2*2*3 = 12.
            tor.sum = (int)(Math.Pow(2, sonCount) * Math.Pow(3, topCount));
            torOut++;
            return tor;
        }
        /// <summary>
        /// For a root, nodeNum0 is -1, so push leaves the low 6 bits zero.
        /// </summary>
        internal void init(ENode node)
        {
            torOut = 0;
            count = 0;
            torim.Add(new ulong[gag]);
            if (node.Parent == null)
            {
                nodeNum0 = -1;
                nodeNum = 0;
            }
            else
            {
                nodeNum = node.nNode;
                nodeNum0 = ((ENode)node.Parent).nNode;
            }
        }
        /// <summary>
        /// No block is added here; the first push adds one because count / gag (0) equals
        /// torim.Count (0).
        /// </summary>
        public Store(int torLength, ENode node)
        {
            this.node = true;
            torOut = 0;
            count = 0;
        }
        public Store(int t)
        {
            node = false;
            torOut = 0;
            count = 0;
            torim.Add(new ulong[gag]);
        }
        /// <summary>
        /// count must be above 0 (see isNextPop); the last record is removed and decoded.
        /// </summary>
        internal Tor pop()
        {
            ulong u;
            count--;
            Tor tor;
            u = ((ulong[])torim[count / gag])[count % gag];
            if (node)
            {
                tor = new Tor(MasterTable.marked, ENode.nCount);
                // The low 6 bits hold the parent's pass value and the next 6 bits the node's own,
                // mirroring push.
                if (nodeNum0 > -1)
                    tor.pass[nodeNum0] = (byte)(u & 63);
                u >>= 6;
                tor.pass[nodeNum] = (byte)(u & 63);
                u >>= 6;
            }
            else
            {
                u >>= 12;
                tor = new Tor(MasterTable.marked, 0);
            }
            int sonCount = 0;
            int topCount = 0;
            for (int n = MasterTable.marked - 1; n > -1; n--)
            {
                tor.b[n] =(byte) (u & 7);
                u >>= 3;
                if (FToto.lSum[tor.b[n]] == 2) sonCount++;
                if (FToto.lSum[tor.b[n]] == 3) topCount++;
            }
            tor.sum = (int)(Math.Pow(2, sonCount) * Math.Pow(3, topCount));
            return tor;
        }
        internal bool isNextPop()
        {
            return count > 0;
        }
        /// <summary>
        /// The first position ends up highest: values 1, 2, 4 give (1*8+2)*8+4 = 84 before the
        /// 12-bit shift. Each value must fit in 0–7, and 3 bits per position plus 12 must fit in 64
        /// bits.
        /// </summary>
        internal void push(Tor t)
        {
            ulong u = 0;
            if (t.b.Length != MasterTable.marked)
                MessageBox.Show("l=" + t.b.Length + "    marked=" + MasterTable.marked);
            for (int n = 0; n < t.b.Length; n++)
            {
                u <<= 3;
                u += t.b[n];
            }
            if (node)
            {
                if (nodeNum > 63 || nodeNum0 > 63)
                    MessageBox.Show("error not enough space " + nodeNum + " " + nodeNum0);

                u <<= 6;
                u += t.pass[nodeNum];
                u <<= 6;
                if (nodeNum0 > -1)
                    u += t.pass[nodeNum0];
            }
            else
                u <<= 12;
            if ((int)(count / gag) == torim.Count)
            {
                torim.Capacity = torim.Count + 1;
                torim.Add(new ulong[gag]);
            }
            ((ulong[])torim[count / gag])[count % gag] = u;
            count++;
        }
        private int getSum(int n)
        {
            ulong u = ((ulong[])torim[n / gag])[n % gag];
            u >>= 12;
            int top = 0;
            int son = 0;
            for (int i = MasterTable.marked - 1; i > -1; i--)
            {
                byte b = (byte)(u & 7);
                u >>= 3;
                if (FToto.lSum[b] == 2) son++;
                if (FToto.lSum[b] == 3) top++;
            }
            return (int)(Math.Pow(2, son) * Math.Pow(3, top));
        }
        /// <summary>
        /// Overwrites record n with t's values and zero pass bits; count is unchanged.
        /// </summary>
        internal void insert(int n, Tor t)
        {
            ulong u = 0;
            for (int i = 0; i < t.b.Length; i++)
            {
                u <<= 3;
                u += t.b[i];
            }
            u <<= 12;
            ((ulong[])torim[n / gag])[n % gag] = u;
        }
        /// <summary>
        /// Repeatedly splits t at its first position with lSum 2 or 3. Pieces whose sum is still
        /// above 1 recurse. What remains of t is pushed once its sum reaches 1.
        /// </summary>
        private void splitPush(Tor t)
        {
            while (t.sum > 1)
            {
                for (int i = 0; i < t.b.Length; i++)
                {
                    if (FToto.lSum[t.b[i]] == 2 || FToto.lSum[t.b[i]] == 3)
                    {
                        Tor tt = t.split(i);
                        if (tt.sum > 1)
                        {
                            splitPush(tt);
                            break;
                        }
                        push(tt);
                        break;
                    }
                }
            }
            push(t);
        }
        /// <summary>
        /// Like splitPush, except the remainder is written back at index n and the pieces go to the
        /// end. The read cursor is moved to n.
        /// </summary>
        private void split1(int n)
        {
            torOut = n;
            Tor t = nextTor();
            while (t.sum > 1)
            {
                for (int i = 0; i < t.b.Length; i++)
                {
                    if (FToto.lSum[t.b[i]] == 2 || FToto.lSum[t.b[i]] == 3)
                    {
                        Tor tt = t.split(i);
                        if (tt.sum > 1)
                        {
                            splitPush(tt);
                            break;
                        }
                        push(tt);
                        break;
                    }
                }
            }
            insert(n, t);
        }
        /// <summary>
        /// Pieces appended during the loop raise count, so the loop reaches them too; by then they
        /// already have sum 1.
        /// </summary>
        internal void flat1()
        {
            for (int n = 0; n < count; n++)
            {
                if (getSum(n) > 1)
                    split1(n);
            }
            shitati = 0;
        }
        /// <summary>
        /// Stops once the record's sum is at most limit; pieces are pushed without further
        /// splitting.
        /// </summary>
        private void split(int n, int limit)
        {
            torOut = n;
            Tor t = nextTor();
            while (t.sum > limit)
            {
                for (int i = 0; i < t.b.Length; i++)
                {
                    if (FToto.lSum[t.b[i]] == 2 || FToto.lSum[t.b[i]] == 3)
                    {
                        Tor tt = t.split(i);
                        push(tt);
                        break;
                    }
                }
            }
            insert(n, t);
        }
        /// <summary>
        /// For each position, each record adds sum / lSum to every column whose bit (1, 2 or 4) is
        /// set. oddsTable keeps these raw totals. The returned table becomes whole percentages per
        /// position, so totals 30, 10, 10 give 60, 20, 20.
        /// </summary>
        internal int[,] getOdds()
        {
            int[,] oddsCount = new int[MasterTable.marked, 3];
            oddsTable = new int[MasterTable.marked * 3];
            initNext();
            while (isNextOut())
            {
                Tor t = nextTor();
                for (int i = 0; i < MasterTable.marked; i++)
                {
                    if ((t.b[i] & 1) > 0)
                    {
                        oddsCount[i, 0] += t.sum / FToto.lSum[t.b[i]];
                        oddsTable[(i * 3)] = oddsCount[i, 0];
                    }
                    if ((t.b[i] & 2) > 0)
                    {
                        oddsCount[i, 1] += t.sum / FToto.lSum[t.b[i]];
                        oddsTable[(i * 3) + 1] = oddsCount[i, 1];
                    }
                    if ((t.b[i] & 4) > 0)
                    {
                        oddsCount[i, 2] += t.sum / FToto.lSum[t.b[i]];
                        oddsTable[(i * 3) + 2] = oddsCount[i, 2];

                    }
                }
            }
            for (int i = 0; i < MasterTable.marked; i++)
            {
                int sum = oddsCount[i, 0] + oddsCount[i, 1] + oddsCount[i, 2];
                if (sum == 0) continue;
                oddsCount[i, 0] = (int)((oddsCount[i, 0] * 100) / sum);
                oddsCount[i, 1] = (int)((oddsCount[i, 1] * 100) / sum);
                oddsCount[i, 2] = (int)((oddsCount[i, 2] * 100) / sum);
            }
            return oddsCount;

        }
        /// <summary>
        /// Records with 2 or 3 options at position 16 have up to two pieces split off there and
        /// pushed. The rest is written back to the record's own slot. The loop also visits the
        /// pushed pieces.
        /// </summary>
        internal void splitL16()
        {
            if (MasterTable.marked < 17) return;
            initNext();
            int torCount = 0;
            while (isNextOut())
            {
                Tor t = nextTor();
                if (FToto.lSum[t.b[16]] == 2 || FToto.lSum[t.b[16]] == 3)
                {
                    Tor tt = t.split(16);
                    if (FToto.lSum[tt.b[16]] == 2 || FToto.lSum[tt.b[16]] == 3)
                    {
                        Tor ttt = tt.split(16);
                        push(ttt);
                        push(tt);
                    }
                    else
                        push(tt);
                }
                insert(torCount, t);
                torCount++;
            }
        }
        internal void cutToSize()
        {
            int n;
            splitL16();
            node = false;
            sum = 0;
            shitati = 0;
            shevaKfolim = true;
            for (n = 0; n < count; n++)
            {
                int torSum = getSum(n);
                if (torSum > 64) shevaKfolim = false;
                if (torSum == 1) shevaKfolim = false;
                // sum / n is the average of the earlier records, so any record whose sum differs
                // clears the flag.
                if (n > 0 && torSum != (sum / n)) shevaKfolim = false;
                if (getSum(n) > 86)
                {
                    shevaKfolim = false;
                    split(n, 86);
                    sum += getSum(n);
                }
                else
                    sum += torSum;
                
            }
            // The equal-sum case holds only for exactly 16 records; all of them count toward
            // shitati.
            shevaKfolim = shevaKfolim && count == 16;
            if (shevaKfolim)
            {
                shitati = count;
                return;
            }
            sort();
            // Multi-option records form groups of five at the front. While the last incomplete
            // group's sums total under 8, its last record is flattened to sum 1 and leaves
            // shitati. For example, shitati 12 makes sum4 add records 10 and 11.
            if (shitati % 5 > 0)
            {
                while (sum4(shitati) < 8)
                {
                    split1(shitati - 1);
                    shitati--;
                    if (shitati % 5 == 0) break;
                }
            }
            Tofes tofes = new Tofes(FToto.form1.ft);
            if (shevaKfolim)
                tofes.onTofes = 4;
            // Shows a message for any form that mixes sum-1 records with multi-option ones, or
            // whose multi-option sums total under 8.
            while (tofes.isNext())
            {
                tofes.nextTofes();
                bool first = tofes.torim[0].sum == 1;
                int tSum = 0;
                for (int n1i = 0; n1i < tofes.onTofes; n1i++)
                {
                    Tor t = tofes.torim[n1i];
                    if (first && t.sum > 1 || !first && t.sum == 1)
                        MessageBox.Show("1111" + first + "  Tofes == " + tofes.num + " tor.sum= " + t.sum);
                    tSum += t.sum;
                }
                if (!first && tSum < 8) MessageBox.Show("tofes " + tofes.num + "    rav < 8");
            }

        }
        private int sum4(int index)
        {
            int s = 0;
            for (int i = index; i > (index / 5) * 5; i--)
                s += getSum(i - 1);
            return s;
        }
        /// <summary>
        /// n1 moves forward over records with sum above 1, counting them in shitati, while n moves
        /// back over sum-1 records; the out-of-place pair is swapped. shitati is not reset here.
        /// </summary>
        internal void sort()
        {
            node = false;
            int n = count - 1;
            int n1 = 0;
            while (n1 <= n)
            {
                while (getSum(n1) > 1)
                {
                    shitati++;
                    if (n1 == n) return;
                    n1++;
                }
                while (getSum(n) == 1)
                {
                    if (n1 == n) return;
                    n--;
                }
                if (n1 == n) return;
                ulong l = ((ulong[])torim[n1 / gag])[n1 % gag];
                ((ulong[])torim[n1 / gag])[n1 % gag] = ((ulong[])torim[n / gag])[n % gag];
                ((ulong[])torim[n / gag])[n % gag] = l;
            }
        }
    }
}
