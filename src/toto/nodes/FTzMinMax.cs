/*
 * Reuses the min/max dialog for a pattern: a column of labels shows each tzora byte through
 * FToto.X12, comboBox1 offers 0..9, and two check boxes hold sibovi and chofef. On OK it stores
 * min as the lower index and max as the second combo's index plus min. Its own ok field hides the
 * base one, and its bOk_Click sets only this one.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace zennoLin.toto.nodes {
    /// <summary>
    /// Summary description for FTzMinMax.
    /// </summary>
    public class FTzMinMax : FMinMax {

        internal bool sibovi, chofef;
        internal int min, max;
        internal bool ok;

        private CheckBox checkSibovi;
        private CheckBox checkChofef;
        private System.ComponentModel.Container components;

        public FTzMinMax() {
            InitializeComponent();
        }

        public FTzMinMax(byte[] tzora) {
            InitializeComponent();
            // -1 marks that no bound has been chosen yet; both flags start true, matching the
            // designer's checked boxes.
            min = -1;
            for (int a = 0; a < tzora.Length; a++) {
                Label l = new Label();
                l.BackColor = System.Drawing.Color.Crimson;
                l.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
                l.ForeColor = System.Drawing.Color.White;
                l.Location = new System.Drawing.Point(0, 20 * a);
                l.Name = a.ToString();
                l.Size = new System.Drawing.Size(20, 19);
                l.Text = FToto.X12[tzora[a]];
                l.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
                this.Controls.Add(l);
            }
            sibovi = true;
            chofef = true;
            for (int a = 0; a < 10; a++) {
                comboBox1.Items.Add(a.ToString());
            }
            // The base handler reads length when the user picks a lower bound and then fills
            // comboBox2 with lower..10.
            length = 10;
        }

        public FTzMinMax(byte[] tzora, int min, int max, bool sibovi, bool chofef) {
            InitializeComponent();
            for (int a = 0; a < tzora.Length; a++) {
                Label l = new Label();
                l.BackColor = System.Drawing.Color.Crimson;
                l.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
                l.ForeColor = System.Drawing.Color.White;
                l.Location = new System.Drawing.Point(0, 20 * a);
                l.Name = a.ToString();
                l.Size = new System.Drawing.Size(20, 19);
                l.Text = FToto.X12[tzora[a]];
                l.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
                this.Controls.Add(l);
            }


            for (int a = 0; a < 10; a++) {
                comboBox1.Items.Add(a.ToString());
                if (a >= min) {
                    comboBox2.Items.Add(a.ToString());
                }
            }
            // With intern raised, the check-box handlers return without copying, and the fields
            // already hold the arguments.
            intern = true;
            this.sibovi = sibovi;
            this.chofef = chofef;
            length = 10;
            // This fires the base handler, which replaces the items added above with min..10
            // because length is already 10; max-min then selects max, so min must be 0..9 and max
            // must lie within min..10.
            comboBox1.SelectedIndex = min;
            comboBox2.SelectedIndex = max - min;
            checkChofef.Checked = chofef;
            checkSibovi.Checked = sibovi;
            intern = false;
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
            this.checkSibovi = new System.Windows.Forms.CheckBox();
            this.checkChofef = new System.Windows.Forms.CheckBox();
            this.SuspendLayout();
            // 
            // comboBox1
            // 
            this.comboBox1.Name = "comboBox1";
            // 
            // comboBox2
            // 
            this.comboBox2.Name = "comboBox2";
            // 
            // bOk
            // 
            this.bOk.ForeColor = System.Drawing.Color.White;
            this.bOk.Name = "bOk";
            this.bOk.Size = new System.Drawing.Size(170, 48);
            // 
            // checkSibovi
            // 
            this.checkSibovi.Checked = true;
            this.checkSibovi.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkSibovi.ForeColor = System.Drawing.Color.Black;
            this.checkSibovi.Location = new System.Drawing.Point(96, 320);
            this.checkSibovi.Name = "checkSibovi";
            this.checkSibovi.Size = new System.Drawing.Size(72, 24);
            this.checkSibovi.TabIndex = 20;
            this.checkSibovi.Text = "סיבובי";
            this.checkSibovi.CheckedChanged += new System.EventHandler(this.checkSibovi_CheckedChanged);
            // 
            // checkChofef
            // 
            this.checkChofef.Checked = true;
            this.checkChofef.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkChofef.ForeColor = System.Drawing.Color.Black;
            this.checkChofef.Location = new System.Drawing.Point(96, 344);
            this.checkChofef.Name = "checkChofef";
            this.checkChofef.Size = new System.Drawing.Size(72, 24);
            this.checkChofef.TabIndex = 21;
            this.checkChofef.Text = "חפיפה";
            this.checkChofef.CheckedChanged += new System.EventHandler(this.checkChofef_CheckedChanged);
            // 
            // FTzMinMax
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(170, 416);
            this.Controls.Add(this.checkChofef);
            this.Controls.Add(this.checkSibovi);
            this.ForeColor = System.Drawing.Color.Black;
            this.Name = "FTzMinMax";
            this.Text = "FTzMinMax";
            this.Load += new System.EventHandler(this.FTzMinMax_Load);
            this.Controls.SetChildIndex(this.checkSibovi, 0);
            this.Controls.SetChildIndex(this.checkChofef, 0);
            this.Controls.SetChildIndex(this.comboBox1, 0);
            this.Controls.SetChildIndex(this.comboBox2, 0);
            this.Controls.SetChildIndex(this.bOk, 0);
            this.ResumeLayout(false);

        }
        #endregion

        private void FTzMinMax_Load(object sender, System.EventArgs e) {
        }



        protected override void bOk_Click(object sender, System.EventArgs e) {
            // Selecting lower 3 and the item at index 2 gives min 3 and max 5.
            min = comboBox1.SelectedIndex;
            max = comboBox2.SelectedIndex + min;
            this.DialogResult = DialogResult.OK;
            ok = true;
        }

        private void checkSibovi_CheckedChanged(object sender, System.EventArgs e) {
            // Skips changes made while intern is raised, as in the restoring constructor.
            if (intern) {
                return;
            }
            sibovi = checkSibovi.Checked;
        }

        private void checkChofef_CheckedChanged(object sender, System.EventArgs e) {
            if (intern) {
                return;
            }
            chofef = checkChofef.Checked;

        }

    }
}
