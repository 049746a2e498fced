/*
 * A form for checking lottery picks: it lays out one button per number of the game in `fl`, and
 * the user picks numbers by clicking them or asks for a random pick. `seder` holds the picked
 * numbers in pick order, `count` says how many are used, and each button's `sidori` holds its
 * 1-based place in that order, with 0 meaning not picked. The "check" button hands the whole form
 * to a checker class chosen by the game's name. The `perot` flag and `nosaf`/`nbNosaf` are state
 * for those checkers to read.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace zennoLin.lotto {
	public class FCheck : Form {
        internal FLoto fl;
        protected internal numButt[] nb;
        internal numButt nbNosaf;
        protected Tofes tofes;
        protected internal byte[] seder;
        protected internal int count;
        internal int nosaf;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Button button2;
        private System.Windows.Forms.ComboBox comboBox1;
        private System.Windows.Forms.Panel panel1;
        internal System.Windows.Forms.TextBox textBox1;
        private System.Windows.Forms.Button bClean;
        private System.Windows.Forms.ComboBox comboNosaf;
        private System.Windows.Forms.Button button3;
        private System.ComponentModel.Container components;
        private Random rnd = new Random();
        internal bool perot = true;

		public FCheck() {
		}

        public FCheck(FLoto fl) {
            this.fl = fl;
            // Indexed by the number itself, from 1 to `length`, so the array has one more slot
            // than there are numbers.
            this.nb = new numButt[fl.length + 1];
            this.seder = new byte[fl.length];
            this.InitializeComponent();
        }

        protected virtual void FCheck_Load(object sender, EventArgs e) {
            this.count = 0;
            for(int num = 0; num < this.fl.length; num++) {
                numButt b = new numButt(this, num + 1);
                b.BackColor = Color.White;
                b.ForeColor = Color.Crimson;
                // Ten buttons per row on a 30-pixel pitch, for example index 22 (number 23) lands
                // at x 60, y 80.
                b.Location = new Point(30 * (num % 10), 20 + 30 * (num / 10));
                // The name is the zero-based index, one less than the number shown.
                b.Name = num.ToString();
                b.Size = new Size(0x1d, 0x1d);
                b.MouseUp += new MouseEventHandler(this.numButt_MouseUp);
                this.panel1.Controls.Add(b);
            }
            // Only these two games get the extra-number button and a list with one entry per
            // number. For the other games the list stays empty and disabled.
            if ((this.fl.Name == "לוטו 50 מיליון") || (this.fl.Name == "לוטו 37")) {
                this.nbNosaf = new numButt(this, -1);
                this.nbNosaf.BackColor = Color.Blue;
                this.nbNosaf.ForeColor = Color.White;
                this.nbNosaf.Location = new Point(8, 340);
                this.nbNosaf.Size = new Size(0x1d, 0x1d);
                this.panel1.Controls.Add(this.nbNosaf);
                for(int num2 = 1; num2 <= this.fl.length; num2++) {
                    this.comboNosaf.Items.Add("מספר נוסף " + num2);
                }
            } else {
                this.comboNosaf.Enabled = false;
            }
            this.comboBox1.SelectedIndex = this.fl.ident - 1;
        }

        internal void clean() {
            for(int i = 0; i < this.count; i++) {
                // Resets only the buttons in use, found through `seder`, then empties the order.
                this.nb[this.seder[i]].sidori = 0;
                this.nb[this.seder[i]].Refresh();
            }
            this.count = 0;
        }

        protected override void Dispose(bool disposing) {
            if(disposing) {
                if(this.components != null) {
                    this.components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            this.button1 = new System.Windows.Forms.Button();
            this.button2 = new System.Windows.Forms.Button();
            this.comboBox1 = new System.Windows.Forms.ComboBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.bClean = new System.Windows.Forms.Button();
            this.comboNosaf = new System.Windows.Forms.ComboBox();
            this.button3 = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(472, 8);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(75, 23);
            this.button1.TabIndex = 0;
            this.button1.Text = "הגרל";
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // button2
            // 
            this.button2.Location = new System.Drawing.Point(8, 8);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(75, 23);
            this.button2.TabIndex = 1;
            this.button2.Text = "בדוק";
            this.button2.Click += new System.EventHandler(this.button2_Click);
            // 
            // comboBox1
            // 
            this.comboBox1.Items.AddRange(new object[] {
            "גודל טור לבדיקה 1",
            "גודל טור לבדיקה 2",
            "גודל טור לבדיקה 3",
            "גודל טור לבדיקה 4",
            "גודל טור לבדיקה 5",
            "גודל טור לבדיקה 6",
            "גודל טור לבדיקה 7",
            "גודל טור לבדיקה 8",
            "גודל טור לבדיקה 9",
            "גודל טור לבדיקה 10",
            "גודל טור לבדיקה 11",
            "גודל טור לבדיקה 12",
            "גודל טור לבדיקה 13",
            "גודל טור לבדיקה 14",
            "גודל טור לבדיקה 15",
            "גודל טור לבדיקה 16",
            "גודל טור לבדיקה 17"});
            this.comboBox1.Location = new System.Drawing.Point(328, 8);
            this.comboBox1.Name = "comboBox1";
            this.comboBox1.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.comboBox1.Size = new System.Drawing.Size(128, 21);
            this.comboBox1.TabIndex = 2;
            this.comboBox1.Text = "גודל טור לבדיקה 1";
            // 
            // panel1
            // 
            this.panel1.Location = new System.Drawing.Point(308, 40);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(308, 416);
            this.panel1.TabIndex = 3;
            // 
            // textBox1
            // 
            this.textBox1.Font = new System.Drawing.Font("Miriam Fixed", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.textBox1.Location = new System.Drawing.Point(8, 40);
            this.textBox1.Multiline = true;
            this.textBox1.Name = "textBox1";
            this.textBox1.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.textBox1.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.textBox1.Size = new System.Drawing.Size(294, 416);
            this.textBox1.TabIndex = 4;
            // 
            // bClean
            // 
            this.bClean.Location = new System.Drawing.Point(552, 8);
            this.bClean.Name = "bClean";
            this.bClean.Size = new System.Drawing.Size(64, 23);
            this.bClean.TabIndex = 5;
            this.bClean.Text = "נקה";
            this.bClean.Click += new System.EventHandler(this.bClean_Click);
            // 
            // comboNosaf
            // 
            this.comboNosaf.Location = new System.Drawing.Point(208, 8);
            this.comboNosaf.Name = "comboNosaf";
            this.comboNosaf.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.comboNosaf.Size = new System.Drawing.Size(104, 21);
            this.comboNosaf.TabIndex = 6;
            this.comboNosaf.Text = "מספר נוסף";
            this.comboNosaf.SelectedIndexChanged += new System.EventHandler(this.comboNosaf_SelectedIndexChanged);
            // 
            // button3
            // 
            this.button3.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button3.Location = new System.Drawing.Point(120, 8);
            this.button3.Name = "button3";
            this.button3.Size = new System.Drawing.Size(75, 23);
            this.button3.TabIndex = 7;
            this.button3.Text = "פירוט - כן";
            this.button3.Click += new System.EventHandler(this.button3_Click);
            // 
            // FCheck
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(616, 458);
            this.Controls.Add(this.button3);
            this.Controls.Add(this.comboNosaf);
            this.Controls.Add(this.bClean);
            this.Controls.Add(this.textBox1);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.comboBox1);
            this.Controls.Add(this.button2);
            this.Controls.Add(this.button1);
            this.Name = "FCheck";
            this.Text = "FCheck";
            this.Load += new System.EventHandler(this.FCheck_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private void numButt_MouseUp(object sender, MouseEventArgs e) {
            numButt nb = (numButt)sender;
            if(nb.sidori == 0) {
                // Not yet picked: the number is appended, and its place becomes the new count.
                this.seder[this.count] = (byte) nb.num;
                nb.sidori = (byte) (this.count + 1);
                this.count++;
                nb.Refresh();
                return;
            }
            // Picked already: every later entry moves one slot left and loses one from its place.
            // For example, with picks 5, 12, 30, clicking 12 (place 2) leaves seder 5, 30 with 30
            // now at place 2.
            for(int i = nb.sidori; i < this.count; i++) {
                this.seder[i - 1] = this.seder[i];
                this.nb[this.seder[i - 1]].sidori = (byte) (this.nb[this.seder[i - 1]].sidori - 1);
                this.nb[this.seder[i - 1]].Refresh();
            }
            this.count--;
            nb.sidori = 0;
            nb.Refresh();
        }

        private void button1_Click(object sender, EventArgs e) {
            // The pick size is the list index plus one, capped at `maxSidori`. With nothing
            // selected it is 0: the message is shown, but the method still clears the picks and
            // goes on with none.
            int count = this.comboBox1.SelectedIndex + 1;
            if(count > this.fl.maxSidori) {
                count = this.fl.maxSidori;
            }
            bool[] b = new bool[this.fl.maxSidori];
            if(count == 0) {
                MessageBox.Show("בחר גודל טור לבדיקה");
            }
            this.clean();
            // `this.count` is used here only to count distinct positions taken from the first
            // `maxSidori` entries of `fl.seder`.
            while(this.count < count) {
                int num2 = this.rnd.Next(this.fl.maxSidori);
                if(!b[num2]) {
                    b[num2] = true;
                    this.count++;
                }
            }
            this.count = 0;
            // Picks are stored in the order of their positions in `fl.seder`, not in the order
            // they were drawn.
            for(int i = 0; i < this.fl.maxSidori; i++) {
                if(b[i]) {
                    this.seder[this.count] = this.fl.seder[i];
                    this.nb[this.seder[this.count]].sidori = (byte) (this.count + 1);
                    this.nb[this.seder[this.count]].Refresh();
                    this.count++;
                }
            }
            if(this.fl.Name.Equals("לוטו 50 מיליון")) {
                // Without this return, the loop below could never find a free position once every
                // one is picked.
                if(this.count == this.fl.maxSidori) {
                    return;
                }
                if(this.nbNosaf != null) {
                    do {
                        // Draws repeatedly until it hits a position that was not picked.
                        this.nosaf = this.rnd.Next(this.fl.maxSidori);
                    }while(b[this.nosaf]);
                    this.nbNosaf.num = this.fl.seder[this.nosaf];
                    this.nbNosaf.Refresh();
                }
                return;
            }
            if(this.nbNosaf != null) {
                // For the other game with an extra button, the extra number is a random value from
                // 1 to 10.
                this.nosaf = this.rnd.Next(10) + 1;
                this.nbNosaf.num = this.nosaf;
                this.nbNosaf.Refresh();
            }
        }

        private void bClean_Click(object sender, EventArgs e) {
            this.clean();
        }

        private void comboNosaf_SelectedIndexChanged(object sender, EventArgs e) {
            int selectedIndex = this.comboNosaf.SelectedIndex;
            if(selectedIndex == -1) {
                return;
            }
            // List index 0 stands for extra number 1.
            this.nbNosaf.num = selectedIndex + 1;
            this.nbNosaf.Refresh();
        }

        private void button2_Click(object sender, EventArgs e) {
            // Checkers run for every name that matches, and a game with no matching name runs
            // none.
            if(this.fl.Name == "לוטו 50 מיליון") {
                new Check49(this).check();
            }
            if(this.fl.Name == "קינו") {
                new CheckKino(this).check();
            }
            if(this.fl.Name == "777") {
                new Check777(this).check();
            }
            if(this.fl.Name == "לוטו 37") {
                new CheckL34(this).check();
            }
            if(this.fl.Name == "מיליונר" || this.fl.Name == "טוטו תיקו") {
                new CheckX(this).check();
            }
        }

        private void button3_Click(object sender, EventArgs e) {
            this.perot = !this.perot;
            if(this.perot) {
                button3.Text = "פירוט - כן";
            } else {
                button3.Text = "פירוט - לא";
            }
        }
	}
}
