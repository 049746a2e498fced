using System;
using System.Collections.Generic;
using System.IO;

namespace zennoLin.lotto
{
    /// <summary>
    /// The user's private library of reduction systems, kept in nakedLib.lib in the working
    /// folder. A system is filed by its line size and the count of numbers it is over, under its
    /// header text (the same form as the computed systems' texts), and holds its lines as 1-based
    /// positions into those numbers.
    /// </summary>
    internal class NakedLib
    {
        internal const string file = "nakedLib.lib";

        class Entry
        {
            internal int tofes;
            internal int nums;
            internal string header;
            internal byte[,] shita;
        }

        List<Entry> entries = new List<Entry>();

        /// <summary>
        /// Reads the library file; a missing or damaged file leaves what was read so far.
        /// </summary>
        internal NakedLib()
        {
            if (!File.Exists(file)) return;
            try
            {
                using (BinaryReader r = new BinaryReader(File.OpenRead(file)))
                {
                    int count = r.ReadInt32();
                    for (int i = 0; i < count; i++)
                    {
                        Entry e = new Entry();
                        e.tofes = r.ReadInt32();
                        e.nums = r.ReadInt32();
                        e.header = r.ReadString();
                        int rows = r.ReadInt32();
                        int cols = r.ReadInt32();
                        e.shita = new byte[rows, cols];
                        byte[] b = r.ReadBytes(rows * cols);
                        Buffer.BlockCopy(b, 0, e.shita, 0, b.Length);
                        entries.Add(e);
                    }
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// The headers of the systems of lines of tofes numbers over nums numbers.
        /// </summary>
        internal string[] getList(int tofes, int nums)
        {
            List<string> l = new List<string>();
            foreach (Entry e in entries)
            {
                if (e.tofes == tofes && e.nums == nums) l.Add(e.header);
            }
            return l.ToArray();
        }

        /// <summary>
        /// A header no other system has: the count of numbers, condition, guarantee and line
        /// count, and a running number.
        /// </summary>
        internal string buildHeader(int tofes, int nums, int tnay, int movtach, int lines)
        {
            for (int id = 1; ; id++)
            {
                string h = sideClasses.LaJola.item(nums, tnay, movtach, lines, "פרטית " + id);
                if (!entries.Exists(e => e.header == h)) return h;
            }
        }

        /// <summary>
        /// Files a system; remark is not kept.
        /// </summary>
        internal void insertShita(int tofes, int nums, byte[,] shita, string header, object remark)
        {
            Entry e = new Entry();
            e.tofes = tofes;
            e.nums = nums;
            e.header = header;
            e.shita = shita;
            entries.Add(e);
        }

        internal void removeShita(int tofes, int nums, string header)
        {
            entries.RemoveAll(e => e.tofes == tofes && e.nums == nums && e.header == header);
        }

        /// <summary>
        /// The lines of a filed system, or null.
        /// </summary>
        internal byte[,] getShita(int tofes, int nums, string header)
        {
            Entry f = entries.Find(e => e.tofes == tofes && e.nums == nums && e.header == header);
            return f == null ? null : f.shita;
        }

        internal void save()
        {
            using (BinaryWriter w = new BinaryWriter(File.Create(file)))
            {
                w.Write(entries.Count);
                foreach (Entry e in entries)
                {
                    w.Write(e.tofes);
                    w.Write(e.nums);
                    w.Write(e.header);
                    w.Write(e.shita.GetLength(0));
                    w.Write(e.shita.GetLength(1));
                    byte[] b = new byte[e.shita.Length];
                    Buffer.BlockCopy(e.shita, 0, b, 0, b.Length);
                    w.Write(b);
                }
            }
        }
    }
}
