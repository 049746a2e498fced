/*
 * Prints number selections onto pre-printed forms by drawing a short thick line at a table-derived
 * position for each number, shifted by a horizontal and vertical offset that load and save keep in
 * a small binary file. print builds a fresh Tofes over the FLoto form, shows the print dialog,
 * skips groups before the chosen first page and starts the job. Each PrintPage event then takes
 * the next group of rows from Tofes and draws it with the layout picked by getShitaTofesSize:
 * printRav, print6 or print5. When Tofes has no more groups on entry, the event draws one summary
 * page from fl.seder and the form's labels with the matching printP method and ends the job. Every
 * drawn item is shifted by horizontal, and most by vertical too.
 */
namespace zennoLin.lotto
{
    using System;
    using System.Drawing;
    using System.Drawing.Printing;
    using System.IO;
    using System.Resources;
    using System.Windows.Forms;

    public class LPrint
    {
        /// <summary>
        /// Source of everything on the summary page: seder and maxSidori for the marks, the label
        /// controls, the row count and the cost. It stays null after the parameterless constructor.
        /// </summary>
        protected FLoto fl;
        /// <summary>
        /// Set anew by each print call, so every job starts from the first group; the drawing
        /// methods read its num for the page label.
        /// </summary>
        protected Tofes tofes;
        internal int kivotz;
        protected PrintDocument printDocument1;
        protected PrintDialog printDialog1;
        /// <summary>
        /// Defaults used when lPrint.prm is missing or unreadable; load overwrites them and save
        /// writes them back in the same order.
        /// </summary>
        internal int horizontal = 8;
        internal int vertical = 100;

        /// <summary>
        /// Wires the shared dialog to a new PrintDocument so that the dialog's page-range choice
        /// lands in printDocument1.PrinterSettings, which firstPage and lastPage read later.
        /// </summary>
        public LPrint(FLoto fl, ref PrintDialog printDialog1)
        {
            this.fl = fl;
            this.printDocument1 = new System.Drawing.Printing.PrintDocument();
            this.printDialog1 = printDialog1;
            // Without this handler Print would send empty pages, since all drawing happens in
            // printDocument1_PrintPage.
            this.printDocument1.PrintPage += new PrintPageEventHandler(this.printDocument1_PrintPage);
            this.printDialog1.Document = this.printDocument1;
            // Loading last means saved offsets replace the field defaults before any printing.
            this.load();
        }

        /// <summary>
        /// Only reads the offsets; fl, printDocument1 and printDialog1 stay null, so such an object
        /// can call save and load but not print.
        /// </summary>
        public LPrint()
        {
            this.load();
        }

        internal virtual void save()
        {
            try
            {
                // File.Create truncates any existing file; the relative name resolves against the
                // process's current directory, the same place load reads from.
                FileStream output = File.Create("lPrint.prm");
                BinaryWriter writer = new BinaryWriter(output);
                writer.Write(this.horizontal);
                writer.Write(this.vertical);

                writer.Close();
                output.Close();
            }
            catch (Exception e)
            {
                // Any I/O error is only shown to the user; the in-memory offsets are kept as they
                // were.
                MessageBox.Show(e.Message);
            }
        }

        /// <summary>
        /// Reads two Int32 values in the order save wrote them. A missing or short file is ignored
        /// silently; if only the first read succeeds, horizontal is updated and vertical keeps its
        /// earlier value.
        /// </summary>
        internal virtual void load()
        {
            try
            {
                FileStream input = File.OpenRead("lPrint.prm");
                BinaryReader reader = new BinaryReader(input);
                this.horizontal = reader.ReadInt32();
                this.vertical = reader.ReadInt32();

                reader.Close();
                input.Close();
            }
            catch
            {
            }
        }

        /// <summary>
        /// Maps a number to the two end points of a 12-pixel horizontal stroke for the single-block
        /// layout used by printRav and printPRav.
        /// </summary>
        private Point[] getPointsRav(byte x)
        {
            // Read as pairs, x offset then y offset, one pair per number; the 98 entries give 49
            // pairs, so x must be 1 to 49.
            int[] p = new int[] { 
				0, 0, 0x19, 0, 50, 0, 0x4b, 0, 0, 15, 0x19, 15, 50, 15, 0x4b, 15, 100, 15, 0x7d, 15, 
				0, 0x1d, 0x19, 0x1d, 50, 0x1d, 0x4b, 0x1d, 100, 0x1d, 0x7d, 0x1d, 0, 0x2c, 0x19, 0x2c, 
				50, 0x2c, 0x4b, 0x2c, 100, 0x2c, 0x7d, 0x2c, 0, 0x3b, 0x19, 0x3b, 50, 0x3b, 0x4b, 0x3b, 
				100, 0x3b, 0x7d, 0x3b, 0, 0x49, 0x19, 0x49, 50, 0x49, 0x4b, 0x49, 100, 0x49, 0x7d, 0x49, 
				0, 0x57, 0x19, 0x57, 50, 0x57, 0x4b, 0x57, 100, 0x57, 0x7d, 0x57, 0, 0x66, 0x19, 0x66, 
				50, 0x66, 0x4b, 0x66, 100, 0x66, 0x7d, 0x66, 0, 0x74, 0x19, 0x74, 50, 0x74
             };
            Point[] pointArray = new Point[2];
            // Numbers are 1-based, so x = 1 selects pair 0. A value of 0 wraps to 255 as a byte,
            // and the lookup then throws IndexOutOfRangeException.
            x = (byte)(x - 1);
            // Example: x = 6 gives pair 5 = (25, 15), so the stroke runs from (horizontal + 25,
            // vertical + 29) to (horizontal + 37, vertical + 29). The extra 14 moves the whole
            // block below the top margin.
            pointArray[0] = new Point(this.horizontal + p[x * 2], p[(x * 2) + 1] + this.vertical + 14);
            pointArray[1] = new Point((this.horizontal + p[x * 2]) + 12, p[(x * 2) + 1] + this.vertical + 14);
            return pointArray;
        }

        /// <summary>
        /// Draws every number of every row in the same block, so rows overlap on one grid; torim[0]
        /// must exist because its length picks the extra mark.
        /// </summary>
        protected virtual void printRav(byte[][] torim, PrintPageEventArgs e)
        {
            Pen pen = new Pen(Color.Black, 4f);
            int i;
            for (i = 0; i < torim.Length; i++)
            {
                for (int j = 0; j < torim[i].Length; j++)
                {
                    Point[] points = this.getPointsRav(torim[i][j]);
                    e.Graphics.DrawLine(pen, points[0], points[1]);
                }
            }
            // Starts at the same base as getPointsRav; each size adds one of the y offsets found
            // in the table's columns. Example: a row length of 8 gives vertical + 14 + 29. A
            // length not listed leaves y at vertical + 14.
            int y = this.vertical + 14;
            if (torim[0].Length == 7)
                y = y + 15;
            if (torim[0].Length == 8)
                y = y + 0x1d;
            if (torim[0].Length == 4)
                y = y + 0x2c;
            if (torim[0].Length == 9)
                y = y + 0x3b;
            if (torim[0].Length == 10)
                y = y + 0x49;
            if (torim[0].Length == 11)
                y = y + 0x57;
            if (torim[0].Length == 12)
                y = y + 0x66;
            // The mark sits at a fixed x, horizontal + 224 to horizontal + 236, to the right of
            // the number grid.
            e.Graphics.DrawLine(pen, this.horizontal + 0xe0, y, this.horizontal + 0xec, y);

            // Prints the current tofes.num under the grid, so a page can be matched to its group.
            e.Graphics.DrawString(this.tofes.num.ToString(), new Font("Microsoft Sans Serif",
                8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)177),
                System.Drawing.Brushes.Black, this.horizontal + 10,
                this.vertical + 200);
            
            e.Graphics.DrawString("www.betslip-print.example", new Font("Microsoft Sans Serif",
                11f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)177),
                System.Drawing.Brushes.Black, this.horizontal + 10,
                this.vertical + 220);
        }

        /// <summary>
        /// Summary page for the single-block layout: it marks the first maxSidori entries of
        /// fl.seder and then writes the form's figures as text.
        /// </summary>
        protected virtual void printPRav(PrintPageEventArgs e)
        {
            Pen pen = new Pen(Color.Black, 4f);
            int i;
            Point[] points;
            // fl.seder must hold at least maxSidori entries, each 1 to 49, as getPointsRav
            // requires.
            for (i = 0; i < this.fl.maxSidori; i++)
            {
                points = this.getPointsRav(this.fl.seder[i]);
                e.Graphics.DrawLine(pen, points[0], points[1]);
            }

            // Uses the same size-to-offset ladder as printRav, but with fl.getShitaTofesSize
            // instead of a row length, and it rings the spot with an ellipse instead of a stroke.
            int y = this.vertical + 14;
            int tof = this.fl.getShitaTofesSize();
            if (tof == 7)
                y = y + 15;
            if (tof == 8)
                y = y + 29;
            if (tof == 4)
                y = y + 0x2c;
            if (tof == 9)
                y = y + 0x3b;
            if (tof == 10)
                y = y + 0x49;
            if (tof == 11)
                y = y + 0x57;
            if (tof == 12)
                y = y + 0x66;
            // The ellipse is 86 by 16 with its top at y - 7, so it is centred on the chosen y
            // offset.
            e.Graphics.DrawEllipse(pen, this.horizontal + 164, y - 7, 86, 16);
            // This header line is placed at y = 2, ignoring vertical, so it stays at the page top
            // whatever the offset is.
            e.Graphics.DrawString("www.betslip-print.example",
                new Font("Microsoft Sans Serif", 13f, FontStyle.Regular,
                GraphicsUnit.Point, ((byte)(177))),
                Brushes.Black, this.horizontal + 40, 2);

            // Each fixed label is followed by its value further left at the same height; rows step
            // down by 24 pixels, from vertical + 180 to vertical + 252.
            e.Graphics.DrawString("מספרים ",
                new Font("Microsoft Sans Serif", 11f, FontStyle.Regular,
                GraphicsUnit.Point, ((byte)(177))),
                Brushes.Black, this.horizontal + 220,
                this.vertical + 180);
            e.Graphics.DrawString(this.fl.lMark0.Text,
                new Font("Microsoft Sans Serif", 11f, FontStyle.Regular,
                GraphicsUnit.Point, ((byte)(177))),
                Brushes.Black, this.horizontal + 190,
                this.vertical + 180);
            e.Graphics.DrawString("קבועים",
                new Font("Microsoft Sans Serif", 11f, FontStyle.Regular,
                GraphicsUnit.Point, ((byte)(177))),
                Brushes.Black, this.horizontal + 120,
                this.vertical + 180);
            e.Graphics.DrawString(this.fl.lKvoeim0.Text,
                new Font("Microsoft Sans Serif", 11f, FontStyle.Regular,
                GraphicsUnit.Point, ((byte)(177))),
                Brushes.Black, this.horizontal + 90,
                this.vertical + 180);
            // Skipped when the label is empty; otherwise the text must contain the marker string
            // with at least 15 characters from it, or IndexOf returns -1 and Substring throws.
            if (this.fl.lShita0.Text != "")
            {
                string shitot = fl.lShita0.Text.Substring(fl.lShita0.Text.IndexOf("תנאי"), 15);
                e.Graphics.DrawString(shitot,
                    new Font("Microsoft Sans Serif", 11f, FontStyle.Regular,
                    GraphicsUnit.Point, ((byte)(177))),
                    Brushes.Black, this.horizontal + 162,
                    this.vertical + 204);
            }
            e.Graphics.DrawString("טורים",
                new Font("Microsoft Sans Serif", 11f, FontStyle.Regular,
                GraphicsUnit.Point, ((byte)(177))),
                Brushes.Black, this.horizontal + 231,
                this.vertical + 228);
            e.Graphics.DrawString(this.fl.getTorNum().ToString(),
                new Font("Microsoft Sans Serif", 11f, FontStyle.Regular,
                GraphicsUnit.Point, ((byte)(177))),
                Brushes.Black, this.horizontal + 160,
                this.vertical + 228);
            e.Graphics.DrawString("מחיר",
                new Font("Microsoft Sans Serif", 11f, FontStyle.Regular,
                GraphicsUnit.Point, ((byte)(177))),
                Brushes.Black, this.horizontal + 237,
                this.vertical + 252);
            e.Graphics.DrawString(this.fl.getCost(),
                new Font("Microsoft Sans Serif", 11f, FontStyle.Regular,
                GraphicsUnit.Point, ((byte)(177))),
                Brushes.Black, this.horizontal + 160,
                this.vertical + 252);
            e.Graphics.DrawString("שח",
                new Font("Microsoft Sans Serif", 11f, FontStyle.Regular,
                GraphicsUnit.Point, ((byte)(177))),
                Brushes.Black, this.horizontal + 80,
                this.vertical + 252);

            // Closing line at vertical + 282, 30 pixels below the price row.
            e.Graphics.DrawString("www.betslip-print.example", 
                new Font("Microsoft Sans Serif", 16f, FontStyle.Regular,
                GraphicsUnit.Point, ((byte)(177))),
                Brushes.Black, this.horizontal +  5,
                this.vertical + 252+30);
        }


        /// <summary>
        /// Like getPointsRav, but each row index i gets its own block: i % 2 picks the left or
        /// right column, 148 pixels apart, and the pairs 0-1, 2-3 and 4-5 pick the vertical band.
        /// </summary>
        private Point[] getPoints6(int i, byte x)
        {
            int[] p = new int[] { 
				0, 0, 0x19, 0, 50, 0, 0x4b, 0, 0, 15, 0x19, 15, 50, 15, 0x4b, 15, 100, 15, 0x7d, 15, 
				0, 0x1d, 0x19, 0x1d, 50, 0x1d, 0x4b, 0x1d, 100, 0x1d, 0x7d, 0x1d, 0, 0x2c, 0x19, 0x2c, 
				50, 0x2c, 0x4b, 0x2c, 100, 0x2c, 0x7d, 0x2c, 0, 0x3b, 0x19, 0x3b, 50, 0x3b, 0x4b, 0x3b, 
				100, 0x3b, 0x7d, 0x3b, 0, 0x49, 0x19, 0x49, 50, 0x49, 0x4b, 0x49, 100, 0x49, 0x7d, 0x49, 
				0, 0x57, 0x19, 0x57, 50, 0x57, 0x4b, 0x57, 100, 0x57, 0x7d, 0x57, 0, 0x66, 0x19, 0x66, 
				50, 0x66, 0x4b, 0x66, 100, 0x66, 0x7d, 0x66, 0, 0x74, 0x19, 0x74, 50, 0x74
             };

            Point[] pointArray = new Point[2];
            x = (byte)(x - 1);
            int col = i % 2;
            // Base of 117 plus 130 or 270. Example: i = 3 gives col 1 and j = 247, so number 1
            // lands at (horizontal + 148, vertical + 261). An index above 5 falls back to the
            // first band.
            int j = 117 + 0;
            if (i == 2 || i == 3)
                j += 130;
            if (i == 4 || i == 5) 
                j += 270;

            // Both ends share one y; only x differs by 12, which gives a horizontal stroke.
            pointArray[0] = new Point(this.horizontal + 148 * col + p[x * 2], p[(x * 2) + 1] + this.vertical + j + 14);
            pointArray[1] = new Point(this.horizontal + 148 * col + (p[x * 2]) + 12, p[(x * 2) + 1] + this.vertical + j + 14);
            
            return pointArray;
        }

        /// <summary>
        /// The outer index of torim is passed to getPoints6 as the block number, so up to six rows
        /// each get their own place on the form.
        /// </summary>
        protected virtual void print6(byte[][] torim, PrintPageEventArgs e)
        {
            Pen pen = new Pen(Color.Black, 4f);
            for (int col = 0; col < torim.Length; col++)
            {
                for (int i = 0; i < torim[col].Length; i++)
                {
                    Point[] points = this.getPoints6(col, torim[col][i]);
                    e.Graphics.DrawLine(pen, points[0], points[1]);
                }
            }
            // The group number and the header line are drawn at fixed y values near the page top,
            // unaffected by vertical.
            e.Graphics.DrawString(
                this.tofes.num.ToString(),
                new Font("Microsoft Sans Serif", 8.25f,  FontStyle.Regular, GraphicsUnit.Point, ((byte)(177))), 
                Brushes.Black, this.horizontal + 10, 2);

            e.Graphics.DrawString("www.betslip-print.example",
                new Font("Microsoft Sans Serif", 11f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(177))),
                Brushes.Black, this.horizontal + 50, 4);
        }

        /// <summary>
        /// Summary page for the six-block layout; every mark goes to block 0, so it appears in the
        /// upper-left block.
        /// </summary>
        protected virtual void printP6(PrintPageEventArgs e)
        {
            Pen pen = new Pen(Color.Black, 4f);
            int i;
            Point[] points;
            for (i = 0; i < this.fl.maxSidori; i++)
            {
                // Same precondition as printPRav: seder needs maxSidori entries, each 1 to 49.
                points = this.getPoints6(0, this.fl.seder[i]);
                e.Graphics.DrawLine(pen, points[0], points[1]);
            }

            e.Graphics.DrawString("www.betslip-print.example",
                new Font("Microsoft Sans Serif", 11f, FontStyle.Regular,
                GraphicsUnit.Point, ((byte)(177))),
                Brushes.Black, this.horizontal + 50,
                3);

            // This local shadows the field of the same name and is 0, so the rows below sit at
            // vertical + 300, 324, 348 and 372.
            int kivotz = 0;
                e.Graphics.DrawString("מספרים ",
                    new Font("Microsoft Sans Serif", 11f, FontStyle.Regular,
                    GraphicsUnit.Point, ((byte)(177))),
                    Brushes.Black, this.horizontal + 220,
                    this.vertical + 300 + kivotz);
                e.Graphics.DrawString(this.fl.lMark0.Text,
                    new Font("Microsoft Sans Serif", 11f, FontStyle.Regular,
                    GraphicsUnit.Point, ((byte)(177))),
                    Brushes.Black, this.horizontal + 190,
                    this.vertical + 300 + kivotz);
                e.Graphics.DrawString("קבועים",
                    new Font("Microsoft Sans Serif", 11f, FontStyle.Regular,
                    GraphicsUnit.Point, ((byte)(177))),
                    Brushes.Black, this.horizontal + 120,
                    this.vertical + 300 + kivotz);
                e.Graphics.DrawString(this.fl.lKvoeim0.Text,
                    new Font("Microsoft Sans Serif", 11f, FontStyle.Regular,
                    GraphicsUnit.Point, ((byte)(177))),
                    Brushes.Black, this.horizontal + 90,
                    this.vertical + 300 + kivotz);
                // Same precondition as printPRav: the label must contain the marker string with 15
                // characters from it.
                if (this.fl.lShita0.Text != "")
                {
                    string shitot = fl.lShita0.Text.Substring(fl.lShita0.Text.IndexOf("תנאי"), 15);
                    e.Graphics.DrawString(shitot,
                        new Font("Microsoft Sans Serif", 11f, FontStyle.Regular,
                        GraphicsUnit.Point, ((byte)(177))),
                        Brushes.Black, this.horizontal + 162,
                        this.vertical + 324 + kivotz);
                }
                e.Graphics.DrawString("טורים",
                    new Font("Microsoft Sans Serif", 11f, FontStyle.Regular,
                    GraphicsUnit.Point, ((byte)(177))),
                    Brushes.Black, this.horizontal + 231,
                    this.vertical + 348 + kivotz);
                e.Graphics.DrawString(this.fl.getTorNum().ToString(),
                    new Font("Microsoft Sans Serif", 11f, FontStyle.Regular,
                    GraphicsUnit.Point, ((byte)(177))),
                    Brushes.Black, this.horizontal + 160,
                    this.vertical + 348 + kivotz);
                e.Graphics.DrawString("מחיר",
                    new Font("Microsoft Sans Serif", 11f, FontStyle.Regular,
                    GraphicsUnit.Point, ((byte)(177))),
                    Brushes.Black, this.horizontal + 237,
                    this.vertical + 372 + kivotz);
                e.Graphics.DrawString(this.fl.getCost(),
                    new Font("Microsoft Sans Serif", 11f, FontStyle.Regular,
                    GraphicsUnit.Point, ((byte)(177))),
                    Brushes.Black, this.horizontal + 160,
                    this.vertical + 372 + kivotz);
                e.Graphics.DrawString("שח",
                    new Font("Microsoft Sans Serif", 11f, FontStyle.Regular,
                    GraphicsUnit.Point, ((byte)(177))),
                    Brushes.Black, this.horizontal + 80,
                    this.vertical + 372 + kivotz);
                e.Graphics.DrawString("www.betslip-print.example",
                    new Font("Microsoft Sans Serif", 16f, FontStyle.Regular,
                    GraphicsUnit.Point, ((byte)(177))),
                    Brushes.Black, this.horizontal + 5,
                    this.vertical + 372 + kivotz + 30);
        }

        /// <summary>
        /// Variant for the five-size layout: up to twelve blocks in two columns, six bands, and no
        /// extra 14-pixel margin.
        /// </summary>
        private Point[] getPoints5(int i, byte x)
        {
            int[] p = new int[] { 
				0, 0, 0x19, 0, 50, 0, 0x4b, 0, 0, 15, 0x19, 15, 50, 15, 0x4b, 15, 100, 15, 0x7d, 15, 
				0, 0x1d, 0x19, 0x1d, 50, 0x1d, 0x4b, 0x1d, 100, 0x1d, 0x7d, 0x1d, 0, 0x2c, 0x19, 0x2c, 
				50, 0x2c, 0x4b, 0x2c, 100, 0x2c, 0x7d, 0x2c, 0, 0x3b, 0x19, 0x3b, 50, 0x3b, 0x4b, 0x3b, 
				100, 0x3b, 0x7d, 0x3b, 0, 0x49, 0x19, 0x49, 50, 0x49, 0x4b, 0x49, 100, 0x49, 0x7d, 0x49, 
				0, 0x57, 0x19, 0x57, 50, 0x57, 0x4b, 0x57, 100, 0x57, 0x7d, 0x57, 0, 0x66, 0x19, 0x66, 
				50, 0x66, 0x4b, 0x66, 100, 0x66, 0x7d, 0x66, 0, 0x74, 0x19, 0x74, 50, 0x74
             };
            Point[] pointArray = new Point[2];
            x = (byte)(x - 1);
            int col = i % 2;
            // Bands start at 0 and step by 130, 130, 145, 130 and 130. Example: i = 7 gives col 1
            // and j = 405. An index above 11 falls back to band 0.
            int j = 0;
            if (i == 2 || i == 3)
                j += 130;
            if (i == 4 || i == 5)
                j += 260;
            if (i == 6 || i == 7)
                j += 405;
            if (i == 8 || i == 9)
                j += 535;
            if (i == 10 || i == 11)
                j += 665;
            // Without the + 14 used elsewhere, number 1 in block 0 sits exactly at (horizontal,
            // vertical).
            pointArray[0] = new Point(this.horizontal + 148 * col + p[x * 2], p[(x * 2) + 1] + this.vertical + j);
            pointArray[1] = new Point(this.horizontal + 148 * col + (p[x * 2]) + 12, p[(x * 2) + 1] + this.vertical + j);
            return pointArray;
        }

        /// <summary>
        /// Same steps as print6, but through getPoints5, so up to twelve rows each get their own
        /// block.
        /// </summary>
        protected virtual void print5(byte[][] torim, PrintPageEventArgs e)
        {
            Pen pen = new Pen(Color.Black, 4f);
            for (int col = 0; col < torim.Length; col++)
            {
                for (int i = 0; i < torim[col].Length; i++)
                {
                    Point[] points = this.getPoints5(col, torim[col][i]);
                    e.Graphics.DrawLine(pen, points[0], points[1]);
                }
            }

            e.Graphics.DrawString(
                this.tofes.num.ToString(), new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(177))),
                Brushes.Black, this.horizontal + 10, 2);

            e.Graphics.DrawString("www.betslip-print.example",
                new Font("Microsoft Sans Serif", 11f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(177))), Brushes.Black, this.horizontal + 50, 4);
        }

        /// <summary>
        /// Summary page for the five-size layout; unlike the other P methods it is private and not
        /// virtual, so a subclass cannot replace it.
        /// </summary>
        private void printP5(PrintPageEventArgs e)
        {
            Pen pen = new Pen(Color.Black, 4f);
            for (int i = 0; i < this.fl.maxSidori; i++)
            {
                Point[] points = this.getPoints5(0, this.fl.seder[i]);
                e.Graphics.DrawLine(pen, points[0], points[1]);
            }
            // The label rows below use the same offsets as printPRav: 0xa2 is 162, 0xcc is 204,
            // 0xe4 is 228, 0xfc is 252, 0xe7 is 231 and 0xed is 237.
            e.Graphics.DrawString("www.betslip-print.example", new Font("Microsoft Sans Serif", 11f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(177))), Brushes.Black, this.horizontal + 50, 3);

            e.Graphics.DrawString("מספרים ", new Font("Microsoft Sans Serif", 11f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(177))), Brushes.Black, this.horizontal + 220,
                this.vertical + 180);
            e.Graphics.DrawString(this.fl.lMark0.Text, new Font("Microsoft Sans Serif", 11f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(177))), Brushes.Black, this.horizontal + 190,
                this.vertical + 180);
            e.Graphics.DrawString("קבועים", new Font("Microsoft Sans Serif", 11f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(177))), Brushes.Black, this.horizontal + 120,
                this.vertical + 180);
            e.Graphics.DrawString(this.fl.lKvoeim0.Text, new Font("Microsoft Sans Serif", 11f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(177))), Brushes.Black, this.horizontal + 90,
                this.vertical + 180);
            // Same precondition as printPRav: the label must contain the marker string with 15
            // characters from it.
            if (this.fl.lShita0.Text != "")
            {
                string shitot = fl.lShita0.Text.Substring(fl.lShita0.Text.IndexOf("תנאי"), 15);
                e.Graphics.DrawString(shitot, new Font("Microsoft Sans Serif", 11f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(177))), Brushes.Black, this.horizontal + 0xa2,
                    this.vertical + 0xcc);
            }
            e.Graphics.DrawString("טורים", new Font("Microsoft Sans Serif", 11f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(177))), Brushes.Black, this.horizontal + 0xe7,
                this.vertical + 0xe4);
            e.Graphics.DrawString(this.fl.getTorNum().ToString(), new Font("Microsoft Sans Serif", 11f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(177))),
                Brushes.Black, this.horizontal + 160,
                this.vertical + 0xe4);
            e.Graphics.DrawString("מחיר", new Font("Microsoft Sans Serif", 11f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(177))), Brushes.Black, this.horizontal + 0xed,
                this.vertical + 0xfc);
            e.Graphics.DrawString(this.fl.getCost(), new Font("Microsoft Sans Serif", 11f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(177))),
                Brushes.Black, this.horizontal + 160,
                this.vertical + 0xfc);
            e.Graphics.DrawString("שח", new Font("Microsoft Sans Serif", 11f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(177))), Brushes.Black, this.horizontal + 80,
                this.vertical + 0xfc);

            // Unlike printPRav, this page draws no size ellipse; it ends with the closing line at
            // vertical + 282.
            e.Graphics.DrawString("www.betslip-print.example", new Font("Microsoft Sans Serif",
                16f, FontStyle.Regular,
                GraphicsUnit.Point, ((byte)(177))),
                Brushes.Black, this.horizontal + 5,
                this.vertical + 252+30);

        }

        /// <summary>
        /// The first and the last page to print: those the user chose in the print dialog when
        /// some pages were chosen, else every page the document allows.
        /// </summary>
        protected int firstPage()
        {
            PrinterSettings s = this.printDocument1.PrinterSettings;
            return s.PrintRange == PrintRange.SomePages ? s.FromPage : s.MinimumPage;
        }

        /// <summary>
        /// Counterpart of firstPage; the event handler compares tofes.num against it to decide
        /// whether more pages follow.
        /// </summary>
        protected int lastPage()
        {
            PrinterSettings s = this.printDocument1.PrinterSettings;
            return s.PrintRange == PrintRange.SomePages ? s.ToPage : s.MaximumPage;
        }

        /// <summary>
        /// Called once per printed page. Page numbers are tofes.num + 1, so num counts from 0; the
        /// size is read first because both branches use it to choose the layout.
        /// </summary>
        protected virtual void printDocument1_PrintPage(object sender, PrintPageEventArgs e)
        {
            int tof = this.fl.getShitaTofesSize();
            if (this.tofes.isNext())
            {
                // Groups outside the chosen range are still taken from Tofes but not drawn, so
                // later groups keep their page numbers.
                if ((this.tofes.num + 1 >= this.firstPage()) &&
                    (this.tofes.num + 1 <= this.lastPage()))
                {
                    // The size tests do not overlap: 4 or above 6 picks the single-block layout, 6
                    // picks six blocks and 5 picks the twelve-block layout. Example: size 8 calls
                    // printRav. For sizes 1 to 3 nothing is drawn, and nextTofes is not called
                    // here.
                    if (tof > 6 || tof == 4)
                    {
                        this.printRav(this.tofes.nextTofes(), e);
                    }
                    if (tof == 6)
                    {
                        this.print6(this.tofes.nextTofes(), e);
                    }
                    if (tof == 5)
                    {
                        this.print5(this.tofes.nextTofes(), e);
                    }
                }
                else
                {
                    // Consumes the group without drawing it, leaving the page blank.
                    this.tofes.nextTofes();
                }
                // The job stops once num reaches the last page, even if slips remain.
                e.HasMorePages = (this.lastPage() > this.tofes.num);
            }
            else
            {
                // Reached when Tofes is already empty on entry: the page becomes the summary page,
                // using the same size split as above.
                if (tof > 6 || tof == 4)
                {
                    this.printPRav(e);
                }
                if (tof == 6)
                {
                    this.printP6(e);
                }
                if (tof == 5)
                {
                    this.printP5(e);
                }
                // The summary page is always the last page of the job.
                e.HasMorePages = false;
            }
        }

        /// <summary>
        /// Entry point for printing; it needs the FLoto constructor, because it uses fl,
        /// printDialog1 and printDocument1.
        /// </summary>
        protected internal virtual void print()
        {            
            // A new Tofes makes every job start from group 0, even after an earlier job was cut
            // short.
            this.tofes = new Tofes(this.fl);
            DialogResult result = this.printDialog1.ShowDialog();
            if (result == DialogResult.OK)
            {
                // Guards an inverted range: From 5, To 3 becomes From 5, To 5, so lastPage is
                // never below firstPage.
                if (this.printDocument1.PrinterSettings.ToPage < this.printDocument1.PrinterSettings.FromPage)
                {
                    this.printDocument1.PrinterSettings.ToPage = this.printDocument1.PrinterSettings.FromPage;
                }
                try
                {
                    // Moves ahead until num + 1 reaches the first chosen page. Example: with
                    // FromPage 3 it takes groups while num + 1 is 1 or 2, stopping at num 2.
                    // Stopping early when groups run out leads straight to the summary page.
                    while (this.tofes.isNext() && (this.tofes.num + 1 < this.firstPage()))
                    {
                        this.tofes.nextTofes();
                    }
                    // Print raises PrintPage repeatedly until a handler sets HasMorePages to
                    // false; exceptions from the handlers and the printer reach the catch below.
                    this.printDocument1.Print();
                }
                catch (Exception exc)
                {
                    MessageBox.Show(exc.Message);
                }
            }
        }
    }
}
