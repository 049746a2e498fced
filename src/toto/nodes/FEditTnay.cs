/*
 * A fixed-size editor with one outcome combo box and one team label per marked line, and a range
 * picker below them. Each box text change, unless the button flag is set, runs count(). count()
 * encodes every filled row into basis as bits (1 for "1", 2 for X, 4 for "2", with doubles as
 * their sums) and lists those rows in index. The handler then refills comboBox1 with 0..length
 * and, through it, comboBox2 with min..length. Preset buttons and setTnayNode fill many boxes with
 * the flag set and clear it before one last change, so the rebuild runs once.
 */
namespace zennoLin.toto.nodes
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    public class FEditTnay : Form
    {
        private Container components;
        private Label label1;
        protected internal ComboBox comboBox1;
        private Label label2;
        protected internal ComboBox comboBox2;
        private GroupBox buttom;
        private GroupBox top;
        internal int length;
        /// <summary>
        /// The row arrays are sized from MasterTable.marked at construction, and every loop over
        /// them uses that same bound.
        /// </summary>
        private Label[] label = new Label[MasterTable.marked];
        /// <summary>
        /// While true, box text changes skip the rebuild in FEditTnay_SelectedIndexChanged; bulk
        /// updates set it and clear it before one final change.
        /// </summary>
        private bool button;
        private ComboBox[] box = new ComboBox[MasterTable.marked];
        protected internal Button bOk;
        protected Button tnay2;
        protected Button tnayx;
        protected Button tnay1;
        protected Button tnayb3;
        protected Button tnayb2;
        protected Button tnayb1;
        /// <summary>
        /// Each preset button sets this to its own label, and any manual rebuild sets it back to
        /// the default.
        /// </summary>
        internal string st = "תנאי";
        /// <summary>
        /// basis is indexed by row and holds the bit code; index holds the rows counted by count(),
        /// packed from position 0, and length says how many of them are valid.
        /// </summary>
        internal byte[] basis = new byte[MasterTable.marked];
        internal byte[] index = new byte[MasterTable.marked];

        /// <summary>
        /// The boxes are created here but are only positioned and added to Controls in Load. Their
        /// items 0–5 line up with the bit codes through the numArray tables used below, and item 6
        /// is never counted.
        /// </summary>
        public FEditTnay()
        {
            this.InitializeComponent();
            for (int i = 0; i < MasterTable.marked; i++)
            {
                this.box[i] = new ComboBox();
                this.box[i].Font = new Font("Microsoft Sans Serif", 13f, FontStyle.Regular, GraphicsUnit.Point, 0xb1);
                this.box[i].ItemHeight = 0x14;
                this.box[i].Items.AddRange(new object[] { "1", "X", "2", "1X", "12", "X2", "אין" });
                this.box[i].TextChanged += new EventHandler(this.FEditTnay_SelectedIndexChanged);
            }
        }

        /// <summary>
        /// Only recomputes basis, index and length; the click neither closes the form nor sets a
        /// DialogResult.
        /// </summary>
        private void bOk_Click(object sender, EventArgs e)
        {
            this.count();
        }

        /// <summary>
        /// A row whose text is blank or the seventh item matches no case, so it is not added to
        /// index and basis[i] keeps its earlier value. Lowercase and reversed spellings map to the
        /// same codes, e.g. "21" gives 5 just like "12".
        /// </summary>
        private int count()
        {
            this.length = 0;
            for (int i = 0; i < MasterTable.marked; i++)
            {
                string text = this.box[i].Text;
                if (text == null)
                {
                    continue;
                }
                switch (text)
                {
                    case "1":
                    {
                        this.index[this.length] = (byte) i;
                        this.basis[i] = 1;
                        this.length++;
                        break;
                    }
                    case "x":
                    case "X":
                    {
                        this.index[this.length] = (byte) i;
                        this.basis[i] = 2;
                        this.length++;
                        break;
                    }
                    case "2":
                    {
                        this.index[this.length] = (byte) i;
                        this.basis[i] = 4;
                        this.length++;
                        break;
                    }
                    case "x1":
                    case "X1":
                    case "1x":
                    case "1X":
                    {
                        this.index[this.length] = (byte) i;
                        this.basis[i] = 3;
                        this.length++;
                        break;
                    }
                    case "12":
                    case "21":
                    {
                        this.index[this.length] = (byte) i;
                        this.basis[i] = 5;
                        this.length++;
                        break;
                    }
                    case "2X":
                    case "2x":
                    case "x2":
                    case "X2":
                    {
                        this.index[this.length] = (byte) i;
                        this.basis[i] = 6;
                        this.length++;
                        break;
                    }
                }
            }
            return this.length;
        }

        /// <summary>
        /// Offers max values from the chosen min up to length and preselects the last one: with
        /// length 5 and min 2 the items are 2..5 and index 3 selects max 5.
        /// </summary>
        private void comboBox1_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.comboBox2.Items.Clear();
            for (int i = this.comboBox1.SelectedIndex; i <= this.length; i++)
            {
                this.comboBox2.Items.Add("" + i);
            }
            this.comboBox2.SelectedIndex = this.length - this.comboBox1.SelectedIndex;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Rows are stacked 30 px apart under the top group box; button stays true so that clearing
        /// each box's text does not rebuild the range pickers.
        /// </summary>
        private void FEditTnay_Load(object sender, EventArgs e)
        {
            this.button = true;
            Label label = null;
            for (int i = 0; i < MasterTable.marked; i++)
            {
                this.box[i].Location = new Point(0, (i * 30) + 1 + this.top.Height);
                this.box[i].Size = new Size(0x48, 0x1c);
                this.box[i].TabIndex = i + 1;
                this.box[i].Text = "";
                this.box[i].Tag = i.ToString();
                base.Controls.Add(this.box[i]);
                label = new Label();
                label.Text = (i + 1).ToString();
                label.TextAlign = ContentAlignment.MiddleCenter;
                label.Size = new Size(20, 0x1c);
                label.Location = new Point(this.box[0].Size.Width + 1, ((1 + (i * 30)) + this.top.Height));
                label.ForeColor = Color.White;
                base.Controls.Add(label);
                this.label[i] = new Label();
                this.label[i].Size = new Size(200, 0x1c);
                this.label[i].Location = new Point((this.box[0].Size.Width + 1) + label.Width, ((1 + (i * 30)) + this.top.Height));
                this.label[i].BorderStyle = BorderStyle.FixedSingle;
                this.label[i].TextAlign = ContentAlignment.MiddleRight;
                this.label[i].BackColor = SystemColors.Info;
                // Each row label copies the team text from the same row of the main form's master
                // table.
                this.label[i].Text = FToto.form1.ft.masterTable1.line[i].lteam.Text;
                base.Controls.Add(this.label[i]);
            }
            // The last number label's width stands in for all of them, since every number label is
            // 20 px wide; setting equal minimum and maximum sizes stops the form from being
            // resized.
            base.Size = new Size((this.box[0].Width + this.label[0].Width) + 10 + label.Width, ((MasterTable.marked * 30) + this.buttom.Height + 0x26) + this.top.Height);
            base.MaximumSize = new Size(base.Width, base.Height);
            base.MinimumSize = new Size(base.Width, base.Height);
            base.Location = new Point(0, 0);
            this.button = false;
        }

        /// <summary>
        /// Named for SelectedIndexChanged but wired to each box's TextChanged. Items.Clear resets
        /// comboBox1's selection, so selecting 0 is a real change and refills comboBox2 with
        /// 0..length.
        /// </summary>
        private void FEditTnay_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!this.button)
            {
                this.comboBox1.Items.Clear();
                this.length = this.count();
                for (int i = 0; i <= this.length; i++)
                {
                    this.comboBox1.Items.Add("" + i);
                }
                this.comboBox1.SelectedIndex = 0;
                this.st = "תנאי";
            }
        }

        /// <summary>
        /// The top group box holds the six preset buttons and the bottom one holds OK and the
        /// min/max pickers; Load places the rows between them using top.Height.
        /// </summary>
        private void InitializeComponent()
        {
            this.buttom = new GroupBox();
            this.bOk = new Button();
            this.comboBox2 = new ComboBox();
            this.label2 = new Label();
            this.comboBox1 = new ComboBox();
            this.label1 = new Label();
            this.top = new GroupBox();
            this.tnay2 = new Button();
            this.tnayx = new Button();
            this.tnay1 = new Button();
            this.tnayb3 = new Button();
            this.tnayb2 = new Button();
            this.tnayb1 = new Button();
            this.buttom.SuspendLayout();
            this.top.SuspendLayout();
            base.SuspendLayout();
            this.buttom.BackColor = Color.DarkSlateGray;
            this.buttom.Controls.Add(this.bOk);
            this.buttom.Controls.Add(this.comboBox2);
            this.buttom.Controls.Add(this.label2);
            this.buttom.Controls.Add(this.comboBox1);
            this.buttom.Controls.Add(this.label1);
            this.buttom.Dock = DockStyle.Bottom;
            this.buttom.Location = new Point(0, 0x4a);
            this.buttom.Name = "buttom";
            this.buttom.Size = new Size(0x108, 0x20);
            this.buttom.TabIndex = 0;
            this.buttom.TabStop = false;
            this.bOk.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.bOk.BackColor = Color.Green;
            this.bOk.ForeColor = Color.White;
            this.bOk.Location = new Point(8, 8);
            this.bOk.Name = "bOk";
            this.bOk.TabIndex = 4;
            this.bOk.Text = "אישור";
            this.bOk.Click += new EventHandler(this.bOk_Click);
            this.comboBox2.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.comboBox2.Location = new Point(0x58, 8);
            this.comboBox2.Name = "comboBox2";
            this.comboBox2.Size = new Size(0x30, 0x15);
            this.comboBox2.TabIndex = 3;
            this.label2.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.label2.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Bold, GraphicsUnit.Point, 0xb1);
            this.label2.ForeColor = Color.Yellow;
            this.label2.Location = new Point(0x88, 8);
            this.label2.Name = "label2";
            this.label2.Size = new Size(0x18, 0x10);
            this.label2.TabIndex = 2;
            this.label2.Text = "עד";
            this.label2.TextAlign = ContentAlignment.MiddleRight;
            this.comboBox1.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.comboBox1.Location = new Point(0xa8, 8);
            this.comboBox1.Name = "comboBox1";
            this.comboBox1.Size = new Size(0x30, 0x15);
            this.comboBox1.TabIndex = 1;
            this.comboBox1.SelectedIndexChanged += new EventHandler(this.comboBox1_SelectedIndexChanged);
            this.label1.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.label1.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Bold, GraphicsUnit.Point, 0xb1);
            this.label1.ForeColor = Color.Yellow;
            this.label1.Location = new Point(0xd8, 8);
            this.label1.Name = "label1";
            this.label1.Size = new Size(40, 0x10);
            this.label1.TabIndex = 0;
            this.label1.Text = "נחש מ";
            this.label1.TextAlign = ContentAlignment.MiddleRight;
            this.label1.Click += new EventHandler(this.label1_Click);
            this.top.BackColor = Color.DarkSlateGray;
            this.top.Controls.Add(this.tnay2);
            this.top.Controls.Add(this.tnayx);
            this.top.Controls.Add(this.tnay1);
            this.top.Controls.Add(this.tnayb3);
            this.top.Controls.Add(this.tnayb2);
            this.top.Controls.Add(this.tnayb1);
            this.top.Dock = DockStyle.Top;
            this.top.Location = new Point(0, 0);
            this.top.Name = "top";
            this.top.Size = new Size(0x108, 0x2e);
            this.top.TabIndex = 2;
            this.top.TabStop = false;
            this.tnay2.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.tnay2.BackColor = Color.PaleTurquoise;
            this.tnay2.Location = new Point(40, 0x1a);
            this.tnay2.Name = "tnay2";
            this.tnay2.Size = new Size(0x48, 0x12);
            this.tnay2.TabIndex = 5;
            this.tnay2.Text = "תנאי ל2";
            this.tnay2.Click += new EventHandler(this.tnay2_Click);
            this.tnayx.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.tnayx.BackColor = Color.PaleTurquoise;
            this.tnayx.Location = new Point(0x70, 0x1a);
            this.tnayx.Name = "tnayx";
            this.tnayx.RightToLeft = RightToLeft.Yes;
            this.tnayx.Size = new Size(0x48, 0x12);
            this.tnayx.TabIndex = 4;
            this.tnayx.Text = "תנאי לX";
            this.tnayx.Click += new EventHandler(this.tnayx_Click);
            this.tnay1.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.tnay1.BackColor = Color.PaleTurquoise;
            this.tnay1.Location = new Point(0xb8, 0x1a);
            this.tnay1.Name = "tnay1";
            this.tnay1.Size = new Size(0x48, 0x12);
            this.tnay1.TabIndex = 3;
            this.tnay1.Text = "תנאי ל1";
            this.tnay1.Click += new EventHandler(this.tnay1_Click);
            this.tnayb3.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.tnayb3.BackColor = Color.PaleTurquoise;
            this.tnayb3.Location = new Point(40, 8);
            this.tnayb3.Name = "tnayb3";
            this.tnayb3.Size = new Size(0x48, 0x12);
            this.tnayb3.TabIndex = 2;
            this.tnayb3.Text = "הפתעות";
            this.tnayb3.Click += new EventHandler(this.tnayb3_Click);
            this.tnayb2.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.tnayb2.BackColor = Color.PaleTurquoise;
            this.tnayb2.Location = new Point(0x70, 8);
            this.tnayb2.Name = "tnayb2";
            this.tnayb2.Size = new Size(0x48, 0x12);
            this.tnayb2.TabIndex = 1;
            this.tnayb2.Text = "בסיס שני";
            this.tnayb2.Click += new EventHandler(this.tnayb2_Click);
            this.tnayb1.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.tnayb1.BackColor = Color.PaleTurquoise;
            this.tnayb1.Location = new Point(0xb8, 8);
            this.tnayb1.Name = "tnayb1";
            this.tnayb1.Size = new Size(0x48, 0x12);
            this.tnayb1.TabIndex = 0;
            this.tnayb1.Text = "בסיס ראשון";
            this.tnayb1.Click += new EventHandler(this.tnayb1_Click);
            base.AutoScaleBaseSize = new Size(5, 13);
            this.BackColor = Color.DarkSlateGray;
            base.ClientSize = new Size(0x108, 0x6a);
            base.Controls.Add(this.top);
            base.Controls.Add(this.buttom);
            this.Name = "FEditTnay";
            this.Text = "ערוך תנאי";
            base.Load += new EventHandler(this.FEditTnay_Load);
            this.buttom.ResumeLayout(false);
            this.top.ResumeLayout(false);
            base.ResumeLayout(false);
        }

        private void label1_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Restores a saved condition. numArray maps a bit code to its item, e.g. code 4 to item 2
        /// ("2") and code 3 to item 3 ("1X"). Rows before the last are set silently; setting the
        /// last one with button cleared runs the rebuild, which replaces the comboBox1 items added
        /// in the loop with 0..length. nt.length must be at least 1.
        /// </summary>
        internal void setTnayNode(NodeTnay nt)
        {
            int[] numArray = new int[] { 0, 0, 1, 3, 2, 4, 5 };
            this.button = true;
            for (int i = 0; i < (nt.length - 1); i++)
            {
                this.box[nt.index[i]].SelectedIndex = numArray[nt.basis[nt.index[i]]];
                this.comboBox1.Items.Add("" + i);
            }
            this.comboBox1.Items.Add("" + nt.length);
            this.length = nt.length;
            this.button = false;
            this.box[nt.index[nt.length - 1]].SelectedIndex = numArray[nt.basis[nt.index[nt.length - 1]]];
            this.count();
            // Choosing min refills comboBox2 starting from min, so index max-min selects max: min
            // 2 and max 4 pick the third item, 4.
            this.comboBox1.SelectedIndex = nt.min;
            this.comboBox2.SelectedIndex = nt.max - nt.min;
        }

        /// <summary>
        /// Sets every box to item 0, then clears the last box and sets it again after releasing the
        /// flag, so exactly one change triggers the rebuild even when that box already showed "1".
        /// </summary>
        private void tnay1_Click(object sender, EventArgs e)
        {
            this.button = true;
            for (int i = 0; i < (MasterTable.marked - 1); i++)
            {
                this.box[i].SelectedIndex = 0;
            }
            this.box[MasterTable.marked - 1].SelectedIndex = -1;
            this.button = false;
            this.box[MasterTable.marked - 1].SelectedIndex = 0;
            this.st = "תנאי ל1";
        }

        /// <summary>
        /// Same procedure as tnay1_Click, but with item 2 in every box.
        /// </summary>
        private void tnay2_Click(object sender, EventArgs e)
        {
            this.button = true;
            for (int i = 0; i < (MasterTable.marked - 1); i++)
            {
                this.box[i].SelectedIndex = 2;
            }
            this.box[MasterTable.marked - 1].SelectedIndex = -1;
            this.button = false;
            this.box[MasterTable.marked - 1].SelectedIndex = 2;
            this.st = "תנאי ל2";
        }

        /// <summary>
        /// Copies the first basis from the master table, and entries equal to 8 leave their row
        /// empty. Box 0 is moved to another index while the flag is set and then restored after the
        /// flag is cleared, which forces one rebuild whatever its value.
        /// </summary>
        private void tnayb1_Click(object sender, EventArgs e)
        {
            int[] numArray = new int[] { 0, 0, 1, 3, 2, 4, 5 };
            this.button = true;
            byte[] numArray2 = FToto.form1.ft.masterTable1.getBasis(1);
            for (int i = 0; i < numArray2.Length; i++)
            {
                if (numArray2[i] != 8)
                {
                    this.box[i].SelectedIndex = numArray[numArray2[i]];
                }
                else
                {
                    this.box[i].SelectedIndex = -1;
                }
            }
            int selectedIndex = this.box[0].SelectedIndex;
            if (selectedIndex == -1)
            {
                this.box[0].SelectedIndex = 0;
            }
            else
            {
                this.box[0].SelectedIndex -= 1;
            }
            this.button = false;
            this.box[0].SelectedIndex = selectedIndex;
            this.st = "תנאי בסיס ראשון";
        }

        /// <summary>
        /// Same procedure as tnayb1_Click, using the master table's second basis.
        /// </summary>
        private void tnayb2_Click(object sender, EventArgs e)
        {
            int[] numArray = new int[] { 0, 0, 1, 3, 2, 4, 5 };
            this.button = true;
            byte[] numArray2 = FToto.form1.ft.masterTable1.getBasis(2);
            for (int i = 0; i < numArray2.Length; i++)
            {
                if (numArray2[i] != 8)
                {
                    this.box[i].SelectedIndex = numArray[numArray2[i]];
                }
                else
                {
                    this.box[i].SelectedIndex = -1;
                }
            }
            int selectedIndex = this.box[0].SelectedIndex;
            if (selectedIndex == -1)
            {
                this.box[0].SelectedIndex = 0;
            }
            else
            {
                this.box[0].SelectedIndex -= 1;
            }
            this.button = false;
            this.box[0].SelectedIndex = selectedIndex;
            this.st = "תנאי בסיס שני";
        }

        /// <summary>
        /// Same procedure, using basis 3.
        /// </summary>
        private void tnayb3_Click(object sender, EventArgs e)
        {
            int[] numArray = new int[] { 0, 0, 1, 3, 2, 4, 5 };
            this.button = true;
            byte[] numArray2 = FToto.form1.ft.masterTable1.getBasis(3);
            for (int i = 0; i < numArray2.Length; i++)
            {
                if (numArray2[i] != 8)
                {
                    this.box[i].SelectedIndex = numArray[numArray2[i]];
                }
                else
                {
                    this.box[i].SelectedIndex = -1;
                }
            }
            int selectedIndex = this.box[0].SelectedIndex;
            if (selectedIndex == -1)
            {
                this.box[0].SelectedIndex = 0;
            }
            else
            {
                this.box[0].SelectedIndex -= 1;
            }
            this.button = false;
            this.box[0].SelectedIndex = selectedIndex;
            this.st = "תנאי הפתעות";
        }

        /// <summary>
        /// Same procedure as tnay1_Click, but with item 1 ("X") in every box.
        /// </summary>
        private void tnayx_Click(object sender, EventArgs e)
        {
            this.button = true;
            for (int i = 0; i < (MasterTable.marked - 1); i++)
            {
                this.box[i].SelectedIndex = 1;
            }
            this.box[MasterTable.marked - 1].SelectedIndex = -1;
            this.button = false;
            this.box[MasterTable.marked - 1].SelectedIndex = 1;
            this.st = "תנאי לX";
        }
    }
}
