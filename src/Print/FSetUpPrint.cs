/*
 * Marks grid cells on an image by click. The picture box shows a working Bitmap, bmp; getColor
 * samples one row of it per image to learn a background and a grid color. Each click is mapped
 * into bitmap pixels through the ratios and offsets that setZoom or VisibleChanged keep in step
 * with the box, then centred between the nearest grid lines by findLocation and stamped with the
 * 7x7 pattern X. Loading and rotating replace or turn bmp and recompute those ratios, since every
 * mapping step reads them.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace zennoLin.Print
{
    public class FSetUpPrint : Form
    {
        /// <summary>
        /// The 7x7 mark pattern: cells holding 1 are painted black on each click, forming an X
        /// shape.
        /// </summary>
        private byte[,] X = new byte[,]
        {
            {1, 1, 0, 0, 0, 1, 1},
            {1, 1, 0, 0, 0, 1, 1},
            {0, 1, 1, 1, 1, 1, 0},
            {0, 0, 1, 1, 1, 0, 0},
            {0, 1, 1, 1, 1, 1, 0},
            {1, 1, 0, 0, 0, 1, 1},
            {1, 1, 0, 0, 0, 1, 1}
        };

        private float xDpi;
        private float yDpy;
        /// <summary>
        /// Bitmap pixels per screen pixel along each axis; in Zoom mode both hold the same value.
        /// </summary>
        private double xRatio;
        private double yRatio;
        /// <summary>
        /// Screen margin, in box pixels, between the box edge and the drawn image; it is 0 while
        /// the image is stretched.
        /// </summary>
        private int xOff;
        private int yOff;
        /// <summary>
        /// Set by getColor to the most common and the second most common color cluster on the
        /// sampled row.
        /// </summary>
        private rgb bColor;
        private rgb gridColor;
        /// <summary>
        /// The copy that is shown, turned and drawn on; all pixel reads and marks use it, not the
        /// file.
        /// </summary>
        private Bitmap bmp;
        private int rtl = -1;
        private String signs = "X#*$@-_=";
        private char sign = 'X';
        private System.Collections.ArrayList poss = new System.Collections.ArrayList();
        /// <summary>
        /// True once getColor has run for the current image; LoadForm_FileOk clears it.
        /// </summary>
        private bool guard;

        private System.ComponentModel.IContainer components;
        private ToolStrip toolStrip1;
        private ToolStripButton toolStripButton1;
        private OpenFileDialog LoadForm;
        private ToolStripButton toolStripRotate;
        private Splitter splitter1;
        private PictureBox pictureBox1;

        struct rgb
        {
            internal byte R;
            internal byte G;
            internal byte B;
        }
        public FSetUpPrint()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Returns the index of the largest positive count, then overwrites that count with -1 so a
        /// second call yields the runner-up. The scan stops at the first 0 because getColor fills
        /// clusters in order and leaves the rest at 0. Ties keep the lower index: {5, 9, 9, 0}
        /// returns 1, then 2. With only one cluster, the second call finds nothing above 0 and
        /// returns 0 again, so both colors come out the same.
        /// </summary>
        private int getMax(int[] m)
        {
            int r=0;
            int ri=0;

            for (int i = 0; i < m.Length; i++)
            {
                if (m[i] > r)
                {
                    r = m[i];
                    ri = i;
                }
                if (m[i] == 0) break;
            }
            m[ri] = -1;
            return ri;
        }

        /// <summary>
        /// Runs once per image because of `guard` (loading an image clears it). Clusters the pixels of the image's middle row by
        /// color, allowing less than 70 per channel. The most common cluster becomes the
        /// background, the second the grid color. Up to 1000 clusters fit.
        /// </summary>
        private void getColor()
        {
            if (guard) return;
            guard = true;
            // The mid-height screen row mapped into the bitmap; while stretched yOff is 0, so a
            // 539 px box with yRatio 2 samples row (269 - 0) * 2 = 538.
            int r = (int)((pictureBox1.Height / 2 - yOff) * yRatio);
            
            rgb[] rgb = new rgb[1000];
            int[] count = new int[1000];
            int num = 0;
            for (int i = 0; i < bmp.Width; i++)
            {
                Color p = bmp.GetPixel(i, r);
                Boolean found = false;
                for (int j = 0; j < num; j++)
                {
                    // A pixel joins the first cluster whose seed differs by under 70 in every
                    // channel; the seed is never averaged, so (100,100,100) joins a (40,40,40)
                    // cluster but (110,100,100) does not.
                    if (Math.Abs(p.R - rgb[j].R) < 70 && Math.Abs(p.G - rgb[j].G) < 70 && Math.Abs(p.B - rgb[j].B) < 70)
                    {
                        count[j]++;
                        found = true;
                        break;
                    }
                }
                if (!found)
                {
                    rgb[num].R = p.R;
                    rgb[num].G = p.G;
                    rgb[num].B = p.B;
                    count[num] = 1;
                    num++;
                }
                found = false;
            }
            // The order of these two calls matters: the first marks the largest count -1, so the
            // second picks the next one.
            bColor=rgb[getMax(count)];
            gridColor = rgb[getMax(count)];
        }
        



        /// <summary>
        /// Maps a click to bitmap pixels, then looks up to 19 px each way for the nearest pixel
        /// closer to the grid color than to the background. It centers first horizontally, then
        /// vertically from the new X. Without a hit on both sides (an edge cell, or no grid found) the
        /// clicked coordinate stays; the search reads no pixel outside the bitmap.
        /// </summary>
        private Point findLocation(Point p0)
        {
            Point p;
            p = new Point();
            // The box may have been resized since the image was loaded or turned.
            setZoom();
            Rectangle b = new Rectangle(Point.Empty, bmp.Size);
            // Screen point to bitmap pixel: with xOff 0 and xRatio 2.5, a click at x=40 becomes
            // (40 - 0) * 2.5 = 100.
            p0.X = (int)((p0.X - xOff) * xRatio);
            p0.Y = (int)((p0.Y - yOff) * yRatio);
            int xm = -1;
            int xp = -1;
            // Steps outward from 1 to 19 px on both sides at once; each side keeps its first hit,
            // because the -1 test stops later pixels from overwriting it.
            for (int i = 1; i < 20; i++)
            {
                if (xp == -1 && b.Contains(p0.X + i, p0.Y))
                {
                    Color p1 = bmp.GetPixel(p0.X + i, p0.Y);
                    // Sum of absolute channel differences; a pixel counts as grid when it is
                    // nearer the grid color than the background by this measure.
                    int d1 = Math.Abs(p1.R - gridColor.R) + Math.Abs(p1.G - gridColor.G) + Math.Abs(p1.B - gridColor.B);
                    int d2 = Math.Abs(p1.R - bColor.R) + Math.Abs(p1.G - bColor.G) + Math.Abs(p1.B - bColor.B);
                    if (d1 < d2)
                    {
                        xp = p0.X + i;
                    }
                }
                if (xm == -1 && b.Contains(p0.X - i, p0.Y))
                {
                    Color p2 = bmp.GetPixel(p0.X - i, p0.Y);
                    int d3 = Math.Abs(p2.R - gridColor.R) + Math.Abs(p2.G - gridColor.G) + Math.Abs(p2.B - gridColor.B);
                    int d4 = Math.Abs(p2.R - bColor.R) + Math.Abs(p2.G - bColor.G) + Math.Abs(p2.B - bColor.B);
                    if (d3 < d4)
                    {
                        xm = p0.X - i;
                    }
                }
            }
            // Midpoint of the two hits by integer division: hits at 107 and 92 give (107 + 92) / 2
            // = 99.
            p.X = xp == -1 || xm == -1 ? p0.X : (xp + xm) / 2;
            xp = -1;
            xm = -1;
            // The vertical search runs along the new column, and xp and xm are reused to hold Y
            // values.
            p0.X = p.X;
            for (int i = 1; i < 20; i++)
            {
                if (xp == -1 && b.Contains(p0.X, p0.Y + i))
                {
                    Color p1 = bmp.GetPixel(p0.X, p0.Y+i);
                    int d1 = Math.Abs(p1.R - gridColor.R) + Math.Abs(p1.G - gridColor.G) + Math.Abs(p1.B - gridColor.B);
                    int d2 = Math.Abs(p1.R - bColor.R) + Math.Abs(p1.G - bColor.G) + Math.Abs(p1.B - bColor.B);
                    if (d1 < d2)
                    {
                        xp = p0.Y + i;
                    }
                }
                if (xm == -1 && b.Contains(p0.X, p0.Y - i))
                {
                    Color p2 = bmp.GetPixel(p0.X, p0.Y-i);
                    int d3 = Math.Abs(p2.R - gridColor.R) + Math.Abs(p2.G - gridColor.G) + Math.Abs(p2.B - gridColor.B);
                    int d4 = Math.Abs(p2.R - bColor.R) + Math.Abs(p2.G - bColor.G) + Math.Abs(p2.B - bColor.B);
                    if (d3 < d4)
                    {
                        xm = p0.Y - i;
                    }
                }
            }
            p.Y = xp == -1 || xm == -1 ? p0.Y : (xp + xm) / 2;
            return p;
        }

        private void pictureBox1_MouseClick(object sender, MouseEventArgs e)
        {
            poss.Add(e.Location);
            Point pm=findLocation(e.Location);
            Rectangle b = new Rectangle(Point.Empty, bmp.Size);
            for (int i = 0; i < 7; i++)
            {
                for (int j = 0; j < 7; j++)
                {
                    // Each set pattern cell is smeared right and down by (int)ratio extra pixels,
                    // so the strokes stay visible when the image is shown shrunk; with xRatio 2.4,
                    // m runs 0 to 2 and the mark spans 9 bitmap pixels.
                    for (int m = 0; m < (int)xRatio + 1; m++)
                    {
                        for (int n = 0; n < (int)yRatio + 1; n++)
                        {
                            if (X[i, j] == 1 && b.Contains(pm.X - 2 + j + m, pm.Y - 2 + i + n))
                            {
                                // Offset -2 places the 7x7 mark so that its cell (2,2) sits on the
                                // found point; the part past the image's edge is left out.
                                bmp.SetPixel(pm.X - 2 + j + m, pm.Y - 2 + i + n, Color.Black);
                            }
                        }
                    }
                }
            }
            // Reassigning and refreshing redraws the box, since SetPixel changed bmp in place.
            pictureBox1.Image = bmp;
            pictureBox1.Refresh();
        }

        private void pictureBox1_LoadCompleted(object sender, AsyncCompletedEventArgs e)
        {
            bmp = new Bitmap(pictureBox1.Image);
        }

        /// <summary>
        /// For the opening image in StretchImage mode each axis gets its own ratio, and xOff and
        /// yOff keep their initial 0, which matches what setZoom gives for a stretched image;
        /// getColor relies on both when it picks its sample row.
        /// </summary>
        private void pictureBox1_VisibleChanged(object sender, EventArgs e)
        {
            bmp = new Bitmap(pictureBox1.Image);
            xDpi = pictureBox1.Image.HorizontalResolution;
            yDpy = pictureBox1.Image.VerticalResolution;
            xRatio = ((double)pictureBox1.Image.Width)/((double)pictureBox1.Width);
            yRatio = ((double)pictureBox1.Image.Height) / ((double)pictureBox1.Height);
            getColor();
        }

        /// <summary>
        /// The dialog is modal; the file itself is loaded in LoadForm_FileOk when the user
        /// confirms.
        /// </summary>
        private void toolStripButton1_Click(object sender, EventArgs e)
        {
            LoadForm.ShowDialog();
        }

        private void LoadForm_FileOk(object sender, System.ComponentModel.CancelEventArgs e)
        {
            LoadForm.OpenFile();

            // Copied into a 32-bit ARGB bitmap: Mono's libgdiplus crashes rotating a drawn 24/32-bit RGB one.
            bmp = new Bitmap(new Bitmap(LoadForm.FileNames[0]));
            pictureBox1.Image = bmp;
            // Zoom keeps the aspect ratio, so setZoom next computes one shared ratio and the
            // margins.
            pictureBox1.SizeMode = PictureBoxSizeMode.Zoom;
            // The ratios and colors must follow the loaded image, not the one the form opened with.
            setZoom();
            // Cleared before the call so getColor samples the new image instead of returning at
            // once.
            guard = false;
            getColor();
            pictureBox1.Refresh();
        }

        private void toolStripRotate_Click(object sender, EventArgs e)
        {
            // The working copy is turned and shown, so a click marks what is on screen.
            bmp.RotateFlip(RotateFlipType.Rotate90FlipNone);
            pictureBox1.Image = bmp;
            // Width and height swap after a quarter turn, so the ratios and margins are
            // recomputed.
            setZoom();
            pictureBox1.Refresh(); ;
        }

        /// <summary>
        /// StretchImage (the opening image) fills the box, each side by its own ratio. Zoom shows the
        /// image scaled by one factor, the larger of the two sides' ratios, and centred: the ratios
        /// take that factor and the offsets the margins around the image.
        /// </summary>
        private void setZoom()
        {
            xRatio = (double)bmp.Width / pictureBox1.Width;
            yRatio = (double)bmp.Height / pictureBox1.Height;
            if (pictureBox1.SizeMode == PictureBoxSizeMode.Zoom)
                xRatio = yRatio = Math.Max(xRatio, yRatio);
            // Margins centre the image: with a 934x539 box and a 1868x539 image in Zoom, both
            // ratios become 2, xOff = (934 - 934) / 2 = 0 and yOff = (539 - 269.5) / 2, truncated
            // to 134.
            xOff = (int)((pictureBox1.Width - bmp.Width / xRatio) / 2);
            yOff = (int)((pictureBox1.Height - bmp.Height / yRatio) / 2);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The toolbar buttons open the file dialog and turn the image, while the picture box fills
        /// the rest of the form. It starts in StretchImage with an image from the project resources
        /// and sends clicks, visibility changes and async-load events to the handlers above.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FSetUpPrint));
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.toolStripButton1 = new System.Windows.Forms.ToolStripButton();
            this.LoadForm = new System.Windows.Forms.OpenFileDialog();
            this.toolStripRotate = new System.Windows.Forms.ToolStripButton();
            this.splitter1 = new System.Windows.Forms.Splitter();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.toolStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // toolStrip1
            // 
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripButton1,
            this.toolStripRotate});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(937, 25);
            this.toolStrip1.TabIndex = 0;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // toolStripButton1
            // 
            this.toolStripButton1.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButton1.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton1.Image")));
            this.toolStripButton1.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton1.Name = "toolStripButton1";
            this.toolStripButton1.Size = new System.Drawing.Size(46, 22);
            this.toolStripButton1.Text = "Tfasim";
            this.toolStripButton1.Click += new System.EventHandler(this.toolStripButton1_Click);
            // 
            // LoadForm
            // 
            this.LoadForm.DefaultExt = "*.jpg,*.bmp";
            this.LoadForm.Filter = "\"FormFiles|*.jpg|or|*.bmp";
            this.LoadForm.InitialDirectory = ".";
            this.LoadForm.FileOk += new System.ComponentModel.CancelEventHandler(this.LoadForm_FileOk);
            // 
            // toolStripRotate
            // 
            this.toolStripRotate.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripRotate.Image = ((System.Drawing.Image)(resources.GetObject("toolStripRotate.Image")));
            this.toolStripRotate.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripRotate.Name = "toolStripRotate";
            this.toolStripRotate.Size = new System.Drawing.Size(44, 22);
            this.toolStripRotate.Text = "Ratate";
            this.toolStripRotate.Click += new System.EventHandler(this.toolStripRotate_Click);
            // 
            // splitter1
            // 
            this.splitter1.Location = new System.Drawing.Point(0, 25);
            this.splitter1.Name = "splitter1";
            this.splitter1.Size = new System.Drawing.Size(3, 539);
            this.splitter1.TabIndex = 2;
            this.splitter1.TabStop = false;
            // 
            // pictureBox1
            // 
            this.pictureBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pictureBox1.Image = global::zennoLin.Properties.Resources.totoPashot_001__2_;
            this.pictureBox1.Location = new System.Drawing.Point(3, 25);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(934, 539);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox1.TabIndex = 4;
            this.pictureBox1.TabStop = false;
            this.pictureBox1.MouseClick += new System.Windows.Forms.MouseEventHandler(this.pictureBox1_MouseClick);
            this.pictureBox1.VisibleChanged += new System.EventHandler(this.pictureBox1_VisibleChanged);
            this.pictureBox1.LoadCompleted += new System.ComponentModel.AsyncCompletedEventHandler(this.pictureBox1_LoadCompleted);
            // 
            // FSetUpPrint
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(937, 564);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.splitter1);
            this.Controls.Add(this.toolStrip1);
            this.Name = "FSetUpPrint";
            this.Text = "FSetUpPrint";
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
