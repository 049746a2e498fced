/*
 * Paints one row's game cell and turns key presses into calls on its owning GLine. GLine writes
 * the state fields (k, d, tag, lSize, sidori, num) and calls Refresh, and OnPaint reads them to
 * draw a left strip with the number, a pin box and a double-base box in the top row, and four tag
 * cells in the bottom row. Keys pass through PreviewKeyDown, KeyDown and KeyPress, which call
 * setK, dBase, setB, lxInsert, next and pre on gline.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace zennoLin.toto
{
    /// <summary>
    /// GLine genarated and augmented GUI
    /// </summary>
    [Serializable]
    public class GameCtrl : UserControl
    {
        /// <summary>
        /// ctor
        /// </summary>
        public GameCtrl()
        {
            InitializeComponent();
            this.ForeColor = Color.Blue;
            this.BackColor = Color.White;
        }

        /// <summary>
        /// ctor with number and owning line
        /// </summary>
        /// <param name="num"></param>
        /// <param name="g"></param>
        public GameCtrl(int num, GLine g)
        {
            // g must be non-null, since TabIndex is read from its num.
            gline = g;
            InitializeComponent();
            this.num = num;
            this.ForeColor = Color.Blue;
            this.BackColor = Color.White;
            this.TabIndex = gline.num;
        }
        /// <summary>
        /// paint event
        /// </summary>
        /// <param name="e"></param>
        protected override void OnPaint(PaintEventArgs e)
        {
            // Every pen, brush and font created here is disposed before returning; the static
            // Brushes and tagBrush entries are shared and left alone.
            Brush markBrush = new SolidBrush(markColor);
            Brush br = new SolidBrush(this.ForeColor);
            Font bold = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Bold, GraphicsUnit.Point, (byte)177);
            Font regular = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, (byte)177);
            //<button rect
            Brush br2 = Brushes.Silver;
            if (isK)
            {
                if (k)
                {
                    // Box positions are measured from the right edge: at width 72 the pin box
                    // starts at x 24 and the double-base box at x 36, the ranges that GLine's
                    // MouseUp tests.
                    e.Graphics.FillRectangle(Brushes.Black, this.Size.Width - 48, 1, 12, 14);
                }
                else
                {
                    e.Graphics.DrawRectangle(Pens.Gray, this.Size.Width - 48, 1, 12, 14);
                }
                if (k)
                    br2 = Brushes.White;
                e.Graphics.DrawString("ק", bold, br2, new RectangleF(new PointF(this.Size.Width - 46, 2), new SizeF(12, 15)));
            }
            if (d)
            {
                e.Graphics.FillRectangle(Brushes.Green, this.Size.Width - 36, 1, 12, 14);
            }
            else
            {
                e.Graphics.DrawRectangle(Pens.Gray, this.Size.Width - 36, 1, 12, 14);
            }
            br2 = Brushes.Silver;
            if (d) br2 = Brushes.White;
            e.Graphics.DrawString("כ", bold, br2, new RectangleF(new PointF(this.Size.Width - 34, 2), new SizeF(12, 15)));
            // The box to the right of the tag buttons shows sidori only when it is positive.
            e.Graphics.DrawRectangle(Pens.Gray, 48, 1, 24, 14);
            if (sidori > 0)
            {
                e.Graphics.DrawString(sidori.ToString(), regular, Brushes.Black, new RectangleF(new PointF(56, 2), new SizeF(24, 15)));
            }
            int i;
            // Draws the four tag cells at x 24 + i * 12 in the bottom row: the active cell is
            // filled with its colour and lettered in white, and the others are outlined and
            // lettered in their own colour. Only the first four letters of tagSt are used, and tag
            // must be 0 to 3 here and below or the arrays are indexed out of range.
            for (i = 3; i > -1; i--)
            {
                if (tag == i)
                {
                    e.Graphics.FillRectangle(tagBrush[i], 24 + i * 12 + 1, 16, 10, 13);
                    e.Graphics.DrawString("" + tagSt[i], regular, Brushes.White, new RectangleF(new PointF(24 + i * 12 + 1, 15), new SizeF(12, 15)));
                }
                else
                {
                    e.Graphics.DrawRectangle(Pens.Gray, 24 + i * 12, 15, 12, 14);
                    e.Graphics.DrawString("" + tagSt[i], regular, tagBrush[i], new RectangleF(new PointF(24 + i * 12 + 1, 15), new SizeF(12, 15)));
                }
            }
            // The outer border takes the current tag's colour.
            using (Pen border = new Pen(tagColor[tag],1))
                e.Graphics.DrawRectangle(border, 24, 1, this.Size.Width-25, this.Size.Height  - 2);
            /////////// g1 2 x////////////////
            markBrush.Dispose();
            // The left strip is black when pinned, markColor when there are no picks (lSize 0),
            // and the tag colour otherwise.
            if (k)
            {
                markBrush = new SolidBrush(Color.Black);
            }
            else
                if (lSize == 0)
                {
                    markBrush = new SolidBrush(markColor);
                }
                else
                    markBrush = tagBrush[tag];
            e.Graphics.FillRectangle(markBrush, 0, 1, 23, 30);
            // Only brushes made here are disposed; a tagBrush entry comes from the shared system
            // Brushes, which must not be disposed.
            if (markBrush != tagBrush[tag]) markBrush.Dispose();
            // Draws short lines in reverseColor at the strip's left corners.
            Pen p = new Pen(reverseColor);
            e.Graphics.DrawLine(p, new Point(0, 0), new Point(0, 2));
            e.Graphics.DrawLine(p, new Point(0, 1), new Point(1, 1));
            e.Graphics.DrawLine(p, new Point(0, this.Height - 2), new Point(0, this.Height));
            e.Graphics.DrawLine(p, new Point(0, this.Height - 1), new Point(1, this.Height - 1));
            p.Dispose();
            br.Dispose();
            br = new SolidBrush(this.ForeColor);
            // The row number is drawn in bold, 5 pixels above the vertical middle.
            e.Graphics.DrawString(num.ToString(), bold, br, new PointF(4, (this.Size.Height / 2) - 5));
            br.Dispose();
            bold.Dispose();
            regular.Dispose();
        }

        /// <summary>
        /// designer nothing
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.SuspendLayout();
            // 
            // GameCtrl
            // 
            this.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.Cursor = System.Windows.Forms.Cursors.Hand;
            this.Name = "GameCtrl";
            this.Size = new System.Drawing.Size(96, 32);
            this.toolTip1.SetToolTip(this, "הקלק: ק-קבוע, כ-בסיס כפול, א..ד לסימון בתים; ");
            this.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.GameCtrl_PreviewKeyDown);
            this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.GameCtrl_KeyPress);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.GameCtrl_KeyDown);
            this.ResumeLayout(false);

        }

        #endregion
        internal System.Windows.Forms.Label lNum;
        private ToolTip toolTip1;

        //static public colors
        internal static Color[] tagColor = { Color.SlateBlue , Color.Crimson, Color.DarkOrange, Color.Purple };
        /// <summary>
        /// Indexed by tag, 0 to 3, together with tagColor, so both arrays must keep four entries in
        /// matching order.
        /// </summary>
        internal static Brush[] tagBrush = { Brushes.SlateBlue, Brushes.Red, Brushes.DarkOrange, Brushes.Purple };
        private static string tagSt = "אבגדה";

        //membars
        internal bool isTag = false;
        internal bool isSidory = false;
        /// <summary>
        /// Holds the pick count, copied from GLine.order[0] by orderView.
        /// </summary>
        internal int lSize; //state variable
        internal bool k , d ; //2 tottle buttons state
        /// <summary>
        /// tag is the row's selected tag (0 to 3); sidori is the number shown in the top box when
        /// it is positive.
        /// </summary>
        internal int tag ,sidori; //kind and sidori state 
        internal Color borderColor = System.Drawing.Color.IndianRed;
        internal Color markColor = System.Drawing.Color.Green;
        internal Color reverseColor = Color.White;
        internal int num; //identyfier
        internal GLine gline; //part of

        /// <summary>
        /// When false, OnPaint skips drawing the pin box.
        /// </summary>
        internal bool isK = true ;

        /// <summary>
        /// input detect
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void GameCtrl_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Each action accepts one Hebrew letter and one Latin letter in either case; pin and
            // double base are forwarded unchanged.
            if (e.KeyChar == 'ק' || e.KeyChar == 'e' || e.KeyChar == 'E') gline.setK();
            if (e.KeyChar == 'כ' || e.KeyChar == 'f' || e.KeyChar == 'F') gline.dBase();

            // The first tag key always yields tag 0. Each of the other tag keys sets its tag, or
            // returns it to 0 if it is already set, and setB then notifies the row and the table.
            if (e.KeyChar == 'א' || e.KeyChar == 't' || e.KeyChar == 'T')
            {
                if (gline.b == 0) gline.b = 0;
                else
                    gline.b = 0;
                gline.setB(gline.b);
            }
            if (e.KeyChar == 'ב' || e.KeyChar == 'c' || e.KeyChar == 'C')
            {
                if (gline.b == 1) gline.b = 0;
                else
                    gline.b = 1;
                gline.setB(gline.b);
            }
            if (e.KeyChar == 'ג' || e.KeyChar == 'd' || e.KeyChar == 'D')
            {
                if (gline.b == 2) gline.b = 0;
                else
                    gline.b = 2;
                gline.setB(gline.b);
            }
            if (e.KeyChar == 'ד' || e.KeyChar == 's' || e.KeyChar == 'S')
            {
                if (gline.b == 3) gline.b = 0;
                else
                    gline.b = 3;
                gline.setB(gline.b);
            }

        }
        /// <summary>
        /// detect input up event
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void GameCtrl_KeyUp(object sender, KeyEventArgs e)
        {
        }
        /// <summary>
        /// detect input down event
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void GameCtrl_KeyDown(object sender, KeyEventArgs e)
        {
            // F1 and F2 both pin, and F3 and F4 both toggle double base.
            if (e.KeyCode == Keys.F1) gline.setK();
            if (e.KeyCode == Keys.F2) gline.setK();
            if (e.KeyCode == Keys.F3) gline.dBase();
            if (e.KeyCode == Keys.F4) gline.dBase();
            // Digit keys toggle outcomes through lxInsert: 1 inserts value 1, both 2 and the X key
            // insert value 4, and 3 inserts value 2.
            if (e.KeyCode == Keys.D1 || e.KeyCode == Keys.NumPad1)
            {
                gline.lxInsert(1);
            }
            if (e.KeyCode == Keys.D2 || e.KeyCode == Keys.X || e.KeyCode == Keys.NumPad2)
            {
                gline.lxInsert(4);
            }
            if (e.KeyCode == Keys.D3 || e.KeyCode == Keys.NumPad3)
            {
                gline.lxInsert(2);
            }
            // Return, Down and Tab move to the next row and Up moves to the previous one, wrapping
            // at both ends.
            if (e.KeyCode == Keys.Return) gline.next();
            if (e.KeyCode == Keys.Down) gline.next();
            if (e.KeyCode == Keys.Up) gline.pre();
            if (e.KeyCode == Keys.Tab) gline.next();
            // Delete and Backspace remove the most recent pick by re-inserting its value, which
            // lxInsert toggles off. Example: order {2, 1, 4, 0} re-inserts 4 and leaves {1, 1, 0,
            // 0}.
            if (e.KeyCode == Keys.Delete || e.KeyCode == Keys.Back)
                if (gline.order[0] > 0)
                    gline.lxInsert(gline.order[gline.order[0]]);
            // Marks every key as handled, including keys that no branch used.
            e.Handled = true;
        }
        private void GameCtrl_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            // Flags every key as an input key, so Tab, Return and the arrow keys reach KeyDown
            // instead of moving focus between controls.
            e.IsInputKey = true;
        }

    }
}
