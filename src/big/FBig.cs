/*
 * Collects exact-score tickets into a static list that FTzoga shows and FSendM sends. The match
 * count t and the list are static, so they outlive the form and are shared with those windows.
 * Every ticket in the list has as many score pairs as t; changing t clears the list to keep that
 * true. Sending first asks f1.refusal and opens FSendM only when it returns null.
 */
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
        /// the chance (0 to 1), hechzer the return (machpil * sikoy) and sign what the operator logged.
        /// </summary>
        public struct bTor
        {
            public int[][] result;
            public float machpil;
            public float hechzer;
            public float sikoy;
            public string sign;
        }

        /// <summary>
        /// Holds boxed bTor values. A ticket's result length equals the t in force when it was
        /// added.
        /// </summary>
        internal static ArrayList torim = new ArrayList();
        /// <summary>
        /// Either 3 or 4. Because it is static, a reopened form restores the last choice through
        /// radio4.
        /// </summary>
        internal static int t = 3;
        internal static FTzoga fTzoga;

        private IContainer components;
        private ComboBox[] home;
        private ComboBox[] away;
        private RadioButton radio3;
        private RadioButton radio4;
        private Label lHome;
        private Label lAway;
        private Label lGame1;
        private ComboBox cbHome1;
        private ComboBox cbAway1;
        private Label lGame2;
        private ComboBox cbHome2;
        private ComboBox cbAway2;
        private Label lGame3;
        private ComboBox cbHome3;
        private ComboBox cbAway3;
        private Label lGame4;
        private ComboBox cbHome4;
        private ComboBox cbAway4;
        private Label lMachpil;
        private TextBox tMachpil;
        private Label lSikoy;
        private TextBox tSikoy;
        private Button bAdd;
        private Button bTzoga;
        private Button bSend;
        private Label lCount;
        private Form1 f1;

        public FBig(Form1 f1)
        {
            this.f1 = f1;
            InitializeComponent();
            home = new ComboBox[] { cbHome1, cbHome2, cbHome3, cbHome4 };
            away = new ComboBox[] { cbAway1, cbAway2, cbAway3, cbAway4 };
            for (int i = 0; i < 4; i++)
            {
                // The combo items run "0" to "9" in order, so the index is the goal count.
                // Starting at 0 means a ticket never reads -1.
                home[i].SelectedIndex = 0;
                away[i].SelectedIndex = 0;
            }
            // When t is 4 this fires radio_CheckedChanged, but n equals t there, so the list is
            // kept.
            radio4.Checked = t == 4;
            showState();
        }

        private void showState()
        {
            // Match 4 is only editable with four matches; bAdd reads only the first t combos.
            cbHome4.Enabled = cbAway4.Enabled = t == 4;
            lCount.Text = "טורים: " + torim.Count;
        }

        /// <summary>
        /// All tickets of the list have t matches, so changing t starts a new list.
        /// </summary>
        private void radio_CheckedChanged(object sender, EventArgs e)
        {
            // Both radios share this handler, so one switch raises it twice. Whichever call comes
            // second finds n equal to t and returns, so the list is cleared only once.
            int n = radio4.Checked ? 4 : 3;
            if (n == t) return;
            t = n;
            torim.Clear();
            showState();
        }

        /// <summary>
        /// Adds a ticket: the goals of each match (0 to 9, as the operator's page offers), the
        /// multiplier and the chance in percent.
        /// </summary>
        private void bAdd_Click(object sender, EventArgs e)
        {
            bTor tor = new bTor();
            float pct;
            // Bad input leaves the list unchanged; the message stays in lCount until the next
            // showState.
            if (!float.TryParse(tMachpil.Text, out tor.machpil) || !float.TryParse(tSikoy.Text, out pct)
                || tor.machpil <= 0 || pct <= 0 || pct > 100)
            {
                lCount.Text = "יש להזין מכפיל וסיכוי באחוזים (עד 100)";
                return;
            }
            tor.result = new int[t][];
            for (int i = 0; i < t; i++)
            {
                tor.result[i] = new int[] { home[i].SelectedIndex, away[i].SelectedIndex };
            }
            // Example: multiplier 12.5 and chance 20 give sikoy 0.2 and hechzer 2.5.
            tor.sikoy = pct / 100f;
            // The return is the odds weighted by the probability, as OddsCalc.hechzer does.
            tor.hechzer = tor.machpil * tor.sikoy;
            torim.Add(tor);
            showState();
        }

        private void bTzoga_Click(object sender, EventArgs e)
        {
            // The list fills itself when shown, so each click shows a fresh one.
            if (fTzoga != null)
            {
                // The old window is closed before its reference is replaced, so only one list
                // window stays open.
                fTzoga.Close();
            }
            fTzoga = new FTzoga();
            fTzoga.Show();
        }

        private void bSend_Click(object sender, EventArgs e)
        {
            // A non-null result stops the send and is handed to f1.trnsJob_lg.
            eventHandlers.logOnArgs refused = f1.refusal();
            if (refused != null)
            {
                f1.trnsJob_lg(this, refused);
                return;
            }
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
            this.cbHome1 = new System.Windows.Forms.ComboBox();
            this.cbAway1 = new System.Windows.Forms.ComboBox();
            this.lGame2 = new System.Windows.Forms.Label();
            this.cbHome2 = new System.Windows.Forms.ComboBox();
            this.cbAway2 = new System.Windows.Forms.ComboBox();
            this.lGame3 = new System.Windows.Forms.Label();
            this.cbHome3 = new System.Windows.Forms.ComboBox();
            this.cbAway3 = new System.Windows.Forms.ComboBox();
            this.lGame4 = new System.Windows.Forms.Label();
            this.cbHome4 = new System.Windows.Forms.ComboBox();
            this.cbAway4 = new System.Windows.Forms.ComboBox();
            this.lMachpil = new System.Windows.Forms.Label();
            this.tMachpil = new System.Windows.Forms.TextBox();
            this.lSikoy = new System.Windows.Forms.Label();
            this.tSikoy = new System.Windows.Forms.TextBox();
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
            // cbHome1
            // 
            this.cbHome1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbHome1.Items.AddRange(new object[] {
            "0", "1", "2", "3", "4", "5", "6", "7", "8", "9"});
            this.cbHome1.Location = new System.Drawing.Point(80, 60);
            this.cbHome1.Name = "cbHome1";
            this.cbHome1.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cbHome1.Size = new System.Drawing.Size(45, 21);
            this.cbHome1.TabIndex = 2;
            // 
            // cbAway1
            // 
            this.cbAway1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbAway1.Items.AddRange(new object[] {
            "0", "1", "2", "3", "4", "5", "6", "7", "8", "9"});
            this.cbAway1.Location = new System.Drawing.Point(140, 60);
            this.cbAway1.Name = "cbAway1";
            this.cbAway1.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cbAway1.Size = new System.Drawing.Size(45, 21);
            this.cbAway1.TabIndex = 3;
            // 
            // lGame2
            // 
            this.lGame2.AutoSize = true;
            this.lGame2.Location = new System.Drawing.Point(12, 92);
            this.lGame2.Name = "lGame2";
            this.lGame2.Text = "משחק 2";
            // 
            // cbHome2
            // 
            this.cbHome2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbHome2.Items.AddRange(new object[] {
            "0", "1", "2", "3", "4", "5", "6", "7", "8", "9"});
            this.cbHome2.Location = new System.Drawing.Point(80, 90);
            this.cbHome2.Name = "cbHome2";
            this.cbHome2.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cbHome2.Size = new System.Drawing.Size(45, 21);
            this.cbHome2.TabIndex = 4;
            // 
            // cbAway2
            // 
            this.cbAway2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbAway2.Items.AddRange(new object[] {
            "0", "1", "2", "3", "4", "5", "6", "7", "8", "9"});
            this.cbAway2.Location = new System.Drawing.Point(140, 90);
            this.cbAway2.Name = "cbAway2";
            this.cbAway2.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cbAway2.Size = new System.Drawing.Size(45, 21);
            this.cbAway2.TabIndex = 5;
            // 
            // lGame3
            // 
            this.lGame3.AutoSize = true;
            this.lGame3.Location = new System.Drawing.Point(12, 122);
            this.lGame3.Name = "lGame3";
            this.lGame3.Text = "משחק 3";
            // 
            // cbHome3
            // 
            this.cbHome3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbHome3.Items.AddRange(new object[] {
            "0", "1", "2", "3", "4", "5", "6", "7", "8", "9"});
            this.cbHome3.Location = new System.Drawing.Point(80, 120);
            this.cbHome3.Name = "cbHome3";
            this.cbHome3.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cbHome3.Size = new System.Drawing.Size(45, 21);
            this.cbHome3.TabIndex = 6;
            // 
            // cbAway3
            // 
            this.cbAway3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbAway3.Items.AddRange(new object[] {
            "0", "1", "2", "3", "4", "5", "6", "7", "8", "9"});
            this.cbAway3.Location = new System.Drawing.Point(140, 120);
            this.cbAway3.Name = "cbAway3";
            this.cbAway3.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cbAway3.Size = new System.Drawing.Size(45, 21);
            this.cbAway3.TabIndex = 7;
            // 
            // lGame4
            // 
            this.lGame4.AutoSize = true;
            this.lGame4.Location = new System.Drawing.Point(12, 152);
            this.lGame4.Name = "lGame4";
            this.lGame4.Text = "משחק 4";
            // 
            // cbHome4
            // 
            this.cbHome4.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbHome4.Items.AddRange(new object[] {
            "0", "1", "2", "3", "4", "5", "6", "7", "8", "9"});
            this.cbHome4.Location = new System.Drawing.Point(80, 150);
            this.cbHome4.Name = "cbHome4";
            this.cbHome4.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cbHome4.Size = new System.Drawing.Size(45, 21);
            this.cbHome4.TabIndex = 8;
            // 
            // cbAway4
            // 
            this.cbAway4.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbAway4.Items.AddRange(new object[] {
            "0", "1", "2", "3", "4", "5", "6", "7", "8", "9"});
            this.cbAway4.Location = new System.Drawing.Point(140, 150);
            this.cbAway4.Name = "cbAway4";
            this.cbAway4.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cbAway4.Size = new System.Drawing.Size(45, 21);
            this.cbAway4.TabIndex = 9;
            // 
            // lMachpil
            // 
            this.lMachpil.AutoSize = true;
            this.lMachpil.Location = new System.Drawing.Point(12, 192);
            this.lMachpil.Name = "lMachpil";
            this.lMachpil.Text = "מכפיל";
            // 
            // tMachpil
            // 
            this.tMachpil.Location = new System.Drawing.Point(80, 190);
            this.tMachpil.Name = "tMachpil";
            this.tMachpil.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.tMachpil.Size = new System.Drawing.Size(105, 20);
            this.tMachpil.TabIndex = 10;
            // 
            // lSikoy
            // 
            this.lSikoy.AutoSize = true;
            this.lSikoy.Location = new System.Drawing.Point(12, 222);
            this.lSikoy.Name = "lSikoy";
            this.lSikoy.Text = "סיכוי %";
            // 
            // tSikoy
            // 
            this.tSikoy.Location = new System.Drawing.Point(80, 220);
            this.tSikoy.Name = "tSikoy";
            this.tSikoy.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.tSikoy.Size = new System.Drawing.Size(105, 20);
            this.tSikoy.TabIndex = 11;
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
            this.Controls.Add(this.tSikoy);
            this.Controls.Add(this.lSikoy);
            this.Controls.Add(this.tMachpil);
            this.Controls.Add(this.lMachpil);
            this.Controls.Add(this.cbAway1);
            this.Controls.Add(this.cbHome1);
            this.Controls.Add(this.lGame1);
            this.Controls.Add(this.cbAway2);
            this.Controls.Add(this.cbHome2);
            this.Controls.Add(this.lGame2);
            this.Controls.Add(this.cbAway3);
            this.Controls.Add(this.cbHome3);
            this.Controls.Add(this.lGame3);
            this.Controls.Add(this.cbAway4);
            this.Controls.Add(this.cbHome4);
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
