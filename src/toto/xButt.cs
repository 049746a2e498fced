/*
 * Paints a small hand-cursor cell whose text and border take their colours from shared GameCtrl
 * tables indexed by tag. It also draws an optional ring or bar, chosen by sidori, d and k. Callers
 * set these fields and Text, and each repaint reads them afresh. Key presses are only echoed to
 * debug output.
 */
namespace zennoLin.toto
{
    using System.ComponentModel;
    using System.Drawing;
    using System.Drawing.Drawing2D;
    using System.Windows.Forms;

    public class xButt : UserControl
    {
        internal int num;
        internal int sidori;
        internal bool k;
        internal bool d;
        internal int tag;
        private IContainer components;

        public xButt()
        {
            this.sidori = 0;
            this.InitializeComponent();
        }

        public xButt(int num)
        {
            this.sidori = 0;
            this.num = num;
            this.InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            base.SuspendLayout();
            base.Cursor = Cursors.Hand;
            this.Name = "xButt";
            base.KeyPress += new KeyPressEventHandler(this.xButt_KeyPress);
            base.ResumeLayout(false);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            // tag must be a valid index into both GameCtrl.tagBrush and GameCtrl.tagColor.
            Brush brush = GameCtrl.tagBrush[this.tag];
            Pen pen = new Pen(GameCtrl.tagColor[this.tag], 1f);
            if (this.k)
            {
                pen.Color = Color.Black;
            }
            // A mark is drawn only for sidori 1 or 2 while k is off. With sidori 0 and k off, the
            // else branch paints the text FloralWhite. Any sidori above 2 draws no mark but keeps
            // the tag-coloured text.
            if ((this.sidori > 0) && !this.k)
            {
                // num enlarges the mark: 6 for sidori 1 and 3 for sidori 2.
                int num = 0;
                if (this.sidori == 1)
                {
                    num += 6;
                }
                if (this.sidori == 2)
                {
                    num += 3;
                }
                if (this.sidori == 2)
                {
                    if (this.d)
                    {
                        // With num 3, integer halving gives 1, so the ellipse is 18 wide and 19
                        // high, starting at (W/2 - 8, H/2 - 7).
                        e.Graphics.DrawEllipse(pen, (this.Width / 2) - 7 - (num / 2), (this.Height / 2) - (4 + num), (0x10 + (num / 2)) + (num / 2), 0x10 + num);
                    }
                    else
                    {
                        // Without d, sidori 2 draws a horizontal bar 8 pixels long at H/2 - 6.
                        e.Graphics.DrawLine(pen, (int) ((this.Width / 2) - 1), (int) ((this.Height / 2) - (3 + num)), (int) ((this.Width / 2) + 7), (int) ((this.Height / 2) - (3 + num)));
                    }
                }
                if (this.sidori == 1)
                {
                    // With num 6 this ring is 22 by 22, starting at (W/2 - 10, H/2 - 10).
                    e.Graphics.DrawEllipse(pen, (this.Width / 2) - 7 - (num / 2), (this.Height / 2) - (4 + num), (0x10 + (num / 2)) + (num / 2), 0x10 + num);
                }
            }
            else
            {
                brush = Brushes.FloralWhite;
            }
            // Applied after the branch above, so k overrides both the tag brush and FloralWhite
            // and the text turns black.
            if (this.k)
            {
                brush = Brushes.Black;
            }
            using (Font font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Bold | FontStyle.Italic, GraphicsUnit.Point, 0xb1))
                e.Graphics.DrawString(this.Text, font, brush, new PointF((float) ((this.Width / 2) - 5), (float) ((this.Size.Height / 2) - 4)));
            // The border is inset by one pixel and reaches W - 1 and H - 1; it always uses the tag
            // colour, even when k is set.
            using (Pen border = new Pen(GameCtrl.tagColor[this.tag]))
                e.Graphics.DrawRectangle(border, 1, 1, this.Width - 2, this.Height - 2);
            pen.Dispose();
        }

        private void xButt_KeyPress(object sender, KeyPressEventArgs e)
        {
            System.Diagnostics.Debug.WriteLine(e.KeyChar + "");
        }
    }
}
