/*
 * A dialog holding threshold controls. Clicking the button fills odds from a fixed 16-row table
 * and then hands the whole form to master.rumBm, which can read odds through this internal field.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace zennoLin.toto
{
	public class FMazal : System.Windows.Forms.Form
	{
		/// <summary>
		/// Rows come from MasterTable.marked. loadOdds writes the first pap.GetLength(0) rows, so
		/// fewer than 16 rows makes the copy throw, and odds is then set to null by the catch.
		/// </summary>
		internal int[,] odds = new int[MasterTable.marked, 3];
		/// <summary>
		/// odds is passed by ref so that on failure the catch nulls the caller's variable, here the
		/// field itself. rumBm then receives null rather than a partly filled array.
		/// </summary>
		private void loadOdds(ref int[,] odds)
		{
			// An SUpdate is constructed and discarded; any effect comes from its constructor, and
			// an exception there falls outside the try and is not caught.
			new zennoLin.lantavioUpdate.SUpdate();
			try
			{
				int[,] pap = new int[,]
	{
		{35, 25,40},       //1
		{46, 27,27},       //2
		{30, 30,40},       //3
		{50, 25,25},      //4
		{40, 30,30},       //5
		{45, 27,27},       //6
		{17, 17,66},       //7
		{45, 18,36},       //8
		{36, 18,45},       //9
		{42, 42,17},      //10
		{42, 25,33},      //11
		{25, 25,50},      //12
		{42, 29,29},      //13
		{50, 25,25},      //14
		{40, 25,35},      //15
		{30, 30,40}       //16

	};
				for (int i = 0; i < pap.GetLength(0); i++)
				{
					// A row whose three entries sum to zero is skipped, leaving that row of odds
					// with its earlier values.
					if (pap[i, 0] + pap[i, 1] + pap[i, 2] == 0)
						continue;
					for (int j = 0; j < 3; j++)
					{
						odds[i, j] = pap[i, j];
					}
				}
			}
			catch
			{
				odds = null;
			}
		}


		MasterTable master;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.ComboBox comboMax;
		private System.Windows.Forms.NumericUpDown numeric1;
		private System.Windows.Forms.NumericUpDown numericX;
		private System.Windows.Forms.NumericUpDown numeric2;
		private System.Windows.Forms.NumericUpDown numericHefrsh;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.NumericUpDown numericDoubles0;
		private System.Windows.Forms.NumericUpDown numericTriples0;
		private System.Windows.Forms.NumericUpDown numericLength0;
		private System.Windows.Forms.NumericUpDown numericDoubles1;
		private System.Windows.Forms.NumericUpDown numericTriples1;
		private System.Windows.Forms.NumericUpDown numericLength1;
		private System.Windows.Forms.Button button1;

		public FMazal()
		{
			InitializeComponent();
		}

		/// <summary>
		/// master must be supplied here for button1_Click to work; the parameterless constructor
		/// leaves it null.
		/// </summary>
		public FMazal(MasterTable master)
		{
			this.master = master;
			InitializeComponent();
		}

		private void button1_Click(object sender, System.EventArgs e)
		{
			// odds is refilled on every click, so the fixed table overwrites earlier values before
			// rumBm runs.
			loadOdds(ref odds);
			master.rumBm(this);
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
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
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.comboMax = new System.Windows.Forms.ComboBox();
			this.numeric1 = new System.Windows.Forms.NumericUpDown();
			this.numericX = new System.Windows.Forms.NumericUpDown();
			this.numeric2 = new System.Windows.Forms.NumericUpDown();
			this.numericHefrsh = new System.Windows.Forms.NumericUpDown();
			this.label1 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.label4 = new System.Windows.Forms.Label();
			this.label5 = new System.Windows.Forms.Label();
			this.numericDoubles0 = new System.Windows.Forms.NumericUpDown();
			this.numericTriples0 = new System.Windows.Forms.NumericUpDown();
			this.numericLength0 = new System.Windows.Forms.NumericUpDown();
			this.numericDoubles1 = new System.Windows.Forms.NumericUpDown();
			this.numericTriples1 = new System.Windows.Forms.NumericUpDown();
			this.numericLength1 = new System.Windows.Forms.NumericUpDown();
			this.button1 = new System.Windows.Forms.Button();
			((System.ComponentModel.ISupportInitialize)(this.numeric1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numericX)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numeric2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numericHefrsh)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numericDoubles0)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numericTriples0)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numericLength0)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numericDoubles1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numericTriples1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numericLength1)).BeginInit();
			this.SuspendLayout();
			// 
			// comboMax
			// 
			this.comboMax.FormattingEnabled = true;
			this.comboMax.Items.AddRange(new object[] {
														  "10",
														  "20",
														  "30",
														  "40",
														  "50",
														  "60",
														  "70",
														  "80",
														  "90"});
			this.comboMax.Location = new System.Drawing.Point(29, 15);
			this.comboMax.Name = "comboMax";
			this.comboMax.Size = new System.Drawing.Size(74, 21);
			this.comboMax.TabIndex = 0;
			// 
			// numeric1
			// 
			this.numeric1.Location = new System.Drawing.Point(29, 42);
			this.numeric1.Name = "numeric1";
			this.numeric1.Size = new System.Drawing.Size(74, 20);
			this.numeric1.TabIndex = 1;
			// 
			// numericX
			// 
			this.numericX.Location = new System.Drawing.Point(29, 68);
			this.numericX.Name = "numericX";
			this.numericX.Size = new System.Drawing.Size(74, 20);
			this.numericX.TabIndex = 2;
			// 
			// numeric2
			// 
			this.numeric2.Location = new System.Drawing.Point(29, 94);
			this.numeric2.Name = "numeric2";
			this.numeric2.Size = new System.Drawing.Size(74, 20);
			this.numeric2.TabIndex = 3;
			// 
			// numericHefrsh
			// 
			this.numericHefrsh.Location = new System.Drawing.Point(29, 120);
			this.numericHefrsh.Name = "numericHefrsh";
			this.numericHefrsh.Size = new System.Drawing.Size(74, 20);
			this.numericHefrsh.TabIndex = 4;
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(171, 15);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(100, 23);
			this.label1.TabIndex = 5;
			this.label1.Text = "שיעור הפתעות מקסימלי";
			// 
			// label2
			// 
			this.label2.Location = new System.Drawing.Point(171, 39);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(100, 23);
			this.label2.TabIndex = 6;
			this.label2.Text = "רצף 1";
			// 
			// label3
			// 
			this.label3.Location = new System.Drawing.Point(171, 65);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(100, 23);
			this.label3.TabIndex = 7;
			this.label3.Text = "רצף X";
			// 
			// label4
			// 
			this.label4.Location = new System.Drawing.Point(171, 91);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(100, 23);
			this.label4.TabIndex = 8;
			this.label4.Text = "רצף 2";
			// 
			// label5
			// 
			this.label5.Location = new System.Drawing.Point(171, 117);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(100, 23);
			this.label5.TabIndex = 9;
			this.label5.Text = "הפרשים";
			// 
			// numericDoubles0
			// 
			this.numericDoubles0.Location = new System.Drawing.Point(29, 158);
			this.numericDoubles0.Name = "numericDoubles0";
			this.numericDoubles0.Size = new System.Drawing.Size(74, 20);
			this.numericDoubles0.TabIndex = 10;
			this.numericDoubles0.Value = new System.Decimal(new int[] {
																		  7,
																		  0,
																		  0,
																		  0});
			// 
			// numericTriples0
			// 
			this.numericTriples0.Location = new System.Drawing.Point(121, 158);
			this.numericTriples0.Name = "numericTriples0";
			this.numericTriples0.Size = new System.Drawing.Size(74, 20);
			this.numericTriples0.TabIndex = 11;
			// 
			// numericLength0
			// 
			this.numericLength0.Location = new System.Drawing.Point(214, 158);
			this.numericLength0.Name = "numericLength0";
			this.numericLength0.Size = new System.Drawing.Size(66, 20);
			this.numericLength0.TabIndex = 12;
			// 
			// numericDoubles1
			// 
			this.numericDoubles1.Location = new System.Drawing.Point(29, 195);
			this.numericDoubles1.Name = "numericDoubles1";
			this.numericDoubles1.Size = new System.Drawing.Size(74, 20);
			this.numericDoubles1.TabIndex = 13;
			// 
			// numericTriples1
			// 
			this.numericTriples1.Location = new System.Drawing.Point(121, 195);
			this.numericTriples1.Name = "numericTriples1";
			this.numericTriples1.Size = new System.Drawing.Size(74, 20);
			this.numericTriples1.TabIndex = 14;
			// 
			// numericLength1
			// 
			this.numericLength1.Location = new System.Drawing.Point(214, 194);
			this.numericLength1.Maximum = new System.Decimal(new int[] {
																		   10000,
																		   0,
																		   0,
																		   0});
			this.numericLength1.Name = "numericLength1";
			this.numericLength1.Size = new System.Drawing.Size(66, 20);
			this.numericLength1.TabIndex = 15;
			// 
			// button1
			// 
			this.button1.Location = new System.Drawing.Point(29, 231);
			this.button1.Name = "button1";
			this.button1.Size = new System.Drawing.Size(75, 23);
			this.button1.TabIndex = 16;
			this.button1.Text = "בצע";
			this.button1.UseVisualStyleBackColor = true;
			this.button1.Click += new System.EventHandler(this.button1_Click);
			// 
			// FMazal
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(292, 266);
			this.Controls.Add(this.button1);
			this.Controls.Add(this.numericLength1);
			this.Controls.Add(this.numericTriples1);
			this.Controls.Add(this.numericDoubles1);
			this.Controls.Add(this.numericLength0);
			this.Controls.Add(this.numericTriples0);
			this.Controls.Add(this.numericDoubles0);
			this.Controls.Add(this.label5);
			this.Controls.Add(this.label4);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.numericHefrsh);
			this.Controls.Add(this.numeric2);
			this.Controls.Add(this.numericX);
			this.Controls.Add(this.numeric1);
			this.Controls.Add(this.comboMax);
			this.Name = "FMazal";
			this.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
			this.Text = "FMazal";
			((System.ComponentModel.ISupportInitialize)(this.numeric1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numericX)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numeric2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numericHefrsh)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numericDoubles0)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numericTriples0)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numericLength0)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numericDoubles1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numericTriples1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numericLength1)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion
	}
}
