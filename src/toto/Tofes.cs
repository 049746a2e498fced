using System;

namespace zennoLin.toto
{
    /// <summary>
    /// Walks MasterTable.store as slips, as Store.cutToSize leaves it: the system columns first,
    /// five to a slip, then the single columns, ten to a slip. torim holds the slip nextTofes
    /// reached (onTofes columns), num its number from 1.
    /// </summary>
    public class Tofes
    {
        internal Tor[] torim = new Tor[10];
        internal int onTofes;
        internal int num;
        private FToto ft;
        private int at;

        public Tofes(FToto ft)
        {
            this.ft = ft;
            MasterTable.store.initNext();
        }

        internal bool isNext()
        {
            return at < MasterTable.store.count;
        }

        /// <summary>
        /// Moves to the next slip; past the last one the slip is empty.
        /// </summary>
        internal void nextTofes()
        {
            Store s = MasterTable.store;
            int end = at < s.shitati ? Math.Min(at + 5, s.shitati) : Math.Min(at + 10, s.count);
            onTofes = 0;
            while (at < end)
            {
                torim[onTofes++] = s.nextTor();
                at++;
            }
            if (onTofes > 0) num++;
        }

        internal int getTofesNum()
        {
            Store s = MasterTable.store;
            return (s.shitati + 4) / 5 + (s.count - s.shitati + 9) / 10;
        }
    }
}
