/*
 * Prints lottery-style forms by drawing short thick marks on the pages of a PrintDocument, and
 * tallies prize counts for a set of forms checked against a result. LPrint777 and its subclass
 * LPrintKeno each keep a horizontal and a vertical page offset, which are loaded from and saved to
 * a small binary file, and getPoints7 turns a number into the two end points of a mark placed
 * relative to those offsets. The PrintPage handler takes the forms in tofes one per page, draws
 * only those inside the firstPage..lastPage range, and prints a summary page built from the FLoto
 * window's fields once the forms run out. CheckX walks the same kind of form set, counts each
 * row's hits against the result, and writes the details and totals into the FCheck text box.
 */
using System;
using sideClasses;
using System.Drawing;
using System.Windows.Forms;
using EyeData;
using System.IO;
using zennoLin.Classes;

namespace zennoLin.lotto
{
    /// <summary>
    /// Printer for one form layout. All mark positions are shifted by the horizontal and vertical
    /// offsets that load reads, so the printout can be lined up with a paper form.
    /// </summary>
    public class LPrint777 : LPrint
    {
        /// <summary>
        /// Reads only the saved offsets. It does not create a document or attach a print handler,
        /// so an instance built this way cannot run a print job by itself.
        /// </summary>
        public LPrint777()
        {
            load();
        }
        /// <summary>
        /// Creates a new PrintDocument, hooks this object's PrintPage handler to it and gives it to
        /// the caller's dialog. The saved offsets are then read, so a stored layout replaces
        /// whatever values the fields held before.
        /// </summary>
        public LPrint777(FLoto fl, ref PrintDialog printDialog1)
        {
            this.fl = fl;
            this.printDocument1 = new System.Drawing.Printing.PrintDocument();

            this.printDialog1 = printDialog1;
            this.printDocument1.PrintPage += new System.Drawing.Printing.PrintPageEventHandler(this.printDocument1_PrintPage);
            this.printDialog1.Document = this.printDocument1;
            load();
        }
        /// <summary>
        /// The offset file holds two Int32 values, horizontal then vertical, and is read in the
        /// order save writes it. The file name is relative, so it is looked up in the current
        /// working directory.
        /// </summary>
        internal override void load()
        {
            try
            {
                Stream stream = File.OpenRead("lPrint777.prm");
                BinaryReader br = new BinaryReader(stream);
                horizontal = br.ReadInt32();
                vertical = br.ReadInt32();
                // If the file is missing or shorter than 8 bytes, the empty catch below swallows
                // the error. Any field set before the failure keeps its new value and the other
                // keeps its old one.
                br.Close();
                stream.Close();
            }
            catch
            {
            }
        }
        /// <summary>
        /// Overwrites the offset file with the current horizontal and vertical values. Any I/O
        /// error is shown to the user in a message box instead of being thrown.
        /// </summary>
        internal override void save()
        {
            try
            {
                Stream stream = File.Create("lPrint777.prm");
                BinaryWriter bw = new BinaryWriter(stream);
                bw.Write(horizontal);
                bw.Write(vertical);
                bw.Close();
                stream.Close();
            }
            catch (Exception exp)
            {
                MessageBox.Show(exp.Message);
            }
        }
        protected virtual System.Drawing.Point[] getPoints7(int line, byte x)
        {
            // Seventy x,y pairs, ten per grid row: number n sits in column (n-1)%10 at 25-pixel
            // steps and in row (n-1)/10 at the listed y values.
            int[] points = new int[140]{0, 0, 25, 0, 50, 0, 75, 0, 100, 0, 125, 0, 150, 0, 175, 0, 200, 0, 225, 0,
                0, 15, 25, 15, 50, 15, 75, 15, 100, 15, 125, 15, 150, 15, 175, 15, 200, 15, 225, 15,
                0, 29, 25, 29, 50, 29, 75, 29, 100, 29, 125, 29, 150, 29, 175, 29, 200, 29, 225, 29,
                0, 44, 25, 44, 50, 44, 75, 44, 100, 44, 125, 44, 150, 44, 175, 44, 200, 44, 225, 44,
                0, 58, 25, 58, 50, 58, 75, 58, 100, 58, 125, 58, 150, 58, 175, 58, 200, 58, 225, 58,
                0, 73, 25, 73, 50, 73, 75, 73, 100, 73, 125, 73, 150, 73, 175, 73, 200, 73, 225, 73,
                0, 87, 25, 87, 50, 87, 75, 87, 100, 87, 125, 87, 150, 87, 175, 87, 200, 87, 225, 87};

            // Turns the 1-based number into a 0-based pair index. x must be between 1 and 70, or
            // the lookup below leaves the table, because a byte 0 wraps to 255.
            Point[] points2 = new Point[2]; x--;
            int shor = 145;
            int vhor = shor * line;
            points2[0] = new Point(horizontal + points[x * 2] + 24, points[x * 2 + 1] + vertical + 22 + vhor);
            points2[1] = new Point(horizontal + points[x * 2] + 12 + 24, points[x * 2 + 1] + vertical + 22 + vhor);
            return points2;
        }
        /// <summary>
        /// Draws one form: row i of torim goes on line i, and each byte in the row is a number to
        /// mark. The form number is written below the rows, followed by a fixed footer string.
        /// </summary>
        protected override void printRav(byte[][] torim, System.Drawing.Printing.PrintPageEventArgs e)
        {
            Pen pen = new System.Drawing.Pen(System.Drawing.Color.Black, 4);
            for (int i = 0; i < torim.Length; i++)
                for (int j = 0; j < torim[i].Length; j++)
                {
                    var points = getPoints7(i, torim[i][j]);
                    e.Graphics.DrawLine(pen, points[0], points[1]);
                }
            // Text baseline for the form number: 410 pixels below the vertical offset, with the
            // footer another 20 pixels lower.
            int y = vertical + 20 + 390;
            if (fl.getShitaTofesSize() == 8)
            {
                var points = getPoints7(1, 4);
                e.Graphics.DrawLine(pen, points[0], points[1]);
            }
            if (fl.getShitaTofesSize() == 9)
            {
                var points = getPoints7(1, 6);
                e.Graphics.DrawLine(pen, points[0], points[1]);
            }
            e.Graphics.DrawString(tofes.num + "", new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular,
                System.Drawing.GraphicsUnit.Point, ((byte)(177))), System.Drawing.Brushes.Black, horizontal + 10, y);
            e.Graphics.DrawString("www.lottoprint.example", new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular,
                System.Drawing.GraphicsUnit.Point, ((byte)(177))), System.Drawing.Brushes.Black, horizontal + 10, y + 20);
        }
        protected override void printPRav(System.Drawing.Printing.PrintPageEventArgs e)
        {
            Pen pen = new System.Drawing.Pen(System.Drawing.Color.Black, 4);
            for (int j = 0; j < fl.maxSidori; j++)
            {
                var points = getPoints7(0, fl.seder[j]);
                e.Graphics.DrawLine(pen, points[0], points[1]);
            }
            int y = vertical + 20 + 386;
            e.Graphics.DrawString("טיוטא", new System.Drawing.Font("Microsoft Sans Serif", 20F, System.Drawing.FontStyle.Regular,
                            System.Drawing.GraphicsUnit.Point, ((byte)(177))), System.Drawing.Brushes.Black, horizontal + 100, vertical + 200);
            e.Graphics.DrawString("מספרים ", new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular,
                System.Drawing.GraphicsUnit.Point, ((byte)(177))), System.Drawing.Brushes.Black, horizontal + 220, y);
            e.Graphics.DrawString(fl.lMark0.Text, new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular,
                System.Drawing.GraphicsUnit.Point, ((byte)(177))), System.Drawing.Brushes.Black, horizontal + 190, y);
            e.Graphics.DrawString("קבועים", new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular,
                System.Drawing.GraphicsUnit.Point, ((byte)(177))), System.Drawing.Brushes.Black, horizontal + 120, y);
            e.Graphics.DrawString(fl.lKvoeim0.Text, new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular,
        System.Drawing.GraphicsUnit.Point, ((byte)(177))), System.Drawing.Brushes.Black, horizontal + 90, y);
            // The conditions text is the 15 characters that start at the marker word inside
            // lShita0.Text. The label must contain that word with at least 15 characters from
            // there, or Substring throws.
            if (fl.lShita0.Text != "")
            {
                var conditions = fl.lShita0.Text.Substring(fl.lShita0.Text.IndexOf("תנאי"), 15);
                e.Graphics.DrawString(conditions, new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular,
        System.Drawing.GraphicsUnit.Point, ((byte)(177))), System.Drawing.Brushes.Black, horizontal + 180, y + 12);
            }
            e.Graphics.DrawString("טורים", new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular,
            System.Drawing.GraphicsUnit.Point, ((byte)(177))), System.Drawing.Brushes.Black, horizontal + 230, y + 24);
            e.Graphics.DrawString(fl.getTorNum() + "", new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular,
            System.Drawing.GraphicsUnit.Point, ((byte)(177))), System.Drawing.Brushes.Black, horizontal + 160, y + 24);
            e.Graphics.DrawString("מחיר", new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular,
            System.Drawing.GraphicsUnit.Point, ((byte)(177))), System.Drawing.Brushes.Black, horizontal + 234, y + 36);
            // A null cost is printed as an empty string, not as an error.
            e.Graphics.DrawString(fl.getCost() ?? "", new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular,
            System.Drawing.GraphicsUnit.Point, ((byte)(177))), System.Drawing.Brushes.Black, horizontal + 160, y + 36);
            e.Graphics.DrawString("שח", new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular,
            System.Drawing.GraphicsUnit.Point, ((byte)(177))), System.Drawing.Brushes.Black, horizontal + 80, y + 36);
            e.Graphics.DrawString("www.lottoprint.example", new System.Drawing.Font("Microsoft Sans Serif", 16F, System.Drawing.FontStyle.Regular,
            System.Drawing.GraphicsUnit.Point, ((byte)(177))), System.Drawing.Brushes.Black, horizontal + 5, y + 180);
        }
        /// <summary>
        /// Called once per page. While forms remain, each call takes exactly one form from tofes,
        /// so tofes.num counts forms whether or not they were drawn.
        /// </summary>
        protected override void printDocument1_PrintPage(object sender, System.Drawing.Printing.PrintPageEventArgs e)
        {
            if (tofes.isNext())
            {
                // tofes.num + 1 is the number of the form about to be taken. Forms outside the
                // firstPage..lastPage range are still taken so the count keeps moving, but they
                // are not drawn.
                if (tofes.num + 1 >= firstPage()
                    && tofes.num + 1 <= lastPage())
                    printRav(tofes.nextTofes(), e);
                else
                    tofes.nextTofes();
                // More pages are requested only while the last page is beyond the current form.
                // Because of this, the summary page is reached only if the last page exceeds the
                // number of forms.
                e.HasMorePages = lastPage() > tofes.num;
            }
            else
            {
                // Any exception while drawing the summary page is swallowed, and the job still
                // ends with this page.
                try
                {
                    printPRav(e);
                }
                catch
                {
                }
                e.HasMorePages = false;
            }
        }
    }
    /// <summary>
    /// Keno variant. It keeps its own offset file, spreads the grid rows further apart, and has a
    /// second layout for rows with more than seven numbers.
    /// </summary>
    public class LPrintKeno : LPrint777
    {
        /// <summary>
        /// Set to true when printRav meets a row longer than 7. The summary page reads it to pick
        /// its offsets, and nothing in this class sets it back to false.
        /// </summary>
        bool shitati;
        /// <summary>
        /// Same two-Int32 format as the base class, but stored in this class's own file, so the two
        /// layouts keep separate offsets.
        /// </summary>
        internal override void load()
        {
            try
            {
                Stream stream = File.OpenRead("lPrintKeno.prm");
                BinaryReader br = new BinaryReader(stream);
                horizontal = br.ReadInt32();
                vertical = br.ReadInt32();
                br.Close();
                stream.Close();
            }
            catch
            {
            }
        }
        /// <summary>
        /// Writes this class's offsets to its own file. An error is shown in a message box instead
        /// of being thrown.
        /// </summary>
        internal override void save()
        {
            try
            {
                Stream stream = File.Create("lPrintKeno.prm");
                BinaryWriter bw = new BinaryWriter(stream);
                bw.Write(horizontal);
                bw.Write(vertical);
                bw.Close();
                stream.Close();
            }
            catch (Exception exp)
            {
                MessageBox.Show(exp.Message);
            }

        }
        /// <summary>
        /// Reads only the Keno offsets, without any print wiring.
        /// </summary>
        public LPrintKeno()
        {
            load();
        }
        /// <summary>
        /// The base parameterless constructor runs first and reads the base layout's file. The load
        /// call here then replaces those values with the Keno ones.
        /// </summary>
        public LPrintKeno(FLoto fl, ref PrintDialog printDialog1)
        {
            this.fl = fl;
            this.printDocument1 = new System.Drawing.Printing.PrintDocument();

            this.printDialog1 = printDialog1;
            this.printDocument1.PrintPage += new System.Drawing.Printing.PrintPageEventHandler(this.printDocument1_PrintPage);
            this.printDialog1.Document = this.printDocument1;
            load();
        }

        /// <summary>
        /// Takes the base mark and pushes it down by a per-grid-row amount plus 40, which roughly
        /// doubles the row spacing. For example, x = 25 is in grid row 2, so 29 + 40 is added to
        /// the base y, which already includes 29 from the table.
        /// </summary>
        protected override System.Drawing.Point[] getPoints7(int line, byte x)
        {
            var poi = base.getPoints7(line, x);
            int[] ypoints = { 0, 14, 29, 43, 58, 72, 87 };
            // (x - 1) / 10 is the grid row, 0..6. This is the same range as the base table, so x
            // must again be 1..70.
            int y0 = poi[0].Y + ypoints[(x - 1) / 10] + 40;
            poi[0].Y = y0;
            poi[1].Y = y0;
            return poi;
        }
        /// <summary>
        /// A row longer than 7 numbers switches to the printShitati layout for this page and sets
        /// shitati for the summary page. Only torim[0] is tested.
        /// </summary>
        protected override void printRav(byte[][] torim, System.Drawing.Printing.PrintPageEventArgs e)
        {
            if (torim[0].Length > 7)
            {
                shitati = true;
                printShitati(torim, e);
                return;
            }

            Pen pen = new System.Drawing.Pen(System.Drawing.Color.Black, 4);
            for (int i = 0; i < torim.Length; i++)
                for (int j = 0; j < torim[i].Length; j++)
                {
                    var points = getPoints7(i, torim[i][j]);
                    e.Graphics.DrawLine(pen, points[0], points[1]);
                }

            // Marks the count of numbers in a row: the mark's x is row length × 25. For example, 5
            // numbers give horizontal+124 to horizontal+136, at 465 below the vertical offset.
            Point pFirstPoint = new Point(horizontal + torim[0].Length * 25 - 1, vertical + 465);
            Point pLastPoint = new Point(horizontal + torim[0].Length * 25 + 12 - 1, vertical + 465);
            e.Graphics.DrawLine(pen, pFirstPoint, pLastPoint);
            // Marks the checkedKeno0 choice at 50-pixel steps. For example, index 2 gives
            // horizontal+124.
            pFirstPoint = new Point(horizontal + fl.checkedKeno0.SelectedIndex * 50 + 24, vertical + 566);
            pLastPoint = new Point(horizontal + fl.checkedKeno0.SelectedIndex * 50 + 24 + 12, vertical + 566);
            e.Graphics.DrawLine(pen, pFirstPoint, pLastPoint);
            // Skipped when no item is selected in checkRavHagralot (SelectedIndex -1).
            if (fl.checkRavHagralot.SelectedIndex > -1)
            {
                // The value from hagralotIndex0 picks column (value % 9) + 1 in a nine-wide strip.
                // Values above 8 move down one 28-pixel row. For example, 10 gives column 2 on the
                // second row, 8 gives column 9 on the first, and 9 gives column 1 on the second.
                var poi111 = getPoints7(0, (byte)(FLoto.hagralotIndex0[fl.checkRavHagralot.SelectedIndex] % 9 + 1));
                poi111[0].Y += 274;
                poi111[1].Y += 274;
                if (FLoto.hagralotIndex0[fl.checkRavHagralot.SelectedIndex] > 8)
                {
                    poi111[0].Y += 28;
                    poi111[1].Y += 28;
                }
                e.Graphics.DrawLine(pen, poi111[0], poi111[1]);
            }
            int y = vertical + 20 + 239;

            e.Graphics.DrawString(tofes.num + "", new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular,
                System.Drawing.GraphicsUnit.Point, ((byte)(177))), System.Drawing.Brushes.Black, horizontal + 10, y);
            e.Graphics.DrawString("www.lottoprint.example", new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular,
                System.Drawing.GraphicsUnit.Point, ((byte)(177))), System.Drawing.Brushes.Black, horizontal + 50, y);
        }
        /// <summary>
        /// Layout for rows longer than 7 numbers. The number marks are drawn the same way, but the
        /// count, checkedKeno0 and hagralot marks sit at other positions.
        /// </summary>
        protected void printShitati(byte[][] torim, System.Drawing.Printing.PrintPageEventArgs e)
        {
            Pen pen = new System.Drawing.Pen(System.Drawing.Color.Black, 4);
            for (int i = 0; i < torim.Length; i++)
                for (int j = 0; j < torim[i].Length; j++)
                {
                    var points = getPoints7(i, torim[i][j]);
                    e.Graphics.DrawLine(pen, points[0], points[1]);
                }

            // The count mark steps 50 pixels per number above 6. For example, 8 numbers give
            // horizontal+102 to horizontal+114.
            Point pFirstPoint = new Point(horizontal + (torim[0].Length - 6) * 50 + 2, vertical + 297);
            Point pLastPoint = new Point(horizontal + (torim[0].Length - 6) * 50 + 12 + 2, vertical + 297);
            e.Graphics.DrawLine(pen, pFirstPoint, pLastPoint);
            // Unlike printRav, this adds 1 to the selected index before the 50-pixel step, so
            // index 0 lands at horizontal+52.
            pFirstPoint = new Point(horizontal + (fl.checkedKeno0.SelectedIndex + 1) * 50 + 2, vertical + 343);
            pLastPoint = new Point(horizontal + (fl.checkedKeno0.SelectedIndex + 1) * 50 + 12 + 2, vertical + 343);
            e.Graphics.DrawLine(pen, pFirstPoint, pLastPoint);
            int y = vertical + 20 + 239;

            e.Graphics.DrawString(tofes.num + "", new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular,
                System.Drawing.GraphicsUnit.Point, ((byte)(177))), System.Drawing.Brushes.Black, horizontal + 10, y);
            e.Graphics.DrawString("www.lottoprint.example", new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular,
                System.Drawing.GraphicsUnit.Point, ((byte)(177))), System.Drawing.Brushes.Black, horizontal + 50, y);
            // Same column and row rule as in printRav, but 376 pixels lower instead of 274.
            if (fl.checkRavHagralot.SelectedIndex > -1)
            {
                var poi111 = getPoints7(0, (byte)(FLoto.hagralotIndex0[fl.checkRavHagralot.SelectedIndex] % 9 + 1));
                poi111[0].Y += 376;
                poi111[1].Y += 376;
                if (FLoto.hagralotIndex0[fl.checkRavHagralot.SelectedIndex] > 8)
                {
                    poi111[0].Y += 28;
                    poi111[1].Y += 28;
                }
                e.Graphics.DrawLine(pen, poi111[0], poi111[1]);
            }
        }
        /// <summary>
        /// Keno summary page. The marks match base printPRav, and the hagralot mark uses the offset
        /// of whichever layout printRav last used, as recorded in shitati.
        /// </summary>
        protected override void printPRav(System.Drawing.Printing.PrintPageEventArgs e)
        {
            Pen pen = new System.Drawing.Pen(System.Drawing.Color.Black, 4);
            for (int j = 0; j < fl.maxSidori; j++)
            {
                var points = getPoints7(0, fl.seder[j]);
                e.Graphics.DrawLine(pen, points[0], points[1]);
            }

            if (fl.checkRavHagralot.SelectedIndex > -1)
            {
                var poi111 = getPoints7(0, (byte)(FLoto.hagralotIndex0[fl.checkRavHagralot.SelectedIndex] % 9 + 1));
                if (!shitati)
                {
                    poi111[0].Y += 274;
                    poi111[1].Y += 274;
                }
                else
                {
                    poi111[0].Y += 376;
                    poi111[1].Y += 376;
                }
                if (FLoto.hagralotIndex0[fl.checkRavHagralot.SelectedIndex] > 8)
                {
                    poi111[0].Y += 28;
                    poi111[1].Y += 28;
                }
                e.Graphics.DrawLine(pen, poi111[0], poi111[1]);
            }

            // The label block starts 436 below the vertical offset, or 536 once a long-row form
            // has been printed.
            int y = vertical + 20 + 386 + 30;
            if (shitati)
            {
                y += 100;
            }
            e.Graphics.DrawString("מספרים ", new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular,
                System.Drawing.GraphicsUnit.Point, ((byte)(177))), System.Drawing.Brushes.Black, horizontal + 220, y);
            e.Graphics.DrawString(fl.lMark0.Text, new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular,
                System.Drawing.GraphicsUnit.Point, ((byte)(177))), System.Drawing.Brushes.Black, horizontal + 190, y);
            e.Graphics.DrawString("קבועים", new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular,
                System.Drawing.GraphicsUnit.Point, ((byte)(177))), System.Drawing.Brushes.Black, horizontal + 120, y);
            e.Graphics.DrawString(fl.lKvoeim0.Text, new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular,
                System.Drawing.GraphicsUnit.Point, ((byte)(177))), System.Drawing.Brushes.Black, horizontal + 90, y);
            if (fl.lShita0.Text != "")
            {
                var conditions = fl.lShita0.Text.Substring(fl.lShita0.Text.IndexOf("תנאי"), 15);
                e.Graphics.DrawString(conditions, new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular,
                    System.Drawing.GraphicsUnit.Point, ((byte)(177))), System.Drawing.Brushes.Black, horizontal + 165, y + 12);
            }
            e.Graphics.DrawString("טורים", new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular,
                System.Drawing.GraphicsUnit.Point, ((byte)(177))), System.Drawing.Brushes.Black, horizontal + 230, y + 24);
            e.Graphics.DrawString(fl.getTorNum() + "", new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular,
                            System.Drawing.GraphicsUnit.Point, ((byte)(177))), System.Drawing.Brushes.Black, horizontal + 160, y + 24);
            e.Graphics.DrawString("מחיר", new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular,
                System.Drawing.GraphicsUnit.Point, ((byte)(177))), System.Drawing.Brushes.Black, horizontal + 234, y + 36);
            e.Graphics.DrawString(fl.getCost() ?? "", new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular,
                System.Drawing.GraphicsUnit.Point, ((byte)(177))), System.Drawing.Brushes.Black, horizontal + 160, y + 36);
            e.Graphics.DrawString("שח", new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular,
                System.Drawing.GraphicsUnit.Point, ((byte)(177))), System.Drawing.Brushes.Black, horizontal + 80, y + 36);
            // The footer sits at a fixed 257 below the vertical offset and does not follow y, so
            // it does not move with the shitati shift.
            e.Graphics.DrawString("www.lottoprint.example", new System.Drawing.Font("Microsoft Sans Serif", 16F, System.Drawing.FontStyle.Regular,
                System.Drawing.GraphicsUnit.Point, ((byte)(177))), System.Drawing.Brushes.Black, horizontal + 5, vertical + 20 + 237);
        }
        /// <summary>
        /// Same paging as the base handler, except that printPRav runs without a try/catch here.
        /// </summary>
        protected override void printDocument1_PrintPage(object sender, System.Drawing.Printing.PrintPageEventArgs e)
        {
            if (tofes.isNext())
            {
                if (tofes.num + 1 >= firstPage()
                    && tofes.num + 1 <= lastPage())
                    printRav(tofes.nextTofes(), e);
                else
                    tofes.nextTofes();
                e.HasMorePages = lastPage() > tofes.num;
            }
            else
            {
                printPRav(e);
                e.HasMorePages = false;
            }
        }
    }
    /// <summary>
    /// Counts how many rows in the current form set match the drawn numbers and spreads each row's
    /// hits into per-level totals. pras holds the labels for the first five levels.
    /// </summary>
    public class CheckX : Check
    {
        string[] pras = { "ניחשת 7", "ניחשת 6", "ניחשת 5", "ניחשת 4", "ניחשת 3" };
        public CheckX()
        {
        }
        public CheckX(FCheck fchk)
        {
            this.fchk = fchk;
        }

        /// <summary>
        /// The text box is cleared and tofes is rebuilt from fchk.fl before the size check, so a
        /// rejected size still leaves an empty box.
        /// </summary>
        internal override void check()
        {
            fchk.textBox1.Clear();
            tofes = new Tofes(fchk.fl);
           
            // Totals by level index. The shown branches write no higher than index 8 (size - k
            // with size ≤ 11 and k ≥ 3), so 12 slots are enough, but only the first 5 are printed.
            int[] zachiot = new int[12];
            byte[][] item;
            var I = seder2result();
            int size = fchk.fl.getShitaTofesSize();
            if (size > 11 || size < 5)
            {
                MessageBox.Show("ניתן לבדוק רק טפסי טוטו תיקו בגודל 5-11");
                return;
            }
            while ((item = tofes.nextTofes()) != null)
            {
                for (int i = 0; i < item.Length; i++)
                {
                    // k is the number of this row's first 'size' numbers that are in the result.
                    int k = 0;
                    for (int j = 0; j < size; j++)
                        if (I[item[i][j]])
                            k++;
                    if (size == 6 && k > 1)
                    {
                        if (fchk.perot)
                            fchk.textBox1.AppendText("\r\n טופס " + tofes.num.ToString().PadLeft(2) + " טור" + (i + 1).ToString().PadLeft(2) + " ניחשת" + k.ToString().PadLeft(2));
                        // For size 6 with at least 2 hits, the row adds 7-k to level 6-k and 20+k
                        // to the next level, always 27 in total. For example, k = 4 adds 3 to
                        // level 2 and 24 to level 3.
                        zachiot[6 - k] = zachiot[6 - k] + 7 - k;
                        zachiot[6 - k + 1] = zachiot[6 - k + 1] + 27 - (7 - k);
                    }
                    if (size == 5 && k > 0)
                    {
                        if (fchk.perot)
                            fchk.textBox1.AppendText("\r\n טופס " + tofes.num.ToString().PadLeft(2) + " טור" + (i + 1).ToString().PadLeft(2) + " ניחשת" + k.ToString().PadLeft(2));
                        // Each row r = 5-k is read from column r for three entries, and every such
                        // triple adds up to 378. For example, k = 3 adds 6, 96 and 276 to levels
                        // 2, 3 and 4.
                        int[,] m = { {1,52,325,0,0,0,0},{0,3,75,300,0,0,0},{0,0,6,96,276,0,0},
                                     {0,0,0,10,115,253,0},{0,0,0,0,15,132,231}};
                        zachiot[5 - k] = zachiot[5 - k] + m[5-k,5-k];
                        zachiot[5 - k + 1] = zachiot[5 - k + 1] + m[5 - k, 5-k + 1];
                        zachiot[5 - k + 2] = zachiot[5 - k + 2] + m[5 - k, 5-k + 2];
                    }
                    if (k > 2 && size > 6)
                    {
                        if (fchk.perot)
                            fchk.textBox1.AppendText("\r\n טופס " + tofes.num.ToString().PadLeft(2) + " טור" + (i + 1).ToString().PadLeft(2) + " ניחשת" + k.ToString().PadLeft(2));
                        // For size 7 one hit count moves one level. Larger sizes add, for each j
                        // from 0 to size-7, the product of two sideClasses.over.meal results to
                        // level 7-k+j.
                        if (size > 7)
                            for (int j = 0; j <= size - 7; j++)
                                zachiot[7 - k + j] += (int)(sideClasses.over.meal(size - k, 7 - k + j) * sideClasses.over.meal(k, k - j));
                        else
                            zachiot[7 - k]++;
                    }
                }
            }
            fchk.textBox1.AppendText("\r\n\r\n סיכום זכיות");
            fchk.textBox1.AppendText("\r\n ===========");
            // Only levels 0..4 are reported, each with its label from pras.
            for (int z = 0; z < 5; z++)
            {
                fchk.textBox1.AppendText("\r\n " + pras[z] + " * " + zachiot[z]+" פעמים");
            }
        }
    }
}
