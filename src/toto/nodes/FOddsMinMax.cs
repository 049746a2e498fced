/*
 * Lays out the dialog from the caller's odds array: one 30-pixel row per match in the odds grid,
 * each with a team-name label and a 1-based line number to its right, then sizes the window to
 * fit. Each drop-down list maps its index straight to its value, so bOk_Click copies the selected
 * indexes into the fields the caller reads after ShowDialog returns.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace zennoLin.toto.nodes
{
	/// <summary>
	/// The range editor of the expected-surprises node (צפי הפתעות): beside each match's odds
	/// (1 X 2 in percent) the user picks how surprising a column may be, as the percent of the
	/// columns the odds make likelier than it - from ritzpa to gag (99: no ceiling), the ceiling
	/// in tenths (promile) too. OK hides the window and sets ok; OddsNode reads the fields and
	/// disposes it.
	/// </summary>
	public class FOddsMinMax : System.Windows.Forms.Form
	{
		internal bool ok;
		internal int ritzpa;
		internal int gag;
		internal int promile;
		internal int[,] table;

		private OddsTable oddsTable1;
		private Label lRitzpa;
		private Label lGag;
		private Label lPromile;
		internal ComboBox comboRitzpa;
		internal ComboBox comboGag;
		internal ComboBox comboPromile;
		internal Button bOk;
		private System.ComponentModel.Container components = null;

		public FOddsMinMax(int[,] table, int min, int max)
		{
			this.table = table;
			InitializeComponent();
			// The first dimension counts the matches; with 16 rows the grid is 16*30+2 = 482
			// pixels high and the client area 16*30+100 = 580.
			int rows = table.GetLength(0);
			oddsTable1.setLength(rows);
			oddsTable1.setOdds(ref table);
			oddsTable1.Size = new Size(oddsTable1.Width, rows * 30 + 2);
			for (int l = 0; l < rows; l++)
			{
				Label name = new Label();
				name.Location = new Point(oddsTable1.Width + 2, 1 + l * 30);
				name.Size = new Size(180, 29);
				name.BorderStyle = BorderStyle.FixedSingle;
				name.BackColor = SystemColors.Info;
				name.TextAlign = ContentAlignment.MiddleLeft;
				// A name is taken only where the master table has that line; any further row keeps
				// a label with no team name.
				if (l < FToto.form1.ft.masterTable1.line.Length)
					name.Text = FToto.form1.ft.masterTable1.line[l].lteam.Text;
				Controls.Add(name);
				Label number = new Label();
				number.Location = new Point(oddsTable1.Width + 184, 1 + l * 30);
				number.Size = new Size(30, 29);
				number.BorderStyle = BorderStyle.FixedSingle;
				number.BackColor = Color.DarkGreen;
				number.ForeColor = Color.White;
				number.TextAlign = ContentAlignment.MiddleCenter;
				number.Text = (l + 1).ToString();
				Controls.Add(number);
			}
			for (int p = 0; p < 100; p++)
			{
				comboRitzpa.Items.Add(p.ToString());
				comboGag.Items.Add(p.ToString());
			}
			for (int p = 0; p < 10; p++)
			{
				comboPromile.Items.Add(p.ToString());
			}
			// A value outside 0..99 falls back to the full range, e.g. min -1 and max 150 open at
			// 0 and 99.
			comboRitzpa.SelectedIndex = min >= 0 && min < 100 ? min : 0;
			comboGag.SelectedIndex = max >= 0 && max < 100 ? max : 99;
			// The tenths list always opens at 0; no earlier choice is restored.
			comboPromile.SelectedIndex = 0;
			// The name label starts at Width+2 and is 180 wide, and the number label starts at
			// Width+184 and is 30 wide, so the rows end at Width+214 and 216 leaves a 2-pixel
			// margin.
			ClientSize = new Size(oddsTable1.Width + 216, rows * 30 + 100);
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
			this.oddsTable1 = new zennoLin.toto.OddsTable();
			this.lRitzpa = new System.Windows.Forms.Label();
			this.comboRitzpa = new System.Windows.Forms.ComboBox();
			this.lGag = new System.Windows.Forms.Label();
			this.comboGag = new System.Windows.Forms.ComboBox();
			this.lPromile = new System.Windows.Forms.Label();
			this.comboPromile = new System.Windows.Forms.ComboBox();
			this.bOk = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// oddsTable1
			// 
			this.oddsTable1.Location = new System.Drawing.Point(0, 0);
			this.oddsTable1.Name = "oddsTable1";
			this.oddsTable1.Size = new System.Drawing.Size(96, 388);
			this.oddsTable1.TabIndex = 0;
			// 
			// lRitzpa
			// 
			this.lRitzpa.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.lRitzpa.Location = new System.Drawing.Point(216, 344);
			this.lRitzpa.Name = "lRitzpa";
			this.lRitzpa.Size = new System.Drawing.Size(96, 18);
			this.lRitzpa.TabIndex = 1;
			this.lRitzpa.Text = "הפתעות מ-%";
			// 
			// comboRitzpa
			// 
			this.comboRitzpa.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.comboRitzpa.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboRitzpa.Location = new System.Drawing.Point(216, 364);
			this.comboRitzpa.Name = "comboRitzpa";
			this.comboRitzpa.Size = new System.Drawing.Size(96, 21);
			this.comboRitzpa.TabIndex = 2;
			// 
			// lGag
			// 
			this.lGag.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.lGag.Location = new System.Drawing.Point(114, 344);
			this.lGag.Name = "lGag";
			this.lGag.Size = new System.Drawing.Size(96, 18);
			this.lGag.TabIndex = 3;
			this.lGag.Text = "עד %";
			// 
			// comboGag
			// 
			this.comboGag.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.comboGag.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboGag.Location = new System.Drawing.Point(114, 364);
			this.comboGag.Name = "comboGag";
			this.comboGag.Size = new System.Drawing.Size(96, 21);
			this.comboGag.TabIndex = 4;
			// 
			// lPromile
			// 
			this.lPromile.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.lPromile.Location = new System.Drawing.Point(12, 344);
			this.lPromile.Name = "lPromile";
			this.lPromile.Size = new System.Drawing.Size(96, 18);
			this.lPromile.TabIndex = 5;
			this.lPromile.Text = "ועשיריות";
			// 
			// comboPromile
			// 
			this.comboPromile.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.comboPromile.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboPromile.Location = new System.Drawing.Point(12, 364);
			this.comboPromile.Name = "comboPromile";
			this.comboPromile.Size = new System.Drawing.Size(96, 21);
			this.comboPromile.TabIndex = 6;
			// 
			// bOk
			// 
			this.bOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.bOk.Location = new System.Drawing.Point(12, 392);
			this.bOk.Name = "bOk";
			this.bOk.Size = new System.Drawing.Size(300, 26);
			this.bOk.TabIndex = 7;
			this.bOk.Text = "אישור";
			this.bOk.Click += new System.EventHandler(this.bOk_Click);
			// 
			// FOddsMinMax
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(312, 424);
			this.Controls.Add(this.bOk);
			this.Controls.Add(this.comboPromile);
			this.Controls.Add(this.lPromile);
			this.Controls.Add(this.comboGag);
			this.Controls.Add(this.lGag);
			this.Controls.Add(this.comboRitzpa);
			this.Controls.Add(this.lRitzpa);
			this.Controls.Add(this.oddsTable1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FOddsMinMax";
			this.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
			this.ShowInTaskbar = false;
			this.Text = "צפי הפתעות";
			this.ResumeLayout(false);

		}
		#endregion

		private void bOk_Click(object sender, System.EventArgs e)
		{
			ritzpa = comboRitzpa.SelectedIndex;
			gag = comboGag.SelectedIndex;
			promile = comboPromile.SelectedIndex;
			ok = true;
			// ok is set before the window closes, so it is true once ShowDialog returns; closing
			// it any other way leaves ok false and the three fields unchanged.
			DialogResult = DialogResult.OK;
		}
	}
}
