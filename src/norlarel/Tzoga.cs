/*
 * Shows one Tor from a ComboRun at a time and lets the user edit its stake, its perok and whether
 * it is enabled. display binds the ComboRun and shows its first Tor; the next and previous buttons
 * walk it through DisplayTor. After each edit the handlers change wTor, then call setLcost1 to
 * recompute the Tor's total and keep cr.cost in step, and setZchiya to recompute the win figures.
 * The new totals are then copied to fw's status strip and, when it exists, to fw.fshita. The
 * intern flag tells the ItemCheck handlers that a check change comes from code, not from the user.
 */
using System;
using sideClasses;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using System.Data;
using EyeData;

namespace zennoLin.norlarel
{
	[Serializable]
	public class Tzoga : Form
	{
		private fWinner fw;

		private Label lNum;

		private TextBox textNum;

		private TextBox TextTor;

		private TextBox textMachpil;

		private Button bNext;

		private ComboRun cr;

		private Button bPre;

		private Label label3;

		private Label lKofel;

		private TextBox textMatch;

		private CheckedListBox checkCost;

		private Tor wTor;

		private Label lCost;

		private Label lzchiya;

		/// <summary>
		/// True while code sets check states, so the stake handler ignores those changes and the
		/// perok handler skips its update block.
		/// </summary>
		private bool intern = false;

		private CheckedListBox checkPerok;

		private Label label2;

		private Label lCost1;

		private Label label4;

		private Label lPerok;

		/// <summary>
		/// Stake amounts in the same order as the checkCost items; a Tor's cost is the sum of its
		/// checked amounts.
		/// </summary>
		private int[] castro = new int[11] { 10, 20, 30, 50, 100, 200, 300, 500, 800, 1000, 2000 };

		/// <summary>
		/// Perok value for each checkPerok item; perok2index maps back, e.g. perok 5 gives item 3
		/// and perok 0 gives item 0.
		/// </summary>
		public static int[] aPerok = new int[7] { 0, 3, 4, 5, 6, 7, 8 };

		public static int[] perok2index = new int[9] { 0, 0, 0, 1, 2, 3, 4, 5, 6 };

		private Label lVZchiya;

		private TextBox txtResult;

		private Label lSign;

		private Button bEnabled;

		private IContainer components;

		public Tzoga(fWinner fw)
		{
			this.fw = fw;
			InitializeComponent();
		}

		/// <summary>
		/// Takes the Tor's old cost1 out of cr.cost, sets cost1 = cost × num and adds it back, so
		/// cr.cost stays correct. num is 1 with no perok, else OddsCalc.meal's result; e.g. cost 30
		/// with meal 10 gives cost1 300. Returns num.
		/// </summary>
		private int setLcost1()
		{
			cr.cost -= wTor.cost1;
			lCost.Text = wTor.cost.ToString();
			int num;
			if (wTor.perok == 0)
			{
				num = 1;
			}
			else
			{
				num = OddsCalc.meal(wTor.perok, wTor.count);
			}
			wTor.cost1 = wTor.cost * num;
			lPerok.Text = num.ToString();
			lCost1.Text = wTor.cost1 + " שח";
			cr.cost += wTor.cost1;
			fw.toolStripStatusLCost.Text = cr.cost + " שח";
			if (fw.fshita != null)
			{
				fw.fshita.lCost.Text = fw.cr.cost.ToString();
			}
			return num;
		}

		private float setZchiya()
		{
			int[] array = wTor.ToBytes();
			return setZchiya(ref array);
		}

		/// <summary>
		/// tmp holds pairs of (row index, sign 1/2/4). Tolaat yields byte arrays of 1-based pair
		/// positions until null. For each one, the chosen signs' multipliers are multiplied; the
		/// product is added to the possible total, and also to the won total when every pair
		/// matches its row's result. The labels show the average product and both totals times the
		/// stake. Returns the possible total.
		/// </summary>
		private float setZchiya(ref int[] tmp)
		{
			// Maps a row's result index 0/1/2 to the sign value 1/2/4 that it matches.
			int[] array = new int[3] { 1, 2, 4 };
			int num = wTor.perok;
			if (num == 0)
			{
				num = wTor.count;
			}
			Tolaat tolaat = new Tolaat(num, wTor.count);
			byte[] array2 = tolaat.first();
			float num2 = 0f;
			float num3 = 0f;
			int num4 = 0;
			while (array2 != null)
			{
				num4++;
				float num5 = 1f;
				int num6 = 0;
				for (int i = 0; i < array2.Length; i++)
				{
					// Position b becomes the offset of its pair in tmp, e.g. b = 3 gives 4.
					int num7 = (array2[i] - 1) * 2;
					DWinner.winnerRow winnerRow = (DWinner.winnerRow)fw.dWinner1.winner.Rows[tmp[num7]];
					if (winnerRow.result > -1 && array[winnerRow.result] == tmp[num7 + 1])
					{
						num6++;
					}
					string text = "";
					if (tmp[num7 + 1] == 1)
					{
						text = winnerRow.מכפיל_בית;
					}
					if (tmp[num7 + 1] == 2)
					{
						text = winnerRow.מכפיל_תיקו;
					}
					if (tmp[num7 + 1] == 4)
					{
						text = winnerRow.מכפיל_חוץ;
					}
					// A "ט.נ" multiplier is skipped, leaving the product as it was.
					if (text != "ט.נ")
					{
						num5 *= Convert.ToSingle(text);
					}
				}
				if (num6 == array2.Length)
				{
					num3 += num5;
				}
				num2 += num5;
				array2 = tolaat.next();
			}
			lKofel.Text = "כופל זכייה = " + (num2 / (float)num4).ToString("f2");
			lVZchiya.Text = "זכייה אפשרית: " + (num2 * (float)wTor.cost).ToString("f2");
			lzchiya.Text = "זכייה: " + (num3 * (float)wTor.cost).ToString("f2");
			return num2;
		}

		/// <summary>
		/// Local copies of the cost are used so the greedy split below doesn't change the Tor.
		/// </summary>
		public void DisplayTor(Tor t)
		{
			wTor = t;
			showEnabled();
			int[] array = t.ToBytes();
			int cost = t.cost;
			int cost2 = t.cost;
			intern = true;
			// Splits the cost greedily, largest amount first: 130 checks 100, then 30, leaving 0,
			// and unchecks all the others.
			for (int num = castro.Length - 1; num > -1; num--)
			{
				if (cost >= castro[num])
				{
					cost -= castro[num];
					checkCost.SetItemChecked(num, true);
				}
				else
				{
					checkCost.SetItemChecked(num, false);
				}
			}
			for (int i = 0; i < aPerok.Length; i++)
			{
				checkPerok.SetItemChecked(i, i == perok2index[t.perok]);
			}
			t.cost = cost2;
			setLcost1();
			intern = false;
			label3.Text = cr.index.ToString();
			textNum.Clear();
			TextTor.Clear();
			textMachpil.Clear();
			textMatch.Clear();
			txtResult.Clear();
			// Each pair adds one line to every column box, so the lines of a row line up across
			// the boxes.
			for (int j = 0; j < array.Length; j += 2)
			{
				int num2 = fWinner.grid2template_index[array[j], 1];
				int num3 = fWinner.grid2template_index[array[j], 0];
				TextTor.AppendText(fWinner.To1x2[array[j + 1]] + "\r\n");
				textNum.AppendText(num2 + "." + num3 + "\r\n");
				DWinner.winnerRow winnerRow = (DWinner.winnerRow)fw.dWinner1.winner.Rows[array[j]];
				string text = "";
				if (array[j + 1] == 1)
				{
					text = winnerRow.מכפיל_בית;
				}
				if (array[j + 1] == 2)
				{
					text = winnerRow.מכפיל_תיקו;
				}
				if (array[j + 1] == 4)
				{
					text = winnerRow.מכפיל_חוץ;
				}
				textMachpil.AppendText(text + "\r\n");
				if (winnerRow.result > -1)
				{
					txtResult.AppendText(winnerRow.resultSt + "\r\n");
				}
				else
				{
					txtResult.AppendText("\r\n");
				}
				textMatch.AppendText(winnerRow.קבוצות + "\r\n");
			}
			setZchiya(ref array);
			checkCost.Select();
		}

		/// <summary>
		/// Must run before any handler, since the handlers use cr and wTor; if the ComboRun has no
		/// first Tor, nothing is shown.
		/// </summary>
		public void display(ComboRun cr)
		{
			this.cr = cr;
			Tor first = cr.getFirst();
			if (first != null)
			{
				DisplayTor(first);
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
			this.lNum = new System.Windows.Forms.Label();
			this.textNum = new System.Windows.Forms.TextBox();
			this.TextTor = new System.Windows.Forms.TextBox();
			this.textMachpil = new System.Windows.Forms.TextBox();
			this.bNext = new System.Windows.Forms.Button();
			this.lKofel = new System.Windows.Forms.Label();
			this.bPre = new System.Windows.Forms.Button();
			this.label3 = new System.Windows.Forms.Label();
			this.checkCost = new System.Windows.Forms.CheckedListBox();
			this.lCost = new System.Windows.Forms.Label();
			this.textMatch = new System.Windows.Forms.TextBox();
			this.lzchiya = new System.Windows.Forms.Label();
			this.checkPerok = new System.Windows.Forms.CheckedListBox();
			this.lCost1 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.lPerok = new System.Windows.Forms.Label();
			this.label4 = new System.Windows.Forms.Label();
			this.txtResult = new System.Windows.Forms.TextBox();
			this.lVZchiya = new System.Windows.Forms.Label();
			this.lSign = new System.Windows.Forms.Label();
			this.bEnabled = new System.Windows.Forms.Button();
			this.SuspendLayout();
			//
			// lNum
			// 
			this.lNum.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
			this.lNum.BackColor = System.Drawing.SystemColors.Highlight;
			this.lNum.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
			this.lNum.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
			this.lNum.Location = new System.Drawing.Point(560, 0);
			this.lNum.Name = "lNum";
			this.lNum.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
			this.lNum.Size = new System.Drawing.Size(64, 23);
			this.lNum.TabIndex = 0;
			this.lNum.Text = "טור מספר:";
			this.lNum.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// textNum
			// 
			this.textNum.BackColor = System.Drawing.SystemColors.InfoText;
			this.textNum.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.textNum.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
			this.textNum.ForeColor = System.Drawing.Color.Yellow;
			this.textNum.Location = new System.Drawing.Point(198, 40);
			this.textNum.Multiline = true;
			this.textNum.Name = "textNum";
			this.textNum.ReadOnly = true;
			this.textNum.Size = new System.Drawing.Size(44, 201);
			this.textNum.TabIndex = 5;
			this.textNum.Text = "1";
			this.textNum.WordWrap = false;
			this.textNum.TextChanged += new System.EventHandler(this.textNum_TextChanged);
			// 
			// TextTor
			// 
			this.TextTor.BackColor = System.Drawing.Color.White;
			this.TextTor.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.TextTor.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
			this.TextTor.ForeColor = System.Drawing.SystemColors.Highlight;
			this.TextTor.Location = new System.Drawing.Point(176, 40);
			this.TextTor.Multiline = true;
			this.TextTor.Name = "TextTor";
			this.TextTor.ReadOnly = true;
			this.TextTor.Size = new System.Drawing.Size(24, 201);
			this.TextTor.TabIndex = 6;
			this.TextTor.Text = "X";
			this.TextTor.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.TextTor.WordWrap = false;
			this.TextTor.TextChanged += new System.EventHandler(this.TextTor_TextChanged);
			// 
			// textMachpil
			// 
			this.textMachpil.BackColor = System.Drawing.SystemColors.Info;
			this.textMachpil.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.textMachpil.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
			this.textMachpil.Location = new System.Drawing.Point(248, 40);
			this.textMachpil.Multiline = true;
			this.textMachpil.Name = "textMachpil";
			this.textMachpil.ReadOnly = true;
			this.textMachpil.Size = new System.Drawing.Size(40, 201);
			this.textMachpil.TabIndex = 7;
			this.textMachpil.Text = "1.35";
			this.textMachpil.WordWrap = false;
			this.textMachpil.TextChanged += new System.EventHandler(this.textMachpil_TextChanged);
			// 
			// bNext
			// 
			this.bNext.Location = new System.Drawing.Point(8, 291);
			this.bNext.Name = "bNext";
			this.bNext.Size = new System.Drawing.Size(75, 23);
			this.bNext.TabIndex = 8;
			this.bNext.Text = "הבא";
			this.bNext.Click += new System.EventHandler(this.bNext_Click);
			// 
			// lKofel
			// 
			this.lKofel.BackColor = System.Drawing.SystemColors.ControlLight;
			this.lKofel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lKofel.Location = new System.Drawing.Point(406, 254);
			this.lKofel.Name = "lKofel";
			this.lKofel.Size = new System.Drawing.Size(120, 23);
			this.lKofel.TabIndex = 9;
			this.lKofel.Text = "כופל זכייה:";
			this.lKofel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// bPre
			// 
			this.bPre.Location = new System.Drawing.Point(96, 291);
			this.bPre.Name = "bPre";
			this.bPre.Size = new System.Drawing.Size(75, 23);
			this.bPre.TabIndex = 11;
			this.bPre.Text = "קודם";
			this.bPre.Click += new System.EventHandler(this.bPre_Click);
			// 
			// label3
			// 
			this.label3.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
			this.label3.BackColor = System.Drawing.Color.SkyBlue;
			this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
			this.label3.ForeColor = System.Drawing.Color.Yellow;
			this.label3.Location = new System.Drawing.Point(520, 0);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(40, 23);
			this.label3.TabIndex = 12;
			this.label3.Text = "5";
			this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// checkCost
			// 
			this.checkCost.BackColor = System.Drawing.SystemColors.ScrollBar;
			this.checkCost.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.checkCost.CheckOnClick = true;
			this.checkCost.Items.AddRange(new object[11]
			{
				"10",
				"20",
				"30",
				"50",
				"100",
				"200",
				"300",
				"500",
				"800",
				"1000",
				"2000"
			});
			this.checkCost.Location = new System.Drawing.Point(94, 40);
			this.checkCost.Name = "checkCost";
			this.checkCost.Size = new System.Drawing.Size(72, 167);
			this.checkCost.TabIndex = 13;
			this.checkCost.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.checkedListBox1_ItemCheck);
			// 
			// lCost
			// 
			this.lCost.BackColor = System.Drawing.SystemColors.ScrollBar;
			this.lCost.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lCost.Location = new System.Drawing.Point(129, 218);
			this.lCost.Name = "lCost";
			this.lCost.Size = new System.Drawing.Size(39, 23);
			this.lCost.TabIndex = 14;
			this.lCost.Text = "1200";
			this.lCost.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// textMatch
			// 
			this.textMatch.BackColor = System.Drawing.SystemColors.Info;
			this.textMatch.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.textMatch.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
			this.textMatch.Location = new System.Drawing.Point(332, 40);
			this.textMatch.Multiline = true;
			this.textMatch.Name = "textMatch";
			this.textMatch.ReadOnly = true;
			this.textMatch.Size = new System.Drawing.Size(292, 201);
			this.textMatch.TabIndex = 15;
			this.textMatch.Text = "textBox1";
			// 
			// lzchiya
			// 
			this.lzchiya.BackColor = System.Drawing.SystemColors.ControlLight;
			this.lzchiya.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lzchiya.Location = new System.Drawing.Point(8, 254);
			this.lzchiya.Name = "lzchiya";
			this.lzchiya.Size = new System.Drawing.Size(160, 23);
			this.lzchiya.TabIndex = 16;
			this.lzchiya.Text = "זכייה:";
			this.lzchiya.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// checkPerok
			// 
			this.checkPerok.BackColor = System.Drawing.SystemColors.ScrollBar;
			this.checkPerok.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.checkPerok.CheckOnClick = true;
			this.checkPerok.Items.AddRange(new object[7]
			{
				"רגיל",
				"פירוק 3",
				"פירוק 4",
				"פירוק 5",
				"פירוק 6",
				"פירוק 7",
				"פירוק 8"
			});
			this.checkPerok.Location = new System.Drawing.Point(3, 40);
			this.checkPerok.Name = "checkPerok";
			this.checkPerok.Size = new System.Drawing.Size(80, 107);
			this.checkPerok.TabIndex = 17;
			this.checkPerok.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.checkedListBox1_ItemCheck_1);
			this.checkPerok.SelectedIndexChanged += new System.EventHandler(this.checkedListBox1_SelectedIndexChanged_1);
			// 
			// lCost1
			// 
			this.lCost1.BackColor = System.Drawing.SystemColors.ScrollBar;
			this.lCost1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lCost1.Location = new System.Drawing.Point(8, 218);
			this.lCost1.Name = "lCost1";
			this.lCost1.Size = new System.Drawing.Size(56, 23);
			this.lCost1.TabIndex = 18;
			this.lCost1.Text = "99999שח";
			this.lCost1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label2
			// 
			this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
			this.label2.Location = new System.Drawing.Point(111, 218);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(12, 23);
			this.label2.TabIndex = 19;
			this.label2.Text = "X";
			this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// lPerok
			// 
			this.lPerok.BackColor = System.Drawing.SystemColors.ScrollBar;
			this.lPerok.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lPerok.Location = new System.Drawing.Point(81, 218);
			this.lPerok.Name = "lPerok";
			this.lPerok.Size = new System.Drawing.Size(24, 23);
			this.lPerok.TabIndex = 20;
			this.lPerok.Text = "35";
			this.lPerok.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// label4
			// 
			this.label4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
			this.label4.Location = new System.Drawing.Point(70, 218);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(8, 23);
			this.label4.TabIndex = 21;
			this.label4.Text = "=";
			this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// txtResult
			// 
			this.txtResult.BackColor = System.Drawing.SystemColors.Info;
			this.txtResult.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtResult.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
			this.txtResult.Location = new System.Drawing.Point(294, 40);
			this.txtResult.Multiline = true;
			this.txtResult.Name = "txtResult";
			this.txtResult.ReadOnly = true;
			this.txtResult.Size = new System.Drawing.Size(32, 201);
			this.txtResult.TabIndex = 22;
			this.txtResult.Text = "x";
			this.txtResult.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.txtResult.WordWrap = false;
			// 
			// lVZchiya
			// 
			this.lVZchiya.BackColor = System.Drawing.SystemColors.ControlLight;
			this.lVZchiya.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lVZchiya.Location = new System.Drawing.Point(176, 254);
			this.lVZchiya.Name = "lVZchiya";
			this.lVZchiya.Size = new System.Drawing.Size(224, 23);
			this.lVZchiya.TabIndex = 23;
			this.lVZchiya.Text = "זכייה אפשרית:";
			this.lVZchiya.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lSign
			// 
			this.lSign.BackColor = System.Drawing.Color.SkyBlue;
			this.lSign.ForeColor = System.Drawing.Color.Yellow;
			this.lSign.Location = new System.Drawing.Point(264, 0);
			this.lSign.Name = "lSign";
			this.lSign.Size = new System.Drawing.Size(216, 24);
			this.lSign.TabIndex = 24;
			// 
			// bEnabled
			// 
			this.bEnabled.Location = new System.Drawing.Point(183, 0);
			this.bEnabled.Name = "bEnabled";
			this.bEnabled.Size = new System.Drawing.Size(75, 23);
			this.bEnabled.TabIndex = 25;
			this.bEnabled.Text = "בטל טור";
			this.bEnabled.Click += new System.EventHandler(this.bEnabled_Click);
			// 
			// Tzoga
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.BackColor = System.Drawing.SystemColors.Control;
			this.ClientSize = new System.Drawing.Size(632, 326);
			this.Controls.Add(this.bEnabled);
			this.Controls.Add(this.lSign);
			this.Controls.Add(this.lVZchiya);
			this.Controls.Add(this.txtResult);
			this.Controls.Add(this.label4);
			this.Controls.Add(this.lPerok);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.lCost1);
			this.Controls.Add(this.checkPerok);
			this.Controls.Add(this.lzchiya);
			this.Controls.Add(this.textMatch);
			this.Controls.Add(this.lCost);
			this.Controls.Add(this.checkCost);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.bPre);
			this.Controls.Add(this.lKofel);
			this.Controls.Add(this.bNext);
			this.Controls.Add(this.textMachpil);
			this.Controls.Add(this.TextTor);
			this.Controls.Add(this.textNum);
			this.Controls.Add(this.lNum);
			this.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
			this.Name = "Tzoga";
			this.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
			this.Text = "הצגת טורים";
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		private void bNext_Click(object sender, EventArgs e)
		{
			Tor next = cr.getNext();
			if (next != null)
			{
				DisplayTor(next);
			}
		}

		private void bPre_Click(object sender, EventArgs e)
		{
			Tor pre = cr.getPre();
			if (pre != null)
			{
				DisplayTor(pre);
			}
		}

		private void textMachpil_TextChanged(object sender, EventArgs e)
		{
		}

		private void textNum_TextChanged(object sender, EventArgs e)
		{
		}

		private void TextTor_TextChanged(object sender, EventArgs e)
		{
		}

		private void setCheck(int i)
		{
			checkCost.SetItemChecked(i, true);
		}

		/// <summary>
		/// ItemCheck fires before the state changes, so GetItemChecked gives the old state: an item
		/// that was checked has its amount subtracted, otherwise added.
		/// </summary>
		private void checkedListBox1_ItemCheck(object sender, ItemCheckEventArgs e)
		{
			if (intern)
			{
				return;
			}
			// Unchecking the only amount that makes up the cost would leave 0, so the check stays.
			if (e.NewValue == CheckState.Unchecked && wTor.cost == castro[e.Index])
			{
				e.NewValue = CheckState.Checked;
				return;
			}
			if (checkCost.GetItemChecked(e.Index))
			{
				wTor.cost -= castro[e.Index];
			}
			else
			{
				wTor.cost += castro[e.Index];
			}
			setLcost1();
			setZchiya();
			fw.toolStripStatusLCost.Text = "מחיר " + fw.cr.cost + " שח";
			fw.toolStripStatusZchiya.Text = "זכייה אפשרית " + fw.cr.zchiya.ToString("f2") + " שח";
		}

		private void checkedListBox1_SelectedIndexChanged_1(object sender, EventArgs e)
		{
		}

		/// <summary>
		/// Both guards run even while intern is set.
		/// </summary>
		private void checkedListBox1_ItemCheck_1(object sender, ItemCheckEventArgs e)
		{
			if (aPerok[e.Index] > wTor.count)
			{
				e.NewValue = e.CurrentValue;
				return;
			}
			// Rejects perok items below count − 4; with count 10, only "רגיל" and item 6 (perok 8)
			// are accepted.
			if (e.Index > 0 && wTor.count - 4 > e.Index)
			{
				e.NewValue = e.CurrentValue;
				return;
			}
			if (!intern)
			{
				if (e.NewValue == CheckState.Checked)
				{
					// Clears every other item under intern, so the change events this raises skip
					// the update block.
					intern = true;
					for (int i = 0; i < checkPerok.Items.Count; i++)
					{
						if (checkPerok.GetItemChecked(i))
						{
							checkPerok.SetItemChecked(i, false);
						}
					}
					intern = false;
					wTor.perok = aPerok[e.Index];
					setLcost1();
					setZchiya();
				}
				else
				{
					intern = true;
					// Unchecking "רגיל" is refused, and unchecking any other item checks "רגיל";
					// either way perok becomes 0.
					if (e.Index == 0)
					{
						e.NewValue = e.CurrentValue;
					}
					else
					{
						checkPerok.SetItemChecked(0, true);
					}
					wTor.perok = 0;
					setLcost1();
					setZchiya();
					intern = false;
				}
				fw.toolStripStatusLCost.Text = "מחיר " + fw.cr.cost + " שח";
				fw.toolStripStatusZchiya.Text = "זכייה אפשרית " + fw.cr.zchiya.ToString("f2") + " שח";
			}
		}

		private void showEnabled()
		{
			if (wTor.enabled)
			{
				bEnabled.Text = "בטל טור";
			}
			else
			{
				bEnabled.Text = "החזר טור";
			}
			textMatch.Enabled = wTor.enabled;
			textNum.Enabled = wTor.enabled;
			TextTor.Enabled = wTor.enabled;
			textMachpil.Enabled = wTor.enabled;
			txtResult.Enabled = wTor.enabled;
			lCost1.Enabled = wTor.enabled;
			lCost.Enabled = wTor.enabled;
			lKofel.Enabled = wTor.enabled;
			lPerok.Enabled = wTor.enabled;
			lVZchiya.Enabled = wTor.enabled;
			lzchiya.Enabled = wTor.enabled;
			checkCost.Enabled = wTor.enabled;
			checkPerok.Enabled = wTor.enabled;
		}

		private void bEnabled_Click(object sender, EventArgs e)
		{
			// Re-enabling depends on fw.cr.checkEnabled for the Tor's pairs; when it refuses, the
			// Tor stays disabled and nothing else changes.
			if (!wTor.enabled)
			{
				wTor.enabled = fw.cr.checkEnabled(wTor.ToBytes());
				if (!wTor.enabled)
				{
					return;
				}
			}
			else
			{
				wTor.enabled = !wTor.enabled;
			}
			// Adds or removes the Tor's cost1 and count in the ComboRun before the totals are
			// shown.
			if (wTor.enabled)
			{
				cr.cost += wTor.cost1;
				cr.count++;
			}
			else
			{
				cr.cost -= wTor.cost1;
				cr.count--;
			}
			setLcost1();
			setZchiya();
			fw.toolStripStatusLCost.Text = "מחיר " + fw.cr.cost + " שח";
			fw.toolStripStatusZchiya.Text = "זכייה אפשרית " + fw.cr.zchiya.ToString("f2") + " שח";
			fw.toolStripStatusLTorim.Text = "טורים " + fw.cr.count;
			if (fw.fshita != null)
			{
				fw.fshita.lCost.Text = fw.cr.cost.ToString();
				fw.fshita.lTorim.Text = cr.count.ToString();
				fw.fshita.lZchiya.Text = fw.cr.zchiya.ToString("f2") + " שח";
			}
			showEnabled();
		}
	}
}
