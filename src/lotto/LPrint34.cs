/*
 * Prints short, thick horizontal strokes onto a preprinted form grid, one stroke per chosen cell,
 * plus text labels. The whole layout is shifted by the horizontal and vertical offsets stored in
 * lPrint34.prm, along with the kivotz shift. The PrintPage handler takes one group of rows per
 * page from tofes and chooses print6 or printRav by fl.getShitaTofesSize(). When FLoto.torim is
 * null, it can then print one summary page through printP6 or printPRav. Each of these branches to
 * a separate layout when fl.checkDouble is ticked. Every stroke position starts in x2point's cell
 * table and is then moved by getPointsRagil, getPointsRav or getPointsHazak.
 */
using System;
using System.Drawing.Printing;
using System.Windows.Forms;
using System.IO;
using System.Drawing;

namespace zennoLin.lotto
{
    /// <summary>
    /// Keeps the three layout offsets horizontal, vertical and kivotz, which move every printed
    /// stroke and string, and persists them in lPrint34.prm in the working directory.
    /// </summary>
    public class LPrint34:LPrint 
    {
        /// <summary>
        /// Wires the page handler before giving the document to the dialog, so printing from that
        /// dialog reaches printDocument1_PrintPage. The stored offsets are loaded last, so they
        /// replace whatever values the fields held. The ref parameter is only read; the caller's
        /// variable is never reassigned.
        /// </summary>
        public LPrint34(FLoto fl, ref PrintDialog printDialog1)
        {
            this.fl = fl;
            printDocument1 = new PrintDocument();
            this.printDialog1 = printDialog1;
            printDocument1.PrintPage += new PrintPageEventHandler(printDocument1_PrintPage);
            printDialog1.Document = printDocument1;
            load();
        }
        /// <summary>
        /// Only loads the stored offsets. This constructor sets neither fl nor a print document
        /// itself, and every print method dereferences fl.
        /// </summary>
        public LPrint34():    base()
        {
            load();
        }
        /// <summary>
        /// Writes exactly three Int32 values, in the order horizontal, vertical, kivotz, giving a
        /// 12-byte file that load reads back in the same order. Any failure, such as an unwritable
        /// directory, is shown in a message box instead of being thrown.
        /// </summary>
        internal override void save()
        {
            try
            {
                Stream output1 = File.Create("lPrint34.prm");
                BinaryWriter w = new BinaryWriter(output1);
                // The order of these three writes is the file format; changing it swaps the
                // offsets on the next load.
                w.Write(horizontal);
                w.Write(vertical);
                w.Write(kivotz);
                w.Close();
                output1.Close();
            }
            catch (Exception exc) { MessageBox.Show(exc.Message); }
        }
        /// <summary>
        /// Reads the offsets written by save. If the file is missing or shorter than eight bytes,
        /// the outer catch swallows the error and the fields keep their current values.
        /// </summary>
        internal override void load()
        {
            try
            {
                Stream output1 = File.OpenRead("lPrint34.prm");
                BinaryReader w = new BinaryReader(output1);
                horizontal = w.ReadInt32();
                vertical = w.ReadInt32();
                // A file holding only the first two values, 8 bytes, still loads; reading past its
                // end throws and kivotz falls back to 0.
                try
                {
                    kivotz = w.ReadInt32();
                }
                catch { kivotz = 0; }
                w.Close();
                output1.Close();
            }
            catch { }

        }
        /// <summary>
        /// Maps a 1-based cell number to the two end points of a 12-unit horizontal stroke. The
        /// table holds X,Y pairs, so cell x uses v[2(x-1)] and v[2(x-1)+1]. It has 37 pairs, which
        /// makes 1 to 37 the valid range. For example, cell 1 reads 75 and 0, giving a stroke from
        /// (horizontal+75, vertical+60) to (horizontal+87, vertical+60).
        /// </summary>
        Point[] x2point(byte x)
        {
            int[] v = { 75, 0, 100, 0, 125, 0, 150, 0, 175, 0, 200, 0, 225, 0,
                        0, 15, 25, 15, 50, 15, 75, 15, 100, 15, 125, 15, 150, 15, 175, 15, 200, 15, 225, 15,
                        0, 29, 25, 29, 50, 29, 75, 29, 100, 29, 125, 29, 150, 29, 175, 29, 200, 29, 225, 29,
                        0, 44, 25, 44, 50, 44, 75, 44, 100, 44, 125, 44, 150, 44, 175, 44, 200, 44, 225, 44};
            Point[] p = new Point[2];
            // Converts to a 0-based pair index. Because x is a byte, a cell of 0 wraps to 255 and
            // the lookup below throws IndexOutOfRangeException.
            --x;
            p[0].X = horizontal + v[x * 2];
            p[0].Y = v[x * 2 + 1] + vertical + 60;
            p[1].X = horizontal + v[x * 2] + 12;
            p[1].Y = v[x * 2 + 1] + vertical + 60;
            return p;
        }
        /// <summary>
        /// Cell position on the lower grid used for the printRav layouts: the x2point position
        /// moved down by a fixed 161 units.
        /// </summary>
        Point[] getPointsRav(byte x)
        {
            Point[] p = x2point(x);
            p[0].Y += 161;
            p[1].Y += 161;
            return p;
        }
        /// <summary>
        /// Moves a cell down to the given row box, 58 units per box. Outside double mode, small
        /// corrections are added. For box 8, the result is 464 + 12 - 1 - 1 = 474. For box 0, no
        /// shift is applied. In double mode, the offset is exactly 58 * box, and the callers add
        /// their own corrections.
        /// </summary>
        Point[] getPointsRagil(int box, byte x)
        {
            Point[] p = x2point(x);
            int yAdd = 58 * box;
            if (!fl.checkDouble.Checked)
            {
                // These four separate ifs all apply cumulatively: a box above 11 gets +12 and
                // three -1 steps.
                if (box > 6) yAdd += 12; if (box > 3) yAdd--; if (box > 7) yAdd--; if (box > 11) yAdd--;
            }
            p[0].Y += yAdd;
            p[1].Y += yAdd;
            return p;
        }
        /// <summary>
        /// Summary page for double mode, used by both printP6 and printPRav. It strokes every
        /// fl.seder cell and every fl.aHazak entry in box 0, pushed 184 units further down, then
        /// writes the labels, counts and cost below the grid.
        /// </summary>
        void print6dp(PrintPageEventArgs e)
        {
            Pen p = new Pen(Color.Black, 4F);
            for (int i = 0; i < fl.maxSidori; i++)
            {
                Point[] p1 = getPointsRagil(0, fl.seder[i]);
                p1[0].Y += 184;
                p1[1].Y += 184;
                e.Graphics.DrawLine(p, p1[0], p1[1]);
            }
            for (int i = 0; i < fl.hazakNum; i++)
            {
                // aHazak holds 0-based values; getPointsHazak expects 1-based ones, hence the + 1.
                Point[] p1 = getPointsHazak(0, fl.aHazak[i] + 1);
                p1[0].Y += 184;
                p1[1].Y += 184;
                e.Graphics.DrawLine(p, p1[0], p1[1]);
            }
            e.Graphics.DrawString("www.lottoforms.example", new Font("Microsoft Sans Serif", 11, FontStyle.Regular, GraphicsUnit.Point, ((byte)(177))), Brushes.Black, horizontal + 50, 23+vertical);
            e.Graphics.DrawString("מספרים ", new Font("Microsoft Sans Serif", 11, FontStyle.Regular, GraphicsUnit.Point, ((byte)(177))), Brushes.Black, horizontal + 220, 380+vertical);
            e.Graphics.DrawString(fl.lMark0.Text, new Font("Microsoft Sans Serif", 11, FontStyle.Regular, GraphicsUnit.Point, ((byte)(177))), Brushes.Black, horizontal + 190, 380+vertical);
            e.Graphics.DrawString("קבועים", new Font("Microsoft Sans Serif", 11, FontStyle.Regular, GraphicsUnit.Point, ((byte)(177))), Brushes.Black, horizontal + 120, 380+vertical);
            e.Graphics.DrawString(fl.lKvoeim0.Text, new Font("Microsoft Sans Serif", 11, FontStyle.Regular, GraphicsUnit.Point, ((byte)(177))), Brushes.Black, horizontal + 90, 380 + vertical);
            // When lShita0 has text, it must contain the searched marker with at least 15
            // characters from it onward. Otherwise IndexOf returns -1 or the length overruns, and
            // Substring throws.
            if (fl.lShita0.Text != "")
            {
                string s = fl.lShita0.Text.Substring(fl.lShita0.Text.IndexOf("תנאי"), 15);
                e.Graphics.DrawString(s, new Font("Microsoft Sans Serif", 11, FontStyle.Regular, GraphicsUnit.Point, ((byte)(177))), Brushes.Black, horizontal + 162, 404 + vertical);
            }

            e.Graphics.DrawString("טורים", new Font("Microsoft Sans Serif", 11, FontStyle.Regular, GraphicsUnit.Point, ((byte)(177))), Brushes.Black, horizontal + 231, 428 + vertical);
            e.Graphics.DrawString(fl.getTorNum() + "", new Font("Microsoft Sans Serif", 11, FontStyle.Regular, GraphicsUnit.Point, ((byte)(177))), Brushes.Black, horizontal + 160, 428 + vertical);

            e.Graphics.DrawString("מחיר", new Font("Microsoft Sans Serif", 11, FontStyle.Regular, GraphicsUnit.Point, ((byte)(177))), Brushes.Black, horizontal + 237, 452 + vertical);
            // A null cost prints as an empty string instead of failing in DrawString.
            e.Graphics.DrawString(fl.getCost() ?? "", new Font("Microsoft Sans Serif", 11, FontStyle.Regular, GraphicsUnit.Point, ((byte)(177))), Brushes.Black, horizontal + 160, 452 + vertical);
            e.Graphics.DrawString("שח", new Font("Microsoft Sans Serif", 11, FontStyle.Regular, GraphicsUnit.Point, ((byte)(177))), Brushes.Black, horizontal + 80, 452 + vertical);
            e.Graphics.DrawString("www.lottoforms.example", new Font("Microsoft Sans Serif", 16, FontStyle.Regular, GraphicsUnit.Point, ((byte)(177))), Brushes.Black, horizontal + 5, 452 +30 + vertical);

        }
        /// <summary>
        /// Double-mode layout for the print6 case. Row i of torim goes into box i, with an extra
        /// drop of 184 + (i / 2) * 9, less 1 for rows above 5 and another 1 for rows above 8. For
        /// example, row 7 gets 58 * 7 = 406 from getPointsRagil plus 184 + 27 - 1 = 210. The
        /// tofes.num text is drawn at a fixed Y of 2, so it ignores vertical.
        /// </summary>
        protected void print6D(byte[][] torim, PrintPageEventArgs e)
        {
            Pen p = new Pen(Color.Black, 4F);
            e.Graphics.DrawString(tofes.num + "", new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(177))), Brushes.Black, horizontal + 10, 2);
            e.Graphics.DrawString("www.lottoforms.example", new Font("Microsoft Sans Serif", 11, FontStyle.Regular, GraphicsUnit.Point, ((byte)(177))), Brushes.Black, horizontal+50, 2);
            for (int i = 0; i < torim.Length; i++)
            {
                // The row's index across all pages is (tofes.num - 1) * tofes.getOnTofes() + i.
                // The value returned for it selects the side-column cell, and -1 means no side
                // mark is drawn.
                int hazak = fl.getHazak((tofes.num - 1) * tofes.getOnTofes() + i);
                for (int j = 0; j < torim[i].Length; j++)
                {
                    Point[] p1 = getPointsRagil(i, torim[i][j]);
                    p1[0].Y += 184 + i / 2 * 9;
                    p1[1].Y += 184 + i / 2 * 9;
                    if (i > 5) { p1[0].Y--; p1[1].Y--; } if (i > 8) { p1[0].Y--; p1[1].Y--; }
                    e.Graphics.DrawLine(p, p1[0], p1[1]);
                }
                if (hazak > -1)
                {
                    Point[] p1 = getPointsHazak(i, hazak + 1);
                    p1[0].Y += 184 + i / 2 * 9;
                    p1[1].Y += 184 + i / 2 * 9;
                    if (i > 5) { p1[0].Y--; p1[1].Y--; } if (i > 8) { p1[0].Y--; p1[1].Y--; }
                    e.Graphics.DrawLine(p, p1[0], p1[1]);
                }
            }
        }
        /// <summary>
        /// Standard layout for getShitaTofesSize() of 6. In double mode, it hands over to print6D.
        /// Otherwise each row i is drawn in box i, and rows above 6 are also shifted down by
        /// kivotz, which is 0 unless the file supplied it.
        /// </summary>
        protected override void print6(byte[][] torim, PrintPageEventArgs e)
        {
            if (fl.checkDouble.Checked)
            {
                print6D(torim, e);
                return;
            }
            Pen p = new Pen(Color.Black, 4F);
            e.Graphics.DrawString(tofes.num + "", new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(177))), Brushes.Black, horizontal + 10, 2);
            e.Graphics.DrawString("www.lottoforms.example", new Font("Microsoft Sans Serif", 11, FontStyle.Regular, GraphicsUnit.Point, ((byte)(177))), Brushes.Black, horizontal+50, 2);
            for (int i = 0; i < torim.Length; i++)
            {
                int hazak = fl.getHazak((tofes.num - 1) * tofes.getOnTofes() + i);
                for (int j = 0; j < torim[i].Length; j++)
                {
                    Point[] p1 = getPointsRagil(i, torim[i][j]);
                    if (i > 6) { p1[0].Y += kivotz; p1[1].Y += kivotz; }
                    e.Graphics.DrawLine(p, p1[0], p1[1]);
                }
                if (hazak > -1)
                {
                    Point[] p1 = getPointsHazak(i, hazak + 1);
                    if (i > 6) { p1[0].Y += kivotz; p1[1].Y += kivotz; }
                    e.Graphics.DrawLine(p, p1[0], p1[1]);
                }
            }
        }
        /// <summary>
        /// Double-mode layout for printRav. Only the first row of torim is printed, in box 0, 184
        /// units down. A side mark follows, and then one extra cell 22 units below that depends on
        /// the form size. The size-7 branch strokes every aHazak entry, but only when the first
        /// row's hazak is not -1.
        /// </summary>
        protected void printRavD(byte[][] torim, PrintPageEventArgs e)
        {
            Pen p = new Pen(Color.Black, 4F);
            e.Graphics.DrawString(tofes.num + "", new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(177))), Brushes.Black, horizontal + 10, 90+vertical);
            e.Graphics.DrawString("www.lottoforms.example", new Font("Microsoft Sans Serif", 11, FontStyle.Regular, GraphicsUnit.Point, ((byte)(177))), Brushes.Black, horizontal + 50, 88+vertical);
            int hazak = fl.getHazak((tofes.num - 1) * tofes.getOnTofes());
            for (int i = 0; i < torim[0].Length; i++)
            {
                Point[] p1 = getPointsRagil(0, torim[0][i]);
                p1[0].Y += 184; p1[1].Y += 184;
                e.Graphics.DrawLine(p, p1[0], p1[1]);
            }
            if (hazak > -1)
            {
                if (fl.getShitaTofesSize() == 7)
                {
                    for (int i = 0; i < fl.hazakNum; i++)
                    {
                        Point[] points = getPointsHazak(0, fl.aHazak[i] + 1);
                        points[0].Y += 184; points[1].Y += 184;
                        e.Graphics.DrawLine(p, points[0], points[1]);
                    }
                }
                else
                {
                    Point[] points = getPointsHazak(0, hazak + 1);
                    points[0].Y += 184; points[1].Y += 184;
                    e.Graphics.DrawLine(p, points[0], points[1]);
                }
            }
            // Extra cell chosen by size. With size 7 and at least 4 side entries, the cell is 33 +
            // hazakNum - 4, so 4 entries mark cell 33. Size 8 marks 31, and size 5 marks 32. Sizes
            // above 8 mark 33 + size - 9, so size 10 marks 34. The conditions are exclusive, so at
            // most one of these strokes is drawn.
            if (fl.getShitaTofesSize() == 7 && fl.hazakNum >= 4)
            {
                Point[] points = getPointsRagil(0, (byte)(33 + fl.hazakNum - 4));
                points[0].Y += 184; points[1].Y += 184;
                points[0].Y += 22; points[1].Y += 22;
                e.Graphics.DrawLine(p, points[0], points[1]);
            }
            if (fl.getShitaTofesSize() == 8)
            {
                Point[] points = getPointsRagil(0, 31);
                points[0].Y += 184; points[1].Y += 184;
                points[0].Y += 22; points[1].Y += 22;
                e.Graphics.DrawLine(p, points[0], points[1]);
            }
            if (fl.getShitaTofesSize() == 5)
            {
                Point[] points = getPointsRagil(0, 32);
                points[0].Y += 184; points[1].Y += 184;
                points[0].Y += 22; points[1].Y += 22;
                e.Graphics.DrawLine(p, points[0], points[1]);
            }
            if (fl.getShitaTofesSize() > 8)
            {
                Point[] points = getPointsRagil(0, (byte)(33 + (byte)fl.getShitaTofesSize() - 9));
                points[0].Y += 184; points[1].Y += 184;
                points[0].Y += 22; points[1].Y += 22;
                e.Graphics.DrawLine(p, points[0], points[1]);
            }
        }
        /// <summary>
        /// Standard layout used when getShitaTofesSize() is 5 or above 6. In double mode it hands
        /// over to printRavD. Otherwise only the first row of torim is printed, on the getPointsRav
        /// grid, followed by side marks and the size-dependent extra cell, as in printRavD.
        /// </summary>
        protected override void printRav(byte[][] torim, PrintPageEventArgs e)
        {
            if(fl.checkDouble.Checked)
            {
                printRavD(torim, e);
                return;
            }
            Pen p = new Pen(Color.Black, 4F);
            e.Graphics.DrawString(tofes.num + "", new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(177))), Brushes.Black, horizontal + 10, 90 + vertical);
            e.Graphics.DrawString("www.lottoforms.example", new Font("Microsoft Sans Serif", 11, FontStyle.Regular, GraphicsUnit.Point, ((byte)(177))), Brushes.Black, horizontal+50, 88 + vertical);
            int hazak = fl.getHazak((tofes.num - 1) * tofes.getOnTofes());
            for (int i = 0; i < torim[0].Length; i++)
            {
                Point[] p1 = getPointsRav(torim[0][i]);
                e.Graphics.DrawLine(p, p1[0], p1[1]);
            }
            if (hazak > -1)
            {
                if (fl.getShitaTofesSize() == 7)
                {
                    for (int i = 0; i < fl.hazakNum; i++)
                    {
                        // Box 3 in getPointsRagil adds 174, and the -13 below brings that to 161.
                        // This puts the side marks at the same 161-unit drop that getPointsRav
                        // applies to the row cells.
                        Point[] points = getPointsHazak(3, fl.aHazak[i] + 1);
                        points[0].Y -= 13; points[1].Y -= 13;
                        e.Graphics.DrawLine(p, points[0], points[1]);
                    }
                }
                else
                {
                    Point[] points = getPointsHazak(3, hazak + 1);
                    points[0].Y -= 13; points[1].Y -= 13;
                    e.Graphics.DrawLine(p, points[0], points[1]);
                }
            }
            // Same cell choice as printRavD, but placed on the getPointsRav grid, 22 units below
            // its cell.
            if (fl.getShitaTofesSize() == 7 && fl.hazakNum >= 4)
            {
                Point[] points = getPointsRav((byte)(33 + fl.hazakNum - 4));
                points[0].Y += 22; points[1].Y += 22;
                e.Graphics.DrawLine(p, points[0], points[1]);
            }
            if (fl.getShitaTofesSize() == 8)
            {
                Point[] points = getPointsRav(31);
                points[0].Y += 22; points[1].Y += 22;
                e.Graphics.DrawLine(p, points[0], points[1]);
            }
            if (fl.getShitaTofesSize() == 5)
            {
                Point[] points = getPointsRav(32);
                points[0].Y += 22; points[1].Y += 22;
                e.Graphics.DrawLine(p, points[0], points[1]);
            }
            if (fl.getShitaTofesSize() > 8)
            {
                Point[] points = getPointsRav((byte)(33 + (byte)fl.getShitaTofesSize() - 9));
                points[0].Y += 22; points[1].Y += 22;
                e.Graphics.DrawLine(p, points[0], points[1]);
            }
        }
        /// <summary>
        /// Summary page for sizes 5 and above 6. It strokes every fl.seder cell and aHazak entry on
        /// the getPointsRav grid, marks the size-dependent extra cell, then writes the labels,
        /// counts and cost. In double mode it uses print6dp instead.
        /// </summary>
        protected override void printPRav(PrintPageEventArgs e)
        {
            if (fl.checkDouble.Checked)
            {
                print6dp(e);
                return;
            }
            Pen p = new Pen(Color.Black, 4F);
            for (int i = 0; i < fl.maxSidori; i++)
            {
                Point[] p1 = getPointsRav(fl.seder[i]);
                e.Graphics.DrawLine(p, p1[0], p1[1]);
            }
            for (int i = 0; i < fl.hazakNum; i++)
            {
                // Uses -12 where printRav uses -13, so these side marks sit at a drop of 174 - 12
                // = 162.
                Point[] p1 = getPointsHazak(3, fl.aHazak[i] + 1);
                p1[0].Y -= 12; p1[1].Y -= 12;

                e.Graphics.DrawLine(p, p1[0], p1[1]);
            }
            // Unlike printRav, size 7 here always marks cell 36, whatever hazakNum is.
            if (fl.getShitaTofesSize() == 7)
            {
                Point[] points = getPointsRav(36);
                points[0].Y += 22; points[1].Y += 22;
                e.Graphics.DrawLine(p, points[0], points[1]);
            }
            if (fl.getShitaTofesSize() == 8)
            {
                Point[] points = getPointsRav(31);
                points[0].Y += 22; points[1].Y += 22;
                e.Graphics.DrawLine(p, points[0], points[1]);
            }
            if (fl.getShitaTofesSize() == 5)
            {
                Point[] points = getPointsRav(32);
                points[0].Y += 22; points[1].Y += 22;
                e.Graphics.DrawLine(p, points[0], points[1]);
            }
            if (fl.getShitaTofesSize() > 8)
            {
                Point[] points = getPointsRav((byte)(33 + (byte)fl.getShitaTofesSize() - 9));
                points[0].Y += 22; points[1].Y += 22;
                e.Graphics.DrawLine(p, points[0], points[1]);
            }

            e.Graphics.DrawString("מספרים ", new Font("Microsoft Sans Serif", 11, FontStyle.Regular, GraphicsUnit.Point, ((byte)(177))), Brushes.Black, horizontal + 220, 392 + vertical);
            e.Graphics.DrawString(fl.lMark0.Text, new Font("Microsoft Sans Serif", 11, FontStyle.Regular, GraphicsUnit.Point, ((byte)(177))), Brushes.Black, horizontal + 190, 392 + vertical);
            e.Graphics.DrawString("קבועים", new Font("Microsoft Sans Serif", 11, FontStyle.Regular, GraphicsUnit.Point, ((byte)(177))), Brushes.Black, horizontal + 120, 392 + vertical);
            e.Graphics.DrawString(fl.lKvoeim0.Text, new Font("Microsoft Sans Serif", 11, FontStyle.Regular, GraphicsUnit.Point, ((byte)(177))), Brushes.Black, horizontal + 90, 392 + vertical);
            // The same precondition as in print6dp applies: the marker must be present, with 15
            // characters from it onward.
            if (fl.lShita0.Text != "")
            {
                string s = fl.lShita0.Text.Substring(fl.lShita0.Text.IndexOf("תנאי"), 15);
                e.Graphics.DrawString(s, new Font("Microsoft Sans Serif", 11, FontStyle.Regular, GraphicsUnit.Point, ((byte)(177))), Brushes.Black, horizontal + 162, 412 + vertical);
            }

            e.Graphics.DrawString("טורים", new Font("Microsoft Sans Serif", 11, FontStyle.Regular, GraphicsUnit.Point, ((byte)(177))), Brushes.Black, horizontal + 231, 432 + vertical);
            e.Graphics.DrawString(fl.getTorNum() + "", new Font("Microsoft Sans Serif", 11, FontStyle.Regular, GraphicsUnit.Point, ((byte)(177))), Brushes.Black, horizontal + 160, 432 + vertical);

            e.Graphics.DrawString("מחיר", new Font("Microsoft Sans Serif", 11, FontStyle.Regular, GraphicsUnit.Point, ((byte)(177))), Brushes.Black, horizontal + 237, 452 + vertical);
            e.Graphics.DrawString(fl.getCost() ?? "", new Font("Microsoft Sans Serif", 11, FontStyle.Regular, GraphicsUnit.Point, ((byte)(177))), Brushes.Black, horizontal + 160, 452 + vertical);
            e.Graphics.DrawString("שח", new Font("Microsoft Sans Serif", 11, FontStyle.Regular, GraphicsUnit.Point, ((byte)(177))), Brushes.Black, horizontal + 80, 452 + vertical);
            e.Graphics.DrawString("www.lottoforms.example", new Font("Microsoft Sans Serif", 16, FontStyle.Regular, GraphicsUnit.Point, ((byte)(177))), Brushes.Black, horizontal + 5, 490 + vertical);

        }
        /// <summary>
        /// Places a 1-based side value in the two-column block that starts at cell 7 of the given
        /// box. Each pair of values moves down 15 units. Values above 4 are raised by 1. Odd values
        /// go 25 units right and even values 50 units right. For example, value 3 gives Y + 15 and
        /// X + 25, value 4 gives Y + 15 and X + 50, and value 5 gives Y + 30 - 1 and X + 25.
        /// </summary>
        Point[] getPointsHazak(int box, int hazak)
        {
            Point[] points = null;
            points = getPointsRagil(box, 7);
            points[0].Y += (hazak - 1) / 2 * 15;
            points[1].Y += (hazak - 1) / 2 * 15;
            if (hazak > 4)
            { points[0].Y--; points[1].Y--; }
            if ((hazak) % 2 == 0)
            { points[0].X += 50; points[1].X += 50; }
            else { points[0].X += 25; points[1].X += 25; }
            return points;
        }
        /// <summary>
        /// Summary page for size 6. It strokes every fl.seder cell and aHazak entry in box 0 at the
        /// base grid, with no 184 shift, then writes the labels, counts and cost from Y 180 down.
        /// In double mode it uses print6dp.
        /// </summary>
        protected override void printP6(PrintPageEventArgs e)
        {
            if (fl.checkDouble.Checked)
            {
                print6dp(e);
                return;
            }

            Pen p = new Pen(Color.Black, 4F);
            for (int i = 0; i < fl.maxSidori; i++)
            {
                Point[] p1 = getPointsRagil(0, fl.seder[i]);
                e.Graphics.DrawLine(p, p1[0], p1[1]);
            }
            for (int i = 0; i < fl.hazakNum; i++)
            {
                Point[] p1 = getPointsHazak(0, fl.aHazak[i] + 1);
                e.Graphics.DrawLine(p, p1[0], p1[1]);
            }
            e.Graphics.DrawString("www.lottoforms.example", new Font("Microsoft Sans Serif", 11, FontStyle.Regular, GraphicsUnit.Point, ((byte)(177))), Brushes.Black, horizontal + 50, 23+vertical);
            e.Graphics.DrawString("מספרים ", new Font("Microsoft Sans Serif", 11, FontStyle.Regular, GraphicsUnit.Point, ((byte)(177))), Brushes.Black, horizontal + 220, 180 + vertical);
            e.Graphics.DrawString(fl.lMark0.Text, new Font("Microsoft Sans Serif", 11, FontStyle.Regular, GraphicsUnit.Point, ((byte)(177))), Brushes.Black, horizontal + 190, 180 + vertical);
            e.Graphics.DrawString("קבועים", new Font("Microsoft Sans Serif", 11, FontStyle.Regular, GraphicsUnit.Point, ((byte)(177))), Brushes.Black, horizontal + 120, 180 + vertical);
            e.Graphics.DrawString(fl.lKvoeim0.Text, new Font("Microsoft Sans Serif", 11, FontStyle.Regular, GraphicsUnit.Point, ((byte)(177))), Brushes.Black, horizontal + 90, 180 + vertical);
            if (fl.lShita0.Text != "")
            {
                string s = fl.lShita0.Text.Substring(fl.lShita0.Text.IndexOf("תנאי"), 15);
                e.Graphics.DrawString(s, new Font("Microsoft Sans Serif", 11, FontStyle.Regular, GraphicsUnit.Point, ((byte)(177))), Brushes.Black, horizontal + 162, 204 + vertical);
            }

            e.Graphics.DrawString("טורים", new Font("Microsoft Sans Serif", 11, FontStyle.Regular, GraphicsUnit.Point, ((byte)(177))), Brushes.Black, horizontal + 231, 228 + vertical);
            e.Graphics.DrawString(fl.getTorNum() + "", new Font("Microsoft Sans Serif", 11, FontStyle.Regular, GraphicsUnit.Point, ((byte)(177))), Brushes.Black, horizontal + 160, 228 + vertical);

            e.Graphics.DrawString("מחיר", new Font("Microsoft Sans Serif", 11, FontStyle.Regular, GraphicsUnit.Point, ((byte)(177))), Brushes.Black, horizontal + 237, 252 + vertical);
            e.Graphics.DrawString(fl.getCost() ?? "", new Font("Microsoft Sans Serif", 11, FontStyle.Regular, GraphicsUnit.Point, ((byte)(177))), Brushes.Black, horizontal + 160, 252 + vertical);
            e.Graphics.DrawString("שח", new Font("Microsoft Sans Serif", 11, FontStyle.Regular, GraphicsUnit.Point, ((byte)(177))), Brushes.Black, horizontal + 80, 252 + vertical);
            e.Graphics.DrawString("www.lottoforms.example", new Font("Microsoft Sans Serif", 16, FontStyle.Regular, GraphicsUnit.Point, ((byte)(177))), Brushes.Black, horizontal + 5, 252 +30+ vertical);
        }
        /// <summary>
        /// Handles each printed page. While tofes has a next group, the group is printed if its
        /// number falls in the chosen page range, and is otherwise consumed unprinted. After the
        /// groups run out, a summary page is printed, but only when FLoto.torim is null, and paging
        /// ends.
        /// </summary>
        protected override void printDocument1_PrintPage(object sender, PrintPageEventArgs e)
        {
            int fs = fl.getShitaTofesSize();
            if (tofes.isNext())
            {
                // The range test uses tofes.num + 1 and is made before nextTofes is called. Each
                // branch calls nextTofes exactly once when fs is 5 or above, which keeps skipped
                // groups in step with printed ones.
                if (tofes.num + 1 >= firstPage() && tofes.num + 1 <= lastPage())
                {
                    // Size 6 uses the six-box layout. Size 5 and sizes above 6 use the single-row
                    // layout. Other sizes print nothing here.
                    if (fs == 6) print6(tofes.nextTofes(), e);
                    if (fs == 5 || fs > 6) printRav(tofes.nextTofes(), e);
                }
                else
                    tofes.nextTofes();
                // Paging stops at the last page. Without a stored row list it goes on past the
                // slips to the summary page while the last page is beyond them.
                if (FLoto.torim == null)
                    e.HasMorePages = lastPage() > tofes.num;
                else
                    e.HasMorePages = tofes.isNext() && lastPage() > tofes.num;
            }
            else
            {
                if (FLoto.torim == null)
                {
                    // The summary page follows the same size split as the slip pages: printPRav
                    // for 5 or above 6, printP6 for 6.
                    if (fs > 6 || fs == 5) printPRav(e);
                    if (fs == 6) printP6(e);
                }
                // Set in both cases, so a final page with a stored row list comes out blank and
                // ends the job.
                e.HasMorePages = false;
            }
        }
    }
}
