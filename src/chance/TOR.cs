/*
 * Keeps four byte slots built from single-bit masks tied to positions in "7890JQKA", filled by one
 * of the constructors from counts, bytes, comma lists or ';' groups. getSum and splitLine read or
 * split the masks already set, and ToFileString writes each slot back as text.
 */
using System;

namespace zennoLin.chance
{
    public class Tor
    {
        internal byte[] b = new byte[4];
        byte[] power = { 1, 2, 4, 8, 16, 32, 64, 128 };
        String v = "7890JQKA";
        String m = "SHDC";

        public Tor() {
        }

        /// <summary>
        /// Each slot gets power(2, x) summed for x from 0 to one below its count, so a count of 0
        /// leaves the slot at 0.
        /// </summary>
        public Tor(Int32 b0, Int32 b1, Int32 b2, Int32 b3) {
            for (int x = 0; x < (int)b0; x++) {
                this.b[0] += (byte)sideClasses.over.power(2, x);
            }
            for (int x = 0; x < (int)b1; x++) {
                this.b[1] += (byte)sideClasses.over.power(2, x);
            }
            for (int x = 0; x < (int)b2; x++) {
                this.b[2] += (byte)sideClasses.over.power(2, x);
            }
            for (int x = 0; x < (int)b3; x++) {
                this.b[3] += (byte)sideClasses.over.power(2, x);
            }
        }

        public Tor(Byte b0, Byte b1, Byte b2, Byte b3) {
            b[0] = b0;
            b[1] = b1;
            b[2] = b2;
            b[3] = b3;
        }

        /// <summary>
        /// Comma tokens fill slots 0 to 3 in order, each with the power entry at its first
        /// character's position in v; "10" becomes "0" first so it matches the '0' in v. Example
        /// "A,10": b[0] = power[7] = 128, b[1] = power[3] = 8.
        /// </summary>
        public Tor(string st, bool f) {
            int ind = 0;
            do {
                String s = st;
                if (st.IndexOf(",") > 0) {
                    s = st.Substring(0, st.IndexOf(","));
                } else {
                    st="";
                }
                if (s == "10") {
                    s = "0";
                }
                b[ind] = power[(byte)v.IndexOf(s[0])];
                ind++;
                st = st.Substring(st.IndexOf(",") + 1, st.Length - st.IndexOf(",") - 1);
            } while (st != "");
        }

        /// <summary>
        /// Groups end with ';': a first character '@', '#' or '$' picks slot 1, 2 or 3, any other
        /// picks slot 0, and that first character is never added itself. Text after the last ';' is
        /// ignored.
        /// </summary>
        public Tor(string st) {
            while (st.IndexOf(";") > -1) {
                String p = st.Substring(0, st.IndexOf(";"));
                try {
                    st = st.Substring(st.IndexOf(";") + 1);
                } catch {
                    st = "";
                }
                int index = 0;
                if (p[0] == '@') {
                    index = 1;
                }
                if (p[0] == '#') {
                    index = 2;
                }
                if (p[0] == '$') {
                    index = 3;
                }
                for (int i = 1; i < p.Length; i++) {
                    b[index] += (byte)sideClasses.over.power(2, v.IndexOf(p[i]));
                }
            }
        }
        public override string ToString() {
            return b[0] + "," + b[1] + "," + b[2] + "," + b[3];
        }

        /// <summary>
        /// Per slot, counts how many of the eight masks power(2, k) overlap it and multiplies the
        /// non-zero counts, so all-empty slots give 1. Example: counts 3, 2, 0, 1 give 3 * 2 * 1 =
        /// 6.
        /// </summary>
        internal int getSum() {
            int su = 1;
            for (int i = 0; i < b.Length; i++) {
                int ssum = 0;
                for (int k = 0; k < 8; k++) {
                    byte kk = (byte)sideClasses.over.power(2, k);
                    if ((b[i] & kk) > 0)
                        ssum++;
                }
                if (ssum > 0) {
                    su *= ssum;
                }
            }
            return su;
        }

        /// <summary>
        /// ret starts as a copy; at the first mask overlapping b[i], this object keeps only that
        /// mask and ret loses it. Since b[i] then equals that mask, later masks match only if they
        /// overlap it. A zero slot leaves both unchanged.
        /// </summary>
        internal chance.Tor splitLine(int i) {
            chance.Tor ret = new zennoLin.chance.Tor();
            ret.b = (byte[])b.Clone();
            for (int k = 0; k < 8; k++) {
                byte kk = (byte)sideClasses.over.power(2, k);
                if ((kk & b[i]) > 0) {
                    b[i] = kk;
                    ret.b[i] -= kk;
                }
            }
            return ret;
        }

        //kart satırından seçene göre kişiye gerek kalmadan seçim yapar.
        internal void ToCards() {
            b[0] = MyControls.CardLine.generic2actual(0, b[0]);//0 menziline göre dönüşüm fonksiyonu çalıştırır
            b[0] += MyControls.CardLine.getKLine(0);           //gerekli menzil list
            b[1] = MyControls.CardLine.generic2actual(1, b[1]);
            b[1] += MyControls.CardLine.getKLine(1);
            b[2] = MyControls.CardLine.generic2actual(2, b[2]);
            b[2] += MyControls.CardLine.getKLine(2);
            b[3] = MyControls.CardLine.generic2actual(3, b[3]);
            b[3] += MyControls.CardLine.getKLine(3);
        }

        /// <summary>
        /// Each non-zero slot adds its letter and the character at floor(log2 of the byte), so only
        /// the highest set bit shows. Example: {128, 8, 0, 0} gives "SA" + "H0" = "SAH0".
        /// </summary>
        internal string ToFileString() {
            String cs = "7890JQKA";
            String r = "";
            if (b[0] > 0) {
                r = r + "S" + cs[(int)Math.Log(Convert.ToDouble(b[0]), 2)];
            }
            if (b[1] > 0) {
                r = r + "H" + cs[(int)Math.Log(Convert.ToDouble(b[1]), 2)];
            }
            if (b[2] > 0) {
                r = r + "D" + cs[(int)Math.Log(Convert.ToDouble(b[2]), 2)];
            }
            if (b[3] > 0) {
                r = r + "C" + cs[(int)Math.Log(Convert.ToDouble(b[3]), 2)];
            }
            return r;
        }
    }
}
