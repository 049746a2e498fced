/*
 * Holds one selection and expands it into single-choice variants with costs. A selection is either
 * built from index/byte-array pairs added through setB and turned by ToBytes into (position,
 * value) pairs using the ComboRun's combo tables, or given directly as such pairs. getFirst splits
 * any multi-choice values and queues the remainders in store, and repeated getNext calls drain
 * that queue, so getFirst must be called first. setCost and setPerok derive cost1 from the pair
 * count that ToBytes leaves in count, and save and load handle the fields in one fixed order.
 */
using System.Windows.Forms;
using sideClasses;
namespace zennoLin.norlarel {
    using System;
    using System.IO;
    using System.Runtime.Serialization;
    using System.Collections;

    [SerializableAttribute()]
    public class Tor {

        /// <summary>
        /// Alternating entries: an int index into the combo tables followed by the byte[] passed to
        /// setB for it.
        /// </summary>
        public ArrayList b = new ArrayList(4);
        public int perok;
        /// <summary>
        /// Work queue for getNext, alternating an int variant count and the int[] pairs that count
        /// belongs to; split appends and getNext removes from the front.
        /// </summary>
        private ArrayList store = new ArrayList();
        private ComboRun cr;
        public int count;
        /// <summary>
        /// Number of single-choice variants, recomputed by ToBytes as the product of lSize over the
        /// values.
        /// </summary>
        public int size = 1;
        /// <summary>
        /// When true, ToBytes returns bytes as given instead of building pairs from b.
        /// </summary>
        private bool baytesOff = false;
        internal int[] bytes;
        public int kofel;
        public int cost = 10;
        public int cost1 = 10;
        

        internal string sign = "";
        internal bool signed;

        /// <summary>
        /// Setting a sign always marks the instance as signed.
        /// </summary>
        internal void setSign(string sign) {
            this.sign = sign;
            signed = true;
        }
        internal bool enabled;
        /// <summary>
        /// Reads the fields in exactly the order save writes them. For b and store, only a positive
        /// flag triggers formatter deserialization; otherwise the field keeps its initial value. cr
        /// is not part of the stream.
        /// </summary>
        public void load(System.IO.Stream stream, System.Runtime.Serialization.IFormatter formatter) {
            BinaryReader r = new BinaryReader(stream);
            signed = r.ReadBoolean();
            enabled = r.ReadBoolean();
            sign = r.ReadString();
            perok = r.ReadInt32();
            int countB = r.ReadInt32();
            if (countB > 0) {
                b = (ArrayList)(formatter.Deserialize(stream));
            }
            int storeCount = r.ReadInt32();
            if (storeCount > 0) {
                store = (ArrayList)(formatter.Deserialize(stream));
            }
            size = r.ReadInt32();
            count = r.ReadInt32();
            baytesOff = r.ReadBoolean();
            int byteCount = r.ReadInt32();
            if (byteCount > 0) {
                bytes = new int[byteCount];
                for (int i = 0; i < byteCount; i++) {
                    bytes[i] = r.ReadInt32();
                }
            }
            cost = r.ReadInt32();
            cost1 = r.ReadInt32();
            kofel = r.ReadInt32();
        }
        public void save(System.IO.Stream stream, System.Runtime.Serialization.IFormatter formatter) {
            BinaryWriter w = new BinaryWriter(stream);
            w.Write(signed);
            w.Write(enabled);
            w.Write(sign);
            w.Write(perok);
            // A 0/1 flag precedes each list so load knows whether a formatter object follows.
            if (b == null) {
                w.Write(0);
            }
            else {
                w.Write(1);
                formatter.Serialize(stream, b);
            }
            if (store == null) {
                w.Write(0);
            }
            else {
                w.Write(1);
                formatter.Serialize(stream, store);
            }
            w.Write(size);
            w.Write(count);
            w.Write(baytesOff);
            // A length prefix is followed by the ints; a null array is written as length 0, and
            // load then leaves bytes null.
            if (bytes != null) {
                w.Write(bytes.Length);
                for (int i = 0; i < bytes.Length; i++) {
                    w.Write(bytes[i]);
                }
            }
            else {
                w.Write(0);
            }
            w.Write(cost);
            w.Write(cost1);
            w.Write(kofel);
        }

        public Tor() {
        }
        /// <summary>
        /// Fixed-pair instance, used for split variants; ToBytes returns this array itself.
        /// </summary>
        public Tor(ComboRun cr, int[] bytes) {
            this.cr = cr;
            baytesOff = true;
            this.bytes = bytes;
            enabled = true;
        }
        public Tor(ComboRun cr) {
            this.cost = 10;
            this.kofel = 1;
            this.cr = cr;
            enabled = true;
        }


        /// <summary>
        /// Calls ToBytes, which also refreshes count and size, then returns 1 plus the sum of
        /// (mishkal - 1) over the winner rows named by each position. For example, rows with
        /// mishkal 2 and 3 give 1+1+2 = 4.
        /// </summary>
        private int getMishkalCost() {
            int[] b = ToBytes();
            int m = 1;
            for (int i = 0; i < b.Length; i += 2) {
                EyeData.DWinner.winnerRow t = (EyeData.DWinner.winnerRow)cr.fw.dWinner1.winner.Rows[b[i]];
                m += t.mishkal - 1;
            }
            return m;
        }
        /// <summary>
        /// getMishkalCost runs ToBytes first, so count is current before OddsCalc.meal uses it.
        /// </summary>
        public void setCost(int cost) {
            this.cost = getMishkalCost() * cost;
            if (perok == 0) {
                cost1 = this.cost;
                return;
            }
            cost1 = this.cost * OddsCalc.meal(perok, count);



        }
        public void setPerok(int perok) {
            // A perok not below count is reset to 0; for example, count 5 with perok 5 becomes 0.
            if (perok < count) {
                this.perok = perok;
            }
            else {
                this.perok = perok = 0;
            }

            // With nine pairs, 0, 3 and 4 are all forced to 8, so this branch also overrides the
            // reset above.
            if (count == 9 && (perok == 0 || perok == 4 || perok == 3)) {
                perok = 8;
                this.perok = 8;
            }
            // Uses the stored cost and the count from the last ToBytes call; nothing is recomputed
            // here.
            if (perok == 0) {
                cost1 = cost;
                return;
            }
            
            cost1 = cost * OddsCalc.meal(perok, count);

            


        }

        /// <summary>
        /// Walks the values at odd indices. For each value that is not 1, 2 or 4, it keeps one part
        /// in b0 (changed in place) and queues a clone holding the rest together with its share of
        /// size. For example, value 7 with size 3 keeps 1 and queues 6 with split 3/3*2 = 2. size
        /// becomes 1 and the loop stops; a later getNext splits the 6 into 2 and a queued 4.
        /// </summary>
        private void split(ref int[] b0, int size) {
            for (int i = 1; i < b0.Length; i += 2) { //timrat option
                int split = 0;
                if (b0[i] == 1 || b0[i] == 2 || b0[i] == 4) {
                    continue;
                }
                int[] newB = (int[])b0.Clone();
                switch (b0[i]) {
                    case 3: {
                            b0[i] = 1;
                            newB[i] = 2;
                            split = size / 2;
                            break;
                        }
                    case 5: {
                            b0[i] = 1;
                            newB[i] = 4;
                            split = size / 2;
                            break;
                        }
                    case 6: {
                            b0[i] = 2;
                            newB[i] = 4;
                            split = size / 2;
                            break;
                        }
                    case 7: {
                            b0[i] = 1;
                            newB[i] = 6;
                            split = size / 3 * 2;
                            break;
                        }
                }
                // size is local here; reaching 1 means b0 now names a single variant.
                size -= split;
                store.Add(split);
                store.Add(newB);
                if (size == 1) {
                    return;
                }
            }
        }
        /// <summary>
        /// Clearing the queue abandons any earlier enumeration. For example, two values of 3 (size
        /// 4) return values 1 and 1 and queue (2, [2,3]) and (1, [1,2]). getNext then yields [2,1],
        /// then [1,2], then [2,2].
        /// </summary>
        public Tor getFirst() {
            store.Clear();
            int[] b0 = ToBytes();
            // With a single variant, the instance itself is returned rather than a new one.
            if (size == 1) {
                return this;
            }
            split(ref b0, size);
            return new Tor(cr, b0);
        }
        int getSizeFromStore() {
            int s = (int)store[0];
            store.RemoveAt(0);
            return s;
        }
        int[] getBytesFromStore() {
            int[] s = ((int[])store[0]);
            store.RemoveAt(0);
            return s;
        }
        /// <summary>
        /// Returns null once the queue is empty. A popped entry with size above 1 is split again,
        /// and its remainders go to the end of the queue.
        /// </summary>
        public Tor getNext() {
            if (store.Count == 0) {
                return null;
            }
            int size = getSizeFromStore();
            int[] b0 = getBytesFromStore();
            if (size > 1) {
                split(ref b0, size);
            }
            return new Tor(cr, b0);

        }

        public void setB(int bIndex, byte[] b) {
            this.b.Add(bIndex);
            this.b.Add(b);
        }

        public byte[] reverseBytes() {
            byte[] bytes = null; 
            return bytes;
        }

        /// <summary>
        /// Indexed by a value from the pairs. For example, lSize[3] is 2 and lSize[7] is 3,
        /// matching how split divides those values.
        /// </summary>
        static byte[] lSize={0,1,1,2,1,2,2,3};
        /// <summary>
        /// Side effects: size is set and count becomes the number of pairs.
        /// </summary>
        public int[] ToBytes() {
            size = 1;
            if (baytesOff) {
                count = this.bytes.Length / 2;
                return this.bytes;
            }
            int[] t = new int[fWinner.maxLength];
            int[] tp = new int[fWinner.maxLength];
            count = 0;
            // For each entry, positions listed in combo.split get yetzia minus basis, and
            // positions reached through bayt get basis. Only the first sighting of a position is
            // recorded in tp, so the output keeps first-seen order.
            for (int pb = 0; pb < b.Count; pb+=2) {
                int v=(int)b[pb];
                byte[] BayTmp = (byte[])b[pb + 1];
                for (int i = 0; i < cr.combo.split[v, 0]; i++) {
                    int firstB = cr.combo.split[v, 1 + i];
                    t[firstB] = cr.combo.yetzia[firstB] - cr.combo.basis[firstB];
                    tp[count] = firstB;
                    count++;
                }
                for (int i = 0; i < BayTmp.Length; i++) {
                    int secondB = cr.combo.bayt[v, (int)BayTmp[i]];
                    // A position already seen keeps its tp slot, but its value is overwritten with
                    // basis.
                    if (t[secondB] == 0) {
                        t[secondB] = cr.combo.basis[secondB];
                        tp[count] = secondB;
                        count++;
                    }
                    else {
                        t[secondB] = cr.combo.basis[secondB];
                    }
                }
            }
            int[] bytes = new int[count * 2];
            for (int i = 0; i < count; i++) {
                bytes[i * 2] = tp[i];
                // A value outside lSize throws; the message box reports it and that pair leaves
                // size unchanged.
                try {
                    bytes[i * 2 + 1] = t[tp[i]];
                    size *= lSize[bytes[i * 2 + 1]];
                }
                catch (Exception ex) {
                    MessageBox.Show(ex.ToString());
                }
            }
            return bytes;
        }

       


        /// <summary>
        /// The text is the kvoeim entries (kvoeim[0] holds their count) followed by position:byte
        /// for every stored byte.
        /// </summary>
        public override string ToString() {
            string s = "";
            for (int i = 0; i < cr.combo.kvoeim[0]; i++) {
                s += cr.combo.kvoeim[1 + i].ToString();
            }
            for (int i = 0; i < b.Count; i += 2) {
                int v = (int)b[i];
                byte[] ba = (byte[])b[i + 1];
                for (int j = 0; j < ba.Length; j++) {
                    s += cr.combo.bayt[v, ba[j]].ToString() + ":" + ba[j].ToString() + " ";
                }

            }
            return s;

        }


    }
}
