/*
 * Shows a fixed-size summary window with an OddsTable on the left and, to its right, one row per
 * marked game: a team-name label and a green numbered label. The constructor builds the rows only
 * after InitializeComponent has created oddsTable1, because that table's width sets where the rows
 * go. The Load handler then copies the names from the main form's master table and hands the
 * stored odds to the table.
 */
namespace zennoLin.toto
{
    using sideClasses;
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    public class FMatzav : Form
    {
        private Container components;
        /// <summary>
        /// Sized to MasterTable.marked; the constructor reads line[0] to compute the form width, so
        /// at least one row is needed.
        /// </summary>
        private Label[] line = new Label[MasterTable.marked];
        private int[,] odds = new int[MasterTable.marked, 3];
        private OddsTable oddsTable1;

        public FMatzav()
        {
            this.InitializeComponent();
            for (int number = 0; number < MasterTable.marked; number++)
            {
                this.line[number] = new Label();
                this.line[number].Size = new Size(200, 0x1d);
                // Rows sit 30 pixels apart but are 29 high, leaving a 1-pixel gap; row 2 starts at
                // y = 1 + 2 * 30 = 61.
                this.line[number].Location = new Point(this.oddsTable1.Size.Width + 1, 1 + (number * 30));
                this.line[number].BorderStyle = BorderStyle.FixedSingle;
                this.line[number].TextAlign = ContentAlignment.MiddleLeft;
                this.line[number].BackColor = SystemColors.Info;
                Controls.Add(this.line[number]);
                Label label = new Label {
                    Size = new Size(30, 0x1d),
                    Location = new Point((this.oddsTable1.Size.Width + 1) + 200, 1 + (number * 30)),
                    Text = (number + 1).ToString()
                };
                label.BorderStyle = BorderStyle.FixedSingle;
                label.TextAlign = ContentAlignment.MiddleCenter;
                label.BackColor = Color.DarkGreen;
                label.ForeColor = Color.White;
                Controls.Add(label);
            }
            // Overrides the designer height so the table spans exactly the rows, 30 pixels each.
            this.oddsTable1.Size = new Size(this.oddsTable1.Width, 30 * MasterTable.marked);
            // Width adds the 200-pixel name column, the 30-pixel number column and 10 spare
            // pixels; giving Minimum and Maximum the same size stops the user resizing the window.
            base.Size = new Size((this.oddsTable1.Width + this.line[0].Width) + 10 + 30, this.oddsTable1.Height + 0x27);
            base.MaximumSize = new Size((this.oddsTable1.Width + this.line[0].Width) + 10 + 30, this.oddsTable1.Height + 0x27);
            base.MinimumSize = new Size((this.oddsTable1.Width + this.line[0].Width) + 10 + 30, this.oddsTable1.Height + 0x27);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void FMatzav_Load(object sender, EventArgs e)
        {
            for (int i = 0; i < MasterTable.marked; i++)
            {
                this.line[i].Text = FToto.form1.ft.masterTable1.line[i].lteam.Text;
            }
            // The grid returned by the store replaces the one allocated in the field initializer
            // before it is passed by reference.
            this.odds = MasterTable.store.getOdds();
            this.oddsTable1.setOdds(ref this.odds);
        }

        private void InitializeComponent()
        {
            this.oddsTable1 = new OddsTable();
            base.SuspendLayout();
            this.oddsTable1.Location = new Point(0, 0);
            this.oddsTable1.Name = "oddsTable1";
            this.oddsTable1.Size = new Size(0x60, 0x184);
            this.oddsTable1.TabIndex = 0;
            this.AutoScaleBaseSize = new Size(5, 13);
            base.ClientSize = new Size(400, 0x106);
            base.Controls.Add(this.oddsTable1);
            base.Name = "FMatzav";
            base.RightToLeft = RightToLeft.Yes;
            this.Text = "תמונת מצב";
            base.Load += new EventHandler(this.FMatzav_Load);
            base.ResumeLayout(false);
        }
    }
}
