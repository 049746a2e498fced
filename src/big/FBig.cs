using System;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;

namespace zennoLin.big
{
    /// <summary>
    /// Exact-score tickets: the user chooses 3 or 4 matches and enters tickets (a score per match,
    /// the ticket's multiplier and its chance). The list is shown by FTzoga and sent by FSendM.
    /// </summary>
    public class FBig : Form
    {
        /// <summary>
        /// One ticket: result[match] is the [home, away] goals pair, machpil the multiplier, sikoy
        /// the chance (0 to 1), hechzer the return (machpil * sikoy) and sign the operator's receipt.
        /// </summary>
        public struct bTor
        {
            public int[][] result;
            public float machpil;
            public float hechzer;
            public float sikoy;
            public string sign;
        }

        internal static ArrayList torim = new ArrayList();
        internal static int t = 3;
        internal static FTzoga fTzoga;

        private IContainer components;
        private NumericUpDown[] home;
        private NumericUpDown[] away;
        private RadioButton radio3;
        private RadioButton radio4;
        private Label lHome;
        private Label lAway;
        private Label lGame1;
        private NumericUpDown numHome1;
        private NumericUpDown numAway1;
        private Label lGame2;
        private NumericUpDown numHome2;
        private NumericUpDown numAway2;
        private Label lGame3;
        private NumericUpDown numHome3;
        private NumericUpDown numAway3;
        private Label lGame4;
        private NumericUpDown numHome4;
        private NumericUpDown numAway4;
        private Label lMachpil;
        private NumericUpDown numMachpil;
        private Label lSikoy;
        private NumericUpDown numSikoy;
        private Button bAdd;
        private Button bTzoga;
        private Button bSend;
        private Label lCount;

        public FBig()
        {
            InitializeComponent();
            home = new NumericUpDown[] { numHome1, numHome2, numHome3, numHome4 };
            away = new NumericUpDown[] { numAway1, numAway2, numAway3, numAway4 };
            radio4.Checked = t == 4;
            showState();
        }

        private void showState()
        {
            numHome4.Enabled = numAway4.Enabled = t == 4;
            lCount.Text = "טורים: " + torim.Count;
        }

        /// <summary>
        /// All tickets of the list have t matches, so changing t starts a new list.
        /// </summary>
        private void radio_CheckedChanged(object sender, EventArgs e)
        {
            int n = radio4.Checked ? 4 : 3;
            if (n == t) return;
            t = n;
            torim.Clear();
            showState();
        }

        private void bAdd_Click(object sender, EventArgs e)
        {
            bTor tor = new bTor();
            tor.result = new int[t][];
            for (int i = 0; i < t; i++)
            {
                tor.result[i] = new int[] { (int)home[i].Value, (int)away[i].Value };
            }
            tor.machpil = (float)numMachpil.Value;
            tor.sikoy = (float)numSikoy.Value / 100f;
            // The return is the odds weighted by the probability, as OddsCalc.hechzer does.
            tor.hechzer = tor.machpil * tor.sikoy;
            torim.Add(tor);
            showState();
        }

        private void bTzoga_Click(object sender, EventArgs e)
        {
            if (fTzoga == null)
            {
                fTzoga = new FTzoga();
                fTzoga.Show();
            }
            else
            {
                fTzoga.Activate();
            }
        }

        private void bSend_Click(object sender, EventArgs e)
        {
            new FSendM(torim).Show();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.radio3 = new System.Windows.Forms.RadioButton();
            this.radio4 = new System.Windows.Forms.RadioButton();
            this.lHome = new System.Windows.Forms.Label();
            this.lAway = new System.Windows.Forms.Label();
            this.lGame1 = new System.Windows.Forms.Label();
            this.numHome1 = new System.Windows.Forms.NumericUpDown();
            this.numAway1 = new System.Windows.Forms.NumericUpDown();
            this.lGame2 = new System.Windows.Forms.Label();
            this.numHome2 = new System.Windows.Forms.NumericUpDown();
            this.numAway2 = new System.Windows.Forms.NumericUpDown();
            this.lGame3 = new System.Windows.Forms.Label();
            this.numHome3 = new System.Windows.Forms.NumericUpDown();
            this.numAway3 = new System.Windows.Forms.NumericUpDown();
            this.lGame4 = new System.Windows.Forms.Label();
            this.numHome4 = new System.Windows.Forms.NumericUpDown();
            this.numAway4 = new System.Windows.Forms.NumericUpDown();
            this.lMachpil = new System.Windows.Forms.Label();
            this.numMachpil = new System.Windows.Forms.NumericUpDown();
            this.lSikoy = new System.Windows.Forms.Label();
            this.numSikoy = new System.Windows.Forms.NumericUpDown();
            this.bAdd = new System.Windows.Forms.Button();
            this.bTzoga = new System.Windows.Forms.Button();
            this.bSend = new System.Windows.Forms.Button();
            this.lCount = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // radio3
            // 
            this.radio3.AutoSize = true;
            this.radio3.Checked = true;
            this.radio3.Location = new System.Drawing.Point(12, 12);
            this.radio3.Name = "radio3";
            this.radio3.TabIndex = 0;
            this.radio3.TabStop = true;
            this.radio3.Text = "3 משחקים";
            this.radio3.CheckedChanged += new System.EventHandler(this.radio_CheckedChanged);
            // 
            // radio4
            // 
            this.radio4.AutoSize = true;
            this.radio4.Location = new System.Drawing.Point(110, 12);
            this.radio4.Name = "radio4";
            this.radio4.TabIndex = 1;
            this.radio4.Text = "4 משחקים";
            this.radio4.CheckedChanged += new System.EventHandler(this.radio_CheckedChanged);
            // 
            // lHome
            // 
            this.lHome.AutoSize = true;
            this.lHome.Location = new System.Drawing.Point(80, 42);
            this.lHome.Name = "lHome";
            this.lHome.Text = "בית";
            // 
            // lAway
            // 
            this.lAway.AutoSize = true;
            this.lAway.Location = new System.Drawing.Point(140, 42);
            this.lAway.Name = "lAway";
            this.lAway.Text = "חוץ";
            // 
            // lGame1
            // 
            this.lGame1.AutoSize = true;
            this.lGame1.Location = new System.Drawing.Point(12, 62);
            this.lGame1.Name = "lGame1";
            this.lGame1.Text = "משחק 1";
            // 
            // numHome1
            // 
            this.numHome1.Location = new System.Drawing.Point(80, 60);
            this.numHome1.Maximum = new decimal(new int[] { 9, 0, 0, 0 });
            this.numHome1.Name = "numHome1";
            this.numHome1.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.numHome1.Size = new System.Drawing.Size(45, 20);
            this.numHome1.TabIndex = 2;
            // 
            // numAway1
            // 
            this.numAway1.Location = new System.Drawing.Point(140, 60);
            this.numAway1.Maximum = new decimal(new int[] { 9, 0, 0, 0 });
            this.numAway1.Name = "numAway1";
            this.numAway1.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.numAway1.Size = new System.Drawing.Size(45, 20);
            this.numAway1.TabIndex = 3;
            // 
            // lGame2
            // 
            this.lGame2.AutoSize = true;
            this.lGame2.Location = new System.Drawing.Point(12, 92);
            this.lGame2.Name = "lGame2";
            this.lGame2.Text = "משחק 2";
            // 
            // numHome2
            // 
            this.numHome2.Location = new System.Drawing.Point(80, 90);
            this.numHome2.Maximum = new decimal(new int[] { 9, 0, 0, 0 });
            this.numHome2.Name = "numHome2";
            this.numHome2.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.numHome2.Size = new System.Drawing.Size(45, 20);
            this.numHome2.TabIndex = 4;
            // 
            // numAway2
            // 
            this.numAway2.Location = new System.Drawing.Point(140, 90);
            this.numAway2.Maximum = new decimal(new int[] { 9, 0, 0, 0 });
            this.numAway2.Name = "numAway2";
            this.numAway2.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.numAway2.Size = new System.Drawing.Size(45, 20);
            this.numAway2.TabIndex = 5;
            // 
            // lGame3
            // 
            this.lGame3.AutoSize = true;
            this.lGame3.Location = new System.Drawing.Point(12, 122);
            this.lGame3.Name = "lGame3";
            this.lGame3.Text = "משחק 3";
            // 
            // numHome3
            // 
            this.numHome3.Location = new System.Drawing.Point(80, 120);
            this.numHome3.Maximum = new decimal(new int[] { 9, 0, 0, 0 });
            this.numHome3.Name = "numHome3";
            this.numHome3.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.numHome3.Size = new System.Drawing.Size(45, 20);
            this.numHome3.TabIndex = 6;
            // 
            // numAway3
            // 
            this.numAway3.Location = new System.Drawing.Point(140, 120);
            this.numAway3.Maximum = new decimal(new int[] { 9, 0, 0, 0 });
            this.numAway3.Name = "numAway3";
            this.numAway3.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.numAway3.Size = new System.Drawing.Size(45, 20);
            this.numAway3.TabIndex = 7;
            // 
            // lGame4
            // 
            this.lGame4.AutoSize = true;
            this.lGame4.Location = new System.Drawing.Point(12, 152);
            this.lGame4.Name = "lGame4";
            this.lGame4.Text = "משחק 4";
            // 
            // numHome4
            // 
            this.numHome4.Location = new System.Drawing.Point(80, 150);
            this.numHome4.Maximum = new decimal(new int[] { 9, 0, 0, 0 });
            this.numHome4.Name = "numHome4";
            this.numHome4.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.numHome4.Size = new System.Drawing.Size(45, 20);
            this.numHome4.TabIndex = 8;
            // 
            // numAway4
            // 
            this.numAway4.Location = new System.Drawing.Point(140, 150);
            this.numAway4.Maximum = new decimal(new int[] { 9, 0, 0, 0 });
            this.numAway4.Name = "numAway4";
            this.numAway4.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.numAway4.Size = new System.Drawing.Size(45, 20);
            this.numAway4.TabIndex = 9;
            // 
            // lMachpil
            // 
            this.lMachpil.AutoSize = true;
            this.lMachpil.Location = new System.Drawing.Point(12, 192);
            this.lMachpil.Name = "lMachpil";
            this.lMachpil.Text = "מכפיל";
            // 
            // numMachpil
            // 
            this.numMachpil.DecimalPlaces = 2;
            this.numMachpil.Location = new System.Drawing.Point(80, 190);
            this.numMachpil.Maximum = new decimal(new int[] { 1000000, 0, 0, 0 });
            this.numMachpil.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numMachpil.Name = "numMachpil";
            this.numMachpil.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.numMachpil.Size = new System.Drawing.Size(105, 20);
            this.numMachpil.TabIndex = 10;
            this.numMachpil.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // lSikoy
            // 
            this.lSikoy.AutoSize = true;
            this.lSikoy.Location = new System.Drawing.Point(12, 222);
            this.lSikoy.Name = "lSikoy";
            this.lSikoy.Text = "סיכוי %";
            // 
            // numSikoy
            // 
            this.numSikoy.DecimalPlaces = 2;
            this.numSikoy.Location = new System.Drawing.Point(80, 220);
            this.numSikoy.Name = "numSikoy";
            this.numSikoy.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.numSikoy.Size = new System.Drawing.Size(105, 20);
            this.numSikoy.TabIndex = 11;
            // 
            // bAdd
            // 
            this.bAdd.Location = new System.Drawing.Point(12, 258);
            this.bAdd.Name = "bAdd";
            this.bAdd.Size = new System.Drawing.Size(80, 25);
            this.bAdd.TabIndex = 12;
            this.bAdd.Text = "הוסף טור";
            this.bAdd.Click += new System.EventHandler(this.bAdd_Click);
            // 
            // bTzoga
            // 
            this.bTzoga.Location = new System.Drawing.Point(100, 258);
            this.bTzoga.Name = "bTzoga";
            this.bTzoga.Size = new System.Drawing.Size(80, 25);
            this.bTzoga.TabIndex = 13;
            this.bTzoga.Text = "טורים";
            this.bTzoga.Click += new System.EventHandler(this.bTzoga_Click);
            // 
            // bSend
            // 
            this.bSend.Location = new System.Drawing.Point(188, 258);
            this.bSend.Name = "bSend";
            this.bSend.Size = new System.Drawing.Size(80, 25);
            this.bSend.TabIndex = 14;
            this.bSend.Text = "שלח";
            this.bSend.Click += new System.EventHandler(this.bSend_Click);
            // 
            // lCount
            // 
            this.lCount.AutoSize = true;
            this.lCount.Location = new System.Drawing.Point(12, 295);
            this.lCount.Name = "lCount";
            // 
            // FBig
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(282, 320);
            this.Controls.Add(this.lCount);
            this.Controls.Add(this.bSend);
            this.Controls.Add(this.bTzoga);
            this.Controls.Add(this.bAdd);
            this.Controls.Add(this.numSikoy);
            this.Controls.Add(this.lSikoy);
            this.Controls.Add(this.numMachpil);
            this.Controls.Add(this.lMachpil);
            this.Controls.Add(this.numAway1);
            this.Controls.Add(this.numHome1);
            this.Controls.Add(this.lGame1);
            this.Controls.Add(this.numAway2);
            this.Controls.Add(this.numHome2);
            this.Controls.Add(this.lGame2);
            this.Controls.Add(this.numAway3);
            this.Controls.Add(this.numHome3);
            this.Controls.Add(this.lGame3);
            this.Controls.Add(this.numAway4);
            this.Controls.Add(this.numHome4);
            this.Controls.Add(this.lGame4);
            this.Controls.Add(this.lAway);
            this.Controls.Add(this.lHome);
            this.Controls.Add(this.radio4);
            this.Controls.Add(this.radio3);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.Name = "FBig";
            this.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.RightToLeftLayout = true;
            this.Text = "תוצאה מדויקת";
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
