/*
 * A fixed-size modal dialog for choosing a lower and an upper bound between 0 and length. For each
 * of the length positions, the constructor adds a row of three labels: the st1x2 symbol for
 * nt.basis at nt.index[a], that line's team text from the master table, and the index plus one.
 * comboBox1 holds 0..length; each change refills comboBox2 with lower..length, so an item's index
 * in comboBox2 is its value minus the lower bound. After the dialog closes, the caller reads ok
 * and the two selections.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

    namespace zennoLin.toto.nodes {

	/// <summary>
	/// Summary description for FMinMax.
	/// </summary>
    public class FMinMax : System.Windows.Forms.Form {

        internal bool ok;
            protected int length;
            internal ComboBox comboBox1;
            internal ComboBox comboBox2;
        /// <summary>
        /// Indexed by a value from nt.basis, which must be 0..7; each entry lists the set bits 1
        /// (1), 2 (X) and 4 (2), so 5 gives "12".
        /// </summary>
        private string[] st1x2 = { "0", "1", "X", "1X", "2", "12", "X2", "1X2" };
            protected Button bOk;
            protected bool intern;
            private Label label1;
            private Label label2;
            private System.ComponentModel.Container components;

        public FMinMax(NodeTnay nt, string txt, int length, int min, int max) {
            this.length = length;
            InitializeComponent();
            this.Text = txt;
           
            for (int a = 0; a < length; a++) {
                Label l = new Label();
                // Index of this position in the master table; it is shown one-based in the third
                // label.
                int can = nt.index[a];
                
                l.BackColor = System.Drawing.Color.LavenderBlush;
                l.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
                l.ForeColor = System.Drawing.Color.Crimson;
                l.Location = new System.Drawing.Point(0, 30 * a);
                l.Name = "l" + a;
                l.Size = new System.Drawing.Size(30, 29);
               
                l.TabIndex = 18+a;
                l.Text = st1x2[nt.basis[nt.index[a]]];
                l.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
                this.Controls.Add(l);

               


                Label l2 = new Label();


                l2.Size = new System.Drawing.Size(180, 29);
                l2.Location = new System.Drawing.Point(30, a*30);
                l2.Text = FToto.form1.ft.masterTable1.line[nt.index[a]].lteam.Text;
                l2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
                l2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
                l2.ForeColor = System.Drawing.Color.Black;
                l2.BackColor = System.Drawing.SystemColors.Info;
                this.Controls.Add(l2);



                Label l3 = new Label();
                l3.BackColor = System.Drawing.Color.DarkGreen;
                l3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
                l3.ForeColor = System.Drawing.Color.White;
                l3.Location = new System.Drawing.Point(210, 30 * a);
                l3.Name = (can + 1).ToString();
                l3.Size = new System.Drawing.Size(30, 29);
                
                l3.Text = (can + 1).ToString();
                l3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
                this.Controls.Add(l3);

               comboBox1.Items.Add(a.ToString());
            }
            // The loop adds 0..length-1 and this adds length, so each item's index equals its
            // value: length 3 gives 0,1,2,3.
            comboBox1.Items.Add(length.ToString());
            // Setting min fires comboBox1_SelectedIndexChanged, which fills comboBox2 with
            // min..length, so max-min then selects max. With length 5, min 2 and max 4, comboBox2
            // holds 2,3,4,5 and index 2 is "4"; a min or max out of range makes the setter throw.
            comboBox1.SelectedIndex = min;
            comboBox2.SelectedIndex = max-min;
            // The height gives one 30-pixel row per position plus the combo, the button and 42
            // pixels; setting the minimum and maximum to the result stops resizing.
            this.Size = new System.Drawing.Size(246,30* length+comboBox1.Height+bOk.Height+42);
            this.MaximumSize = new System.Drawing.Size(Width, Height);
            this.MinimumSize = new System.Drawing.Size(Width, Height);


        }


            public FMinMax() {
            InitializeComponent();
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
            protected override void Dispose(bool disposing) {
            if (disposing) {
                if (components != null) {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
            private void InitializeComponent() {
            this.comboBox1 = new System.Windows.Forms.ComboBox();
            this.comboBox2 = new System.Windows.Forms.ComboBox();
            this.bOk = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // comboBox1
            // 
            this.comboBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.comboBox1.Location = new System.Drawing.Point(133, 307);
            this.comboBox1.Name = "comboBox1";
            this.comboBox1.Size = new System.Drawing.Size(50, 21);
            this.comboBox1.TabIndex = 0;
            this.comboBox1.Text = "תנאי תחתון";
            this.comboBox1.SelectedIndexChanged += new System.EventHandler(this.comboBox1_SelectedIndexChanged);
            // 
            // comboBox2
            // 
            this.comboBox2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.comboBox2.Location = new System.Drawing.Point(-1, 306);
            this.comboBox2.Name = "comboBox2";
            this.comboBox2.Size = new System.Drawing.Size(53, 21);
            this.comboBox2.TabIndex = 1;
            this.comboBox2.Text = "תנאי עליון";
            // 
            // bOk
            // 
            this.bOk.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.bOk.BackColor = System.Drawing.Color.Green;
            this.bOk.Location = new System.Drawing.Point(-1, 327);
            this.bOk.Name = "bOk";
            this.bOk.Size = new System.Drawing.Size(242, 48);
            this.bOk.TabIndex = 19;
            this.bOk.Text = "אישור";
            this.bOk.Click += new System.EventHandler(this.bOk_Click);
            // 
            // label1
            // 
            this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.label1.ForeColor = System.Drawing.Color.Black;
            this.label1.Location = new System.Drawing.Point(183, 304);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(58, 23);
            this.label1.TabIndex = 20;
            this.label1.Text = "תנאי תחתון";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label2
            // 
            this.label2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.label2.Location = new System.Drawing.Point(56, 302);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(52, 23);
            this.label2.TabIndex = 21;
            this.label2.Text = "תנאי עליון";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // FMinMax
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.BackColor = System.Drawing.SystemColors.Control;
            this.ClientSize = new System.Drawing.Size(240, 375);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.bOk);
            this.Controls.Add(this.comboBox2);
            this.Controls.Add(this.comboBox1);
            this.ForeColor = System.Drawing.Color.Black;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FMinMax";
            this.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.ShowInTaskbar = false;
            this.TopMost = true;
            this.TransparencyKey = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.ResumeLayout(false);

        }
        #endregion



            /// <summary>
            /// Ends the dialog: a modal window is hidden, not disposed, so the caller can still read
            /// ok and both combo boxes. (Hidden through Visible instead, Mono leaves the other
            /// windows disabled.)
            /// </summary>
            protected virtual void bOk_Click(object sender, System.EventArgs e) {
            ok = true;
            this.DialogResult = DialogResult.OK;
           }

            private void comboBox1_SelectedIndexChanged(object sender, System.EventArgs e) {
            comboBox2.Items.Clear();
            // The lower bound comes from the index, which works because comboBox1's items are
            // 0..length in order; selecting item 0 below makes the upper bound start equal to the
            // lower one.
            for (int a = comboBox1.SelectedIndex; a <= length; a++) {
                comboBox2.Items.Add(a.ToString());
            }
            comboBox2.Enabled = true;
            comboBox2.SelectedIndex = 0;
        }


    }
}
