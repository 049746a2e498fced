using System;
using System.Collections.Generic;
using sideClasses;

namespace zennoLin.lotto
{
    /// <summary>
    /// The slips of the lotto window's selection. Each line of the chosen system (positions into
    /// the free marked numbers), joined with the fixed numbers and with each choice of the house
    /// picks, is a line of getShitaTofesSize() numbers, ascending; after an import the imported
    /// lines are taken as they are. The lines are made as they are handed out, getOnTofes() to a
    /// slip.
    /// </summary>
    public class Tofes
    {
        /// <summary>
        /// Slips handed out so far: after nextTofes, the 1-based number of the slip it gave.
        /// </summary>
        public int num;
        int onTofes;
        long count;
        IEnumerator<byte[]> lines;
        byte[] ahead;

        public Tofes(FLoto fl)
        {
            onTofes = onSlip(fl.Name, fl.getShitaTofesSize(), fl.check1.Checked);
            if (FLoto.torim != null)
            {
                count = FLoto.torim.GetLength(0);
                lines = imported();
            }
            else
            {
                byte[] free = fl.getFreeArray();
                LShita chosen = fl.shita;
                int tofes = chosen.tofes;
                byte[,] sys = system(fl, free.Length);
                List<byte[]> picks = housePicks(fl);
                count = (sys != null ? sys.GetLength(0) : over.meal(free.Length, tofes)) * picks.Count;
                lines = expand(free, fl.getKArray(), sys, tofes, picks);
            }
            step();
        }

        /// <summary>
        /// Lines per slip, as the game's slips print them: the 50-million slip takes twelve lines
        /// of 5 or six of 6, the Lotto 37 slip fourteen lines of 6 (four when "print 4 in a slip"
        /// is checked), the 777 and Millionaire slips three lines of 7 (777: one when "print a
        /// line in a slip" is checked); a system line or a keno line fills a slip.
        /// </summary>
        static int onSlip(string game, int size, bool check1)
        {
            switch (game)
            {
                case "לוטו 50 מיליון":
                    return size == 5 ? 12 : size == 6 ? 6 : 1;
                case "לוטו 37":
                    return size == 6 ? (check1 ? 4 : 14) : 1;
                case "777":
                    return size == 7 && !check1 ? 3 : 1;
                case "מיליונר":
                case "טוטו תיקו":
                    return size == 7 ? 3 : 1;
            }
            return 1;
        }

        public bool isNext()
        {
            return ahead != null;
        }

        public int getOnTofes()
        {
            return onTofes;
        }

        /// <summary>
        /// The count of slips in all.
        /// </summary>
        public int getTofesNum()
        {
            return (int)((count + onTofes - 1) / onTofes);
        }

        /// <summary>
        /// The next slip's lines, or null when none is left.
        /// </summary>
        public byte[][] nextTofes()
        {
            if (ahead == null) return null;
            List<byte[]> slip = new List<byte[]>();
            while (ahead != null && slip.Count < onTofes)
            {
                slip.Add(ahead);
                step();
            }
            num++;
            return slip.ToArray();
        }

        void step()
        {
            ahead = lines.MoveNext() ? lines.Current : null;
        }

        static IEnumerator<byte[]> imported()
        {
            byte[,] t = FLoto.torim;
            for (int i = 0; i < t.GetLength(0); i++)
            {
                byte[] line = new byte[t.GetLength(1)];
                for (int j = 0; j < line.Length; j++) line[j] = t[i, j];
                yield return line;
            }
        }

        /// <summary>
        /// Each row of the system (every choice of tofes of the n free numbers when sys is null),
        /// as numbers, with the fixed numbers and each house pick.
        /// </summary>
        static IEnumerator<byte[]> expand(byte[] free, byte[] fixd, byte[,] sys, int tofes, List<byte[]> picks)
        {
            IEnumerator<byte[]> rows = sys != null ? rowsOf(sys) : allRows(tofes, free.Length);
            while (rows.MoveNext())
            {
                byte[] row = rows.Current;
                foreach (byte[] pick in picks)
                {
                    byte[] line = new byte[row.Length + fixd.Length + pick.Length];
                    for (int i = 0; i < row.Length; i++) line[i] = free[row[i] - 1];
                    fixd.CopyTo(line, row.Length);
                    pick.CopyTo(line, row.Length + fixd.Length);
                    Array.Sort(line);
                    yield return line;
                }
            }
        }

        /// <summary>
        /// The chosen system's lines over n free numbers: a computed system, a private one (an
        /// empty one when it cannot be had), or null for "Tolaat" and before a system is chosen,
        /// which take every choice of shita.tofes of them.
        /// </summary>
        static byte[,] system(FLoto fl, int n)
        {
            LShita s = fl.shita;
            byte[,] sys = null;
            if (s.tofes == 0) return null;
            if (s.source == "LaJola" || s.source == "RLaJola" || s.source == "Weefs")
            {
                sys = LaJola.build(n, s.tofes, s.tnay, s.movtach);
            }
            else if (s.source == "private")
            {
                sys = FLoto.myLib.getShita(s.tofes, n, fl.lShita0.Text);
            }
            else
            {
                return null;
            }
            return sys ?? new byte[0, s.tofes];
        }

        static IEnumerator<byte[]> rowsOf(byte[,] sys)
        {
            for (int i = 0; i < sys.GetLength(0); i++)
            {
                byte[] row = new byte[sys.GetLength(1)];
                for (int j = 0; j < row.Length; j++) row[j] = sys[i, j];
                yield return row;
            }
        }

        static IEnumerator<byte[]> allRows(int tofes, int n)
        {
            if (tofes == 0)
            {
                yield return new byte[0];
                yield break;
            }
            Tolaat all = new Tolaat(tofes, n);
            for (byte[] b = all.first(); b != null; b = all.next())
            {
                yield return b;
            }
        }

        /// <summary>
        /// Each choice of the picked count of numbers from every house (one empty choice when no
        /// house is picked from).
        /// </summary>
        static List<byte[]> housePicks(FLoto fl)
        {
            List<byte[]> all = new List<byte[]>();
            all.Add(new byte[0]);
            int[] pick = { (int)fl.numericUpDownA1.Value, (int)fl.numericUpDownB1.Value, (int)fl.numericUpDownC1.Value };
            for (byte h = 1; h <= 3; h++)
            {
                if (pick[h - 1] == 0) continue;
                byte[] house = fl.buildBayt(h);
                List<byte[]> next = new List<byte[]>();
                Tolaat choose = new Tolaat(pick[h - 1], house.Length);
                for (byte[] b = choose.first(); b != null; b = choose.next())
                {
                    foreach (byte[] before in all)
                    {
                        byte[] p = new byte[before.Length + b.Length];
                        before.CopyTo(p, 0);
                        for (int i = 0; i < b.Length; i++) p[before.Length + i] = house[b[i] - 1];
                        next.Add(p);
                    }
                }
                all = next;
            }
            return all;
        }
    }
}
