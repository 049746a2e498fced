/*
 * A clickable number cell that draws its number in blue, or in white on a red disc when sidori is
 * above 0. The FCheck constructor registers the cell in that form's nb array under its number.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
namespace zennoLin.lotto
{
    public class numButt : UserControl
    {
        FCheck fc;
        internal int num;
        /// <summary>
        /// Paint state: above 0 is marked, 0 is plain, and -1 is set for non-positive numbers by
        /// the FCheck constructor.
        /// </summary>
        internal int sidori;
        private ToolTip toolTip1;
        private IContainer components;
        public numButt()
        {
            sidori = 0;
            InitializeComponent();
        }
        public numButt(int num)
        {
            sidori = 0;
            this.num = num;
            InitializeComponent();
        }
        public numButt(FCheck fc, int num)
        {
            this.fc=fc;
            this.num = num;
            if (num > 0)
            {
                // num must lie inside the bounds of fc.nb.
                fc.nb[num] = this;
                sidori = 0;
            }
            else
            {
                sidori = -1;
            }
            InitializeComponent();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            if (sidori > 0) e.Graphics.FillEllipse(Brushes.Red, 2, this.Size.Height / 2 - 9, 22, 22);
            Brush sc = Brushes.Blue;
            if (sidori > 0) sc = Brushes.White;
            using (Font f = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(177))))
            {
                e.Graphics.DrawString(num.ToString(), f, sc, new PointF(4, this.Size.Height / 2 - 5));
                // With state -1 and a positive number, the number is drawn again in white at the
                // same point, over the blue text.
                if (sidori == -1 && num > 0) e.Graphics.DrawString(num.ToString(), f, Brushes.White, new PointF(4, this.Size.Height / 2 - 5));
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new Container();
            this.toolTip1 = new ToolTip(this.components);
            this.SuspendLayout();
            this.Cursor = Cursors.Hand;
            this.Name = "numButt";
            this.Size = new Size(67, 70);
            this.toolTip1.SetToolTip(this, "הקלק בכדי לסמן מספר");
            this.ResumeLayout(false);
        }
    }
}
