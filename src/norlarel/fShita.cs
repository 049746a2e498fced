/*
 * A form that walks the user through up to three groups of matches, numbered 1 to 3. For each
 * group the user picks either a listed system or a lower and upper condition, and one entry is
 * appended to fw.swinner.bShita. After group 3, runShita calls fw.bRun_Click and unlocks the price
 * panel. In that panel, the amount and split check lists recompute price and possible win through
 * fw.cr, and the send button hands fw.cr to a terminal dialog. The master panel shows one line of
 * labels for each row in fw.order, colored by the row's group. The constructor must reset bShita
 * before fillList runs, because entries are appended in group order.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using sideClasses;

namespace zennoLin.norlarel 
{
	/// <summary>
	/// Summary description for fShita.
	/// </summary>
	//----------------------------------------------------------------------
	public class fShita : System.Windows.Forms.Form
	{
		//------------------------------------------------------------------
		private fWinner fw;
		/// <summary>
		/// Group currently being set up, from 1 to 3. It indexes fw.swinner.bayt[bNum, 0] and, as
		/// bNum-1, the lb labels.
		/// </summary>
		private int bNum;
		//------------------------------------------------------------------
		private System.ComponentModel.IContainer components;
		//------------------------------------------------------------------
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.Panel panelTnaeim;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.ToolStrip toolStrip2;
		private System.Windows.Forms.Label lBHeader;
		private System.Windows.Forms.ComboBox comboElyon;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.ComboBox comboTachton;
		private System.Windows.Forms.Panel panelShita;
		private System.Windows.Forms.RadioButton radioPi;
		private System.Windows.Forms.RadioButton radioKomot;
		private System.Windows.Forms.RadioButton radioAdd;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
		private System.Windows.Forms.ToolStripButton toolStripButton4;
		private System.Windows.Forms.Panel panelPreShigur;
		private System.Windows.Forms.ToolStrip toolStrip1;
		private System.Windows.Forms.ToolStripButton toolStripButton5;
		private System.Windows.Forms.Label lCost0;
		private System.Windows.Forms.Label lTorim0;
		private System.Windows.Forms.Panel panelMaster;
		private System.Windows.Forms.NotifyIcon notifyIcon1;
		private System.Windows.Forms.ListView listView1;
		private System.Windows.Forms.ColumnHeader columnHeader1;
		private System.Windows.Forms.ColumnHeader columnHeader2;
		private System.Windows.Forms.ColumnHeader מובטח;
		private System.Windows.Forms.ColumnHeader טורים;
		private System.Windows.Forms.ToolStripButton toolStripBShita;
		private System.Windows.Forms.ToolStripButton toolStripBTnay;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
		private System.Windows.Forms.ToolStripButton toolStripBGo;
		private System.Windows.Forms.ColumnHeader columnHeader3;
		private System.Windows.Forms.ToolStripButton toolStripBtz;
		private System.Windows.Forms.ToolStripButton toolStripBSend;
		private System.Windows.Forms.Panel panel2;
		private System.Windows.Forms.Label lBB;
		private System.Windows.Forms.Label lBA;
		private System.Windows.Forms.Label lBC;
		internal System.Windows.Forms.CheckedListBox checkCost;
		internal System.Windows.Forms.CheckedListBox checkPerok;
		internal System.Windows.Forms.Label lCost;
		internal System.Windows.Forms.Label lTorim;
		private System.Windows.Forms.Label lChkCost;
		private System.Windows.Forms.ToolStrip toolStrip3;
		private System.Windows.Forms.ToolStripButton toolStripBHai;
		private System.Windows.Forms.Label label1;
		internal System.Windows.Forms.Label lZchiya;
		/// <summary>
		/// Amounts in the same order as the checkCost items, so CheckCost_ItemCheck can use e.Index
		/// directly to add or subtract an amount.
		/// </summary>
		private int[] castro = { 10, 20, 30, 50, 100, 200, 300, 500, 800, 1000, 2000 };
		private string cost2Index = "\n\x0014" + "2" + "\x0064" + "È" + "Ĭ" + "Ǵ" + "̠" + "Ϩ" + "ߐ";
		/// <summary>
		/// Running sum of the checked castro amounts. It is set from outside through setCost and is
		/// kept above zero by CheckCost_ItemCheck.
		/// </summary>
		private int cost;
		private int perok;
		/// <summary>
		/// Set while code changes check states itself, so that the ItemCheck handlers raised by
		/// those changes skip their logic.
		/// </summary>
		private bool intern=false;
		/// <summary>
		/// Group summary labels for groups 1, 2 and 3, filled in the constructor after
		/// InitializeComponent has created them.
		/// </summary>
		private Label[] lb = new Label[3];
		
		ListViewColumnSorter sorter = new ListViewColumnSorter();

		public fShita()
		{
			InitializeComponent();
		}

		public fShita(fWinner fw)
		{
			// The steps run in this order: InitializeComponent must create the controls before lb
			// and the sorter use them. bShita is emptied before fillList(1) starts appending. The
			// row-wide button strip is locked when more than 10 rows are ordered, and the price
			// panel stays disabled until runShita.
			this.fw = fw;
			bNum = 1;
			InitializeComponent();
			lb[0] = lBA; lb[1] = lBB; lb[2] = lBC;
			listView1.ListViewItemSorter = sorter; 
			this.fw.swinner.bShita = new ArrayList();
			if (fw.order.Length > 10)
				toolStrip3.Enabled = false;
			fillList(bNum);
			showMaster();
			panelPreShigur.Enabled = false;
		}

		private void showMaster()
		{
			// Row i is placed at y = 28 + i*23, so row 2 sits at y 74. The 28 clears the 25-pixel
			// toolStrip3 at the top of the panel. Each label's x comes from fw.getX with the
			// label's width.
			for (int i = 0; i < fw.order.Length; i++)
			{
				EyeData.DWinner.winnerRow k = (EyeData.DWinner.winnerRow)fw.dWinner1.winner.Rows[fw.order[i]];
				// Text color comes from the row's group letter, found through baytSt and
				// bTagColor. Rows flagged kavoa are shown in black instead.
				Color col = fWinner.bTagColor[fWinner.baytSt.IndexOf(k.bayt)];
				if (k.kavoa) col = Color.Black;

				Label q = new Label();
				q.Location = new Point(fw.getX(panelMaster, 24, false), 28+i*23);
				q.Size = new Size(24, 23);
				q.Text = (i + 1)+"";
				q.TextAlign = ContentAlignment.MiddleCenter;
				q.BorderStyle = BorderStyle.Fixed3D;
				q.Anchor = AnchorStyles.Top|AnchorStyles.Right;
				panelMaster.Controls.Add(q);

				LinkLabel w = new LinkLabel();
				w.Size = new Size(140, 23);
				w.Location= new Point(fw.getX(panelMaster, 140, true), 28 + i * 23);
				w.Text = k.קבוצות;
				// The row number is stored as a string. tLink_clicked parses it and subtracts 1 to
				// index winner.Rows.
				w.Tag = k.מספר + "";
				w.Click += new EventHandler(this.tLink_clicked);
				w.TextAlign = ContentAlignment.MiddleLeft;
				w.BorderStyle = BorderStyle.Fixed3D;
				w.Anchor = AnchorStyles.Top|AnchorStyles.Right;
				panelMaster.Controls.Add(w);

				q = new Label();
				q.Location = new Point(fw.getX(panelMaster,32, true), 28 + i * 23);
				q.Size = new Size(32, 23);
				q.Text = k.template_id + "";
				Color col0 = Color.DarkGreen;
				// Odd template ids get DarkGreen and even ones get SlateGray. The id label below
				// reuses the same color.
				if (k.template_id%2==0) col0=Color.SlateGray;
				q.BackColor = col0;
				q.ForeColor = Color.White; 
				q.TextAlign = ContentAlignment.MiddleCenter;
				q.BorderStyle = BorderStyle.Fixed3D;
				q.Anchor = AnchorStyles.Top|AnchorStyles.Right;
				panelMaster.Controls.Add(q);

				q = new Label();
				q.Location = new Point(fw.getX(panelMaster,32, true), 28 + i * 23);
				q.Size = new Size(32, 23);
				q.Text = k.id + "";
				q.BackColor = col0;
				q.ForeColor = Color.White; 
				q.TextAlign = ContentAlignment.MiddleCenter;
				q.BorderStyle = BorderStyle.Fixed3D;
				q.Anchor = AnchorStyles.Top|AnchorStyles.Right;
				panelMaster.Controls.Add(q);

				q = new Label();
				q.Size = new Size(32, 23);
				q.Location = new Point(fw.getX(panelMaster, q.Width, true), 28 + i * 23);
				// The multiplier is shown only when its check flag is set, and ?? turns a null
				// value into empty text. An orange background marks that dBase contains "1". The
				// next two labels do the same for "X" and "2".
				if (k.checkH)
					q.Text = k.מכפיל_בית ?? "";
				else q.Text = "";
				if (k.dBase.IndexOf("1") > -1) q.BackColor = Color.Orange;
				q.TextAlign = ContentAlignment.MiddleCenter;
				q.BorderStyle = BorderStyle.Fixed3D;
				q.Anchor = AnchorStyles.Top|AnchorStyles.Right;
				panelMaster.Controls.Add(q);

				q = new Label();
				q.Size = new Size(32, 23);
				q.Location = new Point(fw.getX(panelMaster, q.Width, true), 28 + i * 23);
				if (k.checkT)
					q.Text = k.מכפיל_תיקו ?? "";
				else q.Text = "";
				if (k.dBase.IndexOf("X") > -1) q.BackColor = Color.Orange;
				q.TextAlign = ContentAlignment.MiddleCenter;
				q.BorderStyle = BorderStyle.Fixed3D;
				q.Anchor = AnchorStyles.Top|AnchorStyles.Right;
				panelMaster.Controls.Add(q);

				q = new Label();
				q.Size = new Size(32, 23);
				q.Location = new Point(fw.getX(panelMaster, q.Width, true), 28 + i * 23);
				if (k.checkA)
					q.Text = k.מכפיל_חוץ ?? "";
				else q.Text = "";
				if (k.dBase.IndexOf("2") > -1) q.BackColor = Color.Orange;
				q.TextAlign = ContentAlignment.MiddleCenter;
				q.BorderStyle = BorderStyle.Fixed3D;
				q.Anchor = AnchorStyles.Top|AnchorStyles.Right;
				panelMaster.Controls.Add(q);

				q = new Label();
				q.Size = new Size(16, 23);
				q.Location = new Point(fw.getX(panelMaster, q.Width, true), 28 + i * 23);
				q.Text = k.bayt;
				q.ForeColor = col;
				q.TextAlign = ContentAlignment.MiddleCenter;
				q.BorderStyle = BorderStyle.Fixed3D;
				q.Anchor = AnchorStyles.Top|AnchorStyles.Right;
				panelMaster.Controls.Add(q);

				q = new Label();
				q.Size = new Size(16, 23);
				q.Location = new Point(fw.getX(panelMaster, q.Width, true), 28 + i * 23);
				if (k.kavoa) q.Text = "ק";
				else q.Text = "";
				q.TextAlign = ContentAlignment.MiddleCenter;
				q.BorderStyle = BorderStyle.Fixed3D;
				q.Anchor = AnchorStyles.Top|AnchorStyles.Right;
				panelMaster.Controls.Add(q);
			}

		}
		
		internal void fillList(int b)
		{
			// bayt[b, 0] holds the match count of group b. An empty group gets no system (null,
			// so each group's system stays at its group's place) and is skipped by moving bNum
			// on. After group 3 the run starts, so a window whose groups are all empty goes
			// straight to runShita.
			if (fw.swinner.bayt[b, 0] == 0)
			{
				fw.swinner.bShita.Add(null);
				if (b < 3)
				{
					bNum++;
					fillList(bNum);
				}
				else runShita();
			}
			else
			{
				// bb[b-1] gives the header letter for groups 1 to 3.
				lBHeader.BackColor = fWinner.bTagColor[b];
				string bb = "אבג";
				lBHeader.Text = "שיטות בית " + bb[b-1];
				// More than 4 matches loads the system list from three sources: Weefs sizes 2 to
				// 7, laJola sizes 2 to 10, and Lib. For example, 5 matches loads the list, while 4
				// matches goes to setCombTnay so the user sets conditions instead.
				if (fw.swinner.bayt[b, 0] > 4)
				{
					panelShita.Enabled = true; panelTnaeim.Enabled = false;
					listView1.Items.Clear();
					for (int i = 2; i < 8; i++)
					{
						ArrayList l = sideClasses.Weefs.weefs[i].list4Winner(fw.swinner.bayt[b, 0],i);
						for (int j = 0; j < l.Count; j++)
						{
							ListViewItem lwi = new ListViewItem((string[])l[j]);
							listView1.Items.Add(lwi);
						}
					}
					for (int i = 2; i < 11; i++)
					{
						ArrayList l = fw.f.laJola.list4Winner(fw.swinner.bayt[b, 0], i);
						for (int j = 0; j < l.Count; j++)
						{
							ListViewItem lwi = new ListViewItem((string[])l[j]);
							listView1.Items.Add(lwi);
						}
					}
					ArrayList l3 = Lib.list4Winner(fw.swinner.bayt[b,0]);
					for (int i = 0; i < l3.Count; i++)
					{
						ListViewItem lwi = new ListViewItem((string[])l3[i]);
						listView1.Items.Add(lwi);
					}
					// Sorts on column index 2, the column headed by columnHeader2. Column 0 is
					// hidden with width 0.
					sorter.SortColumn = 2;
					listView1.Sort();
				}
				else
				{
					listView1.Items.Clear();
					setCombTnay(b);
				}
			}
		}

		private void setCombTnay(int b)
		{
			// The lower combo gets the values 0 through the group's match count; for example, 3
			// matches gives 0, 1, 2, 3. Setting its index to 0 raises
			// comboTachton_SelectedIndexChanged, which fills and enables comboElyon. The
			// statements after that then clear comboElyon's selection and disable it again.
			panelShita.Enabled = false; panelTnaeim.Enabled = true;
			comboTachton.Items.Clear();
			for (int i = 0; i <= fw.swinner.bayt[b, 0]; i++)
			{
				comboTachton.Items.Add(i+"");
			}
			comboTachton.SelectedIndex = 0; comboElyon.SelectedIndex = -1;
			comboElyon.Enabled = false;
		}
		//-------------------------------------
		private void toolStripButton1_Click(object sender, System.EventArgs e)
		{
			fillList(bNum);
		}
		//-------------------------------------
		private void toolStripButton2_Click(object sender, System.EventArgs e)
		{
			setCombTnay(bNum);
		}
		//----------------------------------------
		private void runShita()
		{
			// Locks the group-choice strips and the conditions panel so bShita can no longer
			// change. It then runs the calculation on the owner and shows the resulting row count
			// from fw.cr.count.
			toolStrip2.Enabled = false;
			toolStrip3.Enabled = false;
			panelTnaeim.Enabled = false;
			fw.bRun_Click();
			panelPreShigur.Enabled = true;
			lTorim.Text = "" + fw.cr.count;
			fw.toolStripStatusLTorim.Text = "טורים " + fw.cr.count;
		}

		//--------------------
		private void storeBayt(int b)
		{
			// Both strings start with a space, so group b (1 to 3) and bStyle (1 to 3) index them
			// directly. The style symbols are '*' for the first radio, '+' for the second and '^'
			// for the third.
			string lAlfa = " אבג";
			string lCodShita = " *+^";
			string lTag = "בית " + lAlfa[b] + ": ";
			string statShita = "";
			if (radioPi.Checked) fw.swinner.bStyle[b] = 1;
			if (radioAdd.Checked) fw.swinner.bStyle[b] = 2;
			if (radioKomot.Checked) fw.swinner.bStyle[b] = 3;

			lTag = lTag + "      " + lCodShita[(int)fw.swinner.bStyle[b]];

			if (panelShita.Enabled)
			{
				// The list is single-select, and toolStripButton4_Click has already checked that a
				// row is selected.
				int l = listView1.SelectedIndices[0];

				string[] s = {listView1.Items[l].SubItems[0].Text,
						     listView1.Items[l].SubItems[1].Text,
							  listView1.Items[l].SubItems[2].Text,
							   listView1.Items[l].SubItems[3].Text,
								listView1.Items[l].SubItems[4].Text};
				int l1 = System.Convert.ToInt32(s[1]);
				int l2 = System.Convert.ToInt32(s[2]);
				int l3 = System.Convert.ToInt32(s[3]);
				Shita newShita = null;
				// A first column starting with "myLib" takes an existing system from Lib.wLib[l1]
				// at the number after the prefix. For example, "myLib4" with s[1] = "6" gives
				// Lib.wLib[6][4]. Any other first column builds a new Shita from columns 0 to 3.
				if (s[0].StartsWith("myLib"))
				{
					char[] tt = {'m','y','L','i','b'};
					s[0] = s[0].TrimStart(tt);
					int myIndex = System.Convert.ToInt32(s[0]);
					newShita = (Shita)Lib.wLib[l1][myIndex];
				}
				else 
				{
					newShita = new Shita(s[0], l1, l2, l3);
				}
				fw.swinner.bShita.Add(newShita);
				lTag = lTag + "  שיטה   ";
				lTag = lTag + s[1] + "  -  ";
				lTag = lTag + s[2] + "  -  ";
				lTag = lTag + s[3]+ "  -  ";
				lTag = lTag + s[4];
				statShita = statShita + "בית " + lAlfa[b] + ": " + lCodShita[(int)fw.swinner.bStyle[b]];
				statShita = statShita + "שיטה " + s[4] + "-" + s[3] + "-" + s[2] + "-" + s[1];
			}
			else if (comboTachton.SelectedIndex > -1)
			{
				// comboElyon's items start at the lower value, so its index is an offset. With
				// lower 2 and upper index 1, the upper bound passed is 3. The third argument is
				// the group's match count.
				Shita newShita = new Shita(comboTachton.SelectedIndex, 
					comboTachton.SelectedIndex+comboElyon.SelectedIndex, fw.swinner.bayt[b, 0]);
				fw.swinner.bShita.Add(newShita);
				lTag = lTag + "  תנאי   ";
				lTag = lTag + fw.swinner.bayt[b, 0];
				lTag = lTag + "  -  " + comboTachton.SelectedIndex;
				lTag = lTag + "  -  " + (comboTachton.SelectedIndex + comboElyon.SelectedIndex);
				statShita = statShita + "בית " + lAlfa[b] + ": " + lCodShita[(int)fw.swinner.bStyle[b]];
				statShita = statShita + "תנאי " + (comboTachton.SelectedIndex + comboElyon.SelectedIndex) + "-" + comboTachton.SelectedIndex;
				statShita = statShita + "-" + fw.swinner.bayt[b, 0];
			}
			else
				fw.swinner.bShita.Add(null);

			lb[b-1].Text = lTag;
			if (b == 1) fw.toolStripStatusBaytA.Text = statShita;
			if (b == 2) fw.toolStripStatusBaytB.Text = statShita;
			if (b == 3) fw.toolStripStatusBaytC.Text = statShita;
		}
		//-------------------------------------
		private void toolStripButton4_Click(object sender, System.EventArgs e)
		{
			// Handles both the toolStripBGo and the toolStripButton4 button. It refuses to go on
			// until a system is selected, or both condition combos have a selection. Then it
			// stores the current group and either moves to the next group or, after group 3, runs.
			if (panelShita.Enabled)
			{
				if (listView1.SelectedIndices.Count < 1)
				{
					MessageBox.Show("תחילה בחר שיטה");
					return;
				}
			}
			else
			{
				if (comboElyon.SelectedIndex == -1 || comboTachton.SelectedIndex == -1)
				{
					MessageBox.Show("תחילה סמן תנאים");
					return;
				}
			}
			if (bNum < 3)
			{
				storeBayt(bNum);
				bNum++;
				fillList(bNum);
			}
			else
			{
				storeBayt(bNum);
				runShita();
	
			}
		}

		private void comboTachton_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			comboElyon.Items.Clear();
			// The upper combo lists values from the chosen lower value up to the match count. Its
			// index is therefore added to the lower value in storeBayt.
			for (int i = comboTachton.SelectedIndex; i <= fw.swinner.bayt[bNum, 0]; i++)
			{
				comboElyon.Items.Add(i+"");
			}
			comboElyon.Enabled = true;
			comboElyon.SelectedIndex = 0;
		}
		//-------------------------
		private void toolStripBTzoga_Click(object sender, System.EventArgs e)
		{
			fw.bTzoga_Click(sender, e);
		}
		//------------------------------
		private void toolStripBHay_Click(object sender, System.EventArgs e)
		{
			// Moves every ordered row into group "א" and resets its dBase to basis. bState is
			// taken from the basis length: length 1 gives 1, 2 gives 3 and 3 gives 7. Only rows
			// whose group actually changes are highlighted and re-marked.
			fw.swinner.bShita = new ArrayList();
			for (int i = 0; i < fw.order.Length; i++)
			{
				EyeData.DWinner.winnerRow k = (EyeData.DWinner.winnerRow)fw.dWinner1.winner.Rows[fw.order[i]];
				k.dBase = k.basis;
				sbyte[] bs = { 1, 3, 7 };
				k.bState = bs[k.basis.Length -1];
				if (k.bayt != "א")
				{
					k.bayt = "א";
				fw.hiLightRow(k, true);
				fw.markNumBTag(fw.order[i],k.bayt);
			}
		}
			fw.reflect(true);
			fw.toolStripStatusLMarked.Text +=" חי" ;
			// Appends a single Shita whose lower and upper bounds both equal the number of ordered
			// rows, using group 1's match count. It then runs at once.
			Shita chaiShita = new Shita(fw.order.Length, fw.order.Length,fw.swinner.bayt[1,0]);
			fw.swinner.bShita.Add(chaiShita);
			runShita();
		}
		//---------------------------------
		private void toolStripBSend_Click(object sender, System.EventArgs e)
		{
			// The checks run in order. Having no rows stops with a message, and each of the flags
			// manoy, ver and connect raises OnLg with its own arguments and returns. Only after
			// checkValid succeeds is the terminal dialog opened.
			if (fw.cr.count == 0)
			{
				MessageBox.Show("אין טורים למשלוח");
				return;
			}
			if (fw.manoy)
			{
				fw.OnLg(new eventHandlers.logOnArgs(true, false, false, false));
				return;
			}
			if (fw.ver)
			{
				fw.OnLg(new eventHandlers.logOnArgs(false, false, true, false));
				return;
			}
			if (fw.connect)
			{
				fw.OnLg(new eventHandlers.logOnArgs(false, true, false, false));
				return;
			}

			if (fw.checkValid())
			{
				Tor t = (Tor)fw.cr.torim[0];
				// The count of the first Tor chooses the dialog line: above 1 gives "line561",
				// otherwise "line600". The form is disposed after the dialog closes.
				if (t.count>1)
				{
					egu_terminal.FLine999_561 ff = new egu_terminal.FLine999_561(fw.f.egu0, fw.cr, "line561");
					ff.ShowDialog();
					ff.Dispose();
				}
				else
				{
				egu_terminal.FLine999_561 ff = new egu_terminal.FLine999_561(fw.f.egu0, fw.cr, "line600");
				ff.ShowDialog();
				ff.Dispose();
				}
				this.Dispose();
			}
			else
			{
				MessageBox.Show("לא ניתן לשלוח שיטה, בשל שינוי בתוכנייה");
			}
		}
		//------------------------------------
		private void listView1_ColumnClick(object sender, System.Windows.Forms.ColumnClickEventArgs e)
		{
			// Each header click sorts ascending on the clicked column, so there is no toggle to
			// descending.
			sorter.SortColumn = e.Column;
			sorter.Order = SortOrder.Ascending;
			listView1.Sort();
		}
		//------------------------------
		internal void setCost(int cost)
		{
			this.cost = cost;
		}
		//------------------------------
		internal void setPerok(int perok)
		{
			this.perok = perok;
		}
		//------------------------------
		private void CheckCost_ItemCheck(object sender, System.Windows.Forms.ItemCheckEventArgs e)
		{
			if (intern == false)
			{
				// ItemCheck is raised before the change, so a checked item is being unchecked and
				// its amount is subtracted.
				if (checkCost.GetItemChecked(e.Index))
					cost = cost - castro[e.Index];
				else
					cost = cost + castro[e.Index];
				// A change that would leave the total at 0 is undone and the amount restored, so
				// one amount always stays checked. For example, if only 20 is checked, unchecking
				// it brings cost back to 20.
				if (cost == 0)
				{
					cost = cost + castro[e.Index];
					e.NewValue = e.CurrentValue;
				}
				else
				{
					lChkCost.Text = cost.ToString() + " שח ";
					fw.cr.setCost(cost);
					fw.toolStripStatusLCost.Text = "מחיר " + fw.cr.cost + " שח";
					lCost.Text = fw.cr.cost + " שח";
					lZchiya.Text = fw.cr.zchiya.ToString("f0") + " שח";
					fw.toolStripStatusZchiya.Text = "זכייה אפשרית: " + fw.cr.zchiya.ToString("f0") + " שח";
				}
			}
		// Always cleared here, which ends any suppression started elsewhere.
		intern = false;
		}
		//--------------------------------
		private void checkPerok_ItemCheck(object sender, System.Windows.Forms.ItemCheckEventArgs e)
		{
			if (fw.cr != null)
			{
				Tor aTor = (Tor)fw.cr.torim[0];
				// Split options are restricted by the first Tor's count. With count 8, index 6 and
				// above is blocked (8-2=6), and indexes 1 to 3 are blocked (8-4=4). That leaves
				// indexes 0, 4 and 5.
				if ((e.Index > 0 && aTor.count > 3 && (aTor.count - 2) <= e.Index) || (e.Index > 0 && aTor.count > 6 && aTor.count < 11 && (aTor.count - 4) > e.Index))
				{
					e.NewValue = e.CurrentValue;
					return;
				}
			}
			if (intern == false)
			{
				if (e.NewValue == CheckState.Checked)
				{
					// Clearing the other checks with intern set makes those nested ItemCheck calls
					// skip this block. As a result only one split option stays checked, and its
					// Tzoga.aPerok value is pushed to fw.cr.
					intern = true;
					for (int i = 0; i < checkPerok.Items.Count; i++)
					{
						if (checkPerok.GetItemChecked(i))
							checkPerok.SetItemChecked(i,false);
					}
					intern = false;
					perok = Tzoga.aPerok[e.Index];
					fw.cr.setPerok(Tzoga.aPerok[e.Index]);
					fw.toolStripStatusLCost.Text = "מחיר " + fw.cr.cost + " שח";
					lCost.Text = fw.cr.cost + " שח";
					lZchiya.Text = fw.cr.zchiya.ToString("f0") + " שח";
					fw.toolStripStatusZchiya.Text = "זכייה אפשרית: " + fw.cr.zchiya.ToString("f0") + " שח";
				}
				else
				{
					// Unchecking item 0 is refused. Unchecking any other item checks item 0 and
					// resets the split to 0.
					if (e.Index == 0)
						{
						e.NewValue = e.CurrentValue;
						}
						else
						{
						intern = true;
						checkPerok.SetItemChecked(0, true);
						perok = 0;
						fw.cr.setPerok(0);
						lZchiya.Text = fw.cr.zchiya.ToString("f0") + " שח";
						lCost.Text = fw.cr.cost + " שח";
						fw.toolStripStatusZchiya.Text = "זכייה אפשרית: " + fw.cr.zchiya.ToString("f0") + " שח";
						fw.toolStripStatusLCost.Text = "מחיר " + fw.cr.cost + " שח";
						intern = false;
						}
					}
				}
		}
		//-------------------------------------
		private void tLink_clicked(object sender, System.EventArgs e)
		{
			// The link's Tag holds the row number. Subtracting 1 gives the index into winner.Rows,
			// and that row's code0 and code1 go into the page query passed to the browser.
			string tag = (string)((LinkLabel)sender).Tag;
			int index = System.Convert.ToInt32(tag);
			index = index - 1;
			
			EyeData.DWinner.winnerRow r = (EyeData.DWinner.winnerRow)fw.dWinner1.winner.Rows[index];
			string si = "teamStat.aspx?detail=" + r.code0 + "," + r.code1 + ",1";
			System.Diagnostics.Process.Start("iexplore.exe", "www.stats.example/eyebet/" + si);
		}
		//--------------------------------
		protected override void Dispose( bool disposing )
		{
			// Disposes the designer container only when called from Dispose(), not from the
			// finalizer.
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		/// <summary>
		/// Lays out a three-column table. panelMaster takes the remaining width in column 0, the
		/// group panel takes 270 pixels and the price panel takes 146. The checkCost items are in
		/// the same order as castro.
		/// </summary>
		private void InitializeComponent() 
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager res = new System.ComponentModel.ComponentResourceManager(typeof(fShita));
			this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
			this.listView1 = new System.Windows.Forms.ListView();
			this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
			this.מובטח = new System.Windows.Forms.ColumnHeader();
			this.טורים = new System.Windows.Forms.ColumnHeader();
			this.panel1 = new System.Windows.Forms.Panel();
			this.panel2 = new System.Windows.Forms.Panel();
			this.lBC = new System.Windows.Forms.Label();
			this.lBA = new System.Windows.Forms.Label();
			this.lBB = new System.Windows.Forms.Label();
			this.radioKomot = new System.Windows.Forms.RadioButton();
			this.panelShita = new System.Windows.Forms.Panel();
			this.radioAdd = new System.Windows.Forms.RadioButton();
			this.radioPi = new System.Windows.Forms.RadioButton();
			this.panelTnaeim = new System.Windows.Forms.Panel();
			this.comboElyon = new System.Windows.Forms.ComboBox();
			this.label3 = new System.Windows.Forms.Label();
			this.comboTachton = new System.Windows.Forms.ComboBox();
			this.label2 = new System.Windows.Forms.Label();
			this.toolStrip2 = new System.Windows.Forms.ToolStrip();
			this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
			this.toolStripBShita = new System.Windows.Forms.ToolStripButton();
			this.toolStripBTnay = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
			this.toolStripBGo = new System.Windows.Forms.ToolStripButton();
			this.lBHeader = new System.Windows.Forms.Label();
			this.panelPreShigur = new System.Windows.Forms.Panel();
			this.lZchiya = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.lChkCost = new System.Windows.Forms.Label();
			this.lTorim = new System.Windows.Forms.Label();
			this.lCost = new System.Windows.Forms.Label();
			this.lCost0 = new System.Windows.Forms.Label();
			this.lTorim0 = new System.Windows.Forms.Label();
			this.checkPerok = new System.Windows.Forms.CheckedListBox();
			this.checkCost = new System.Windows.Forms.CheckedListBox();
			this.toolStrip1 = new System.Windows.Forms.ToolStrip();
			this.toolStripBtz = new System.Windows.Forms.ToolStripButton();
			this.toolStripBSend = new System.Windows.Forms.ToolStripButton();
			this.panelMaster = new System.Windows.Forms.Panel();
			this.toolStrip3 = new System.Windows.Forms.ToolStrip();
			this.toolStripBHai = new System.Windows.Forms.ToolStripButton();
			this.notifyIcon1 = new System.Windows.Forms.NotifyIcon(this.components);
			this.toolStripButton4 = new System.Windows.Forms.ToolStripButton();
			this.toolStripButton5 = new System.Windows.Forms.ToolStripButton();
			this.tableLayoutPanel1.SuspendLayout();
			this.panel1.SuspendLayout();
			this.panel2.SuspendLayout();
			this.panelShita.SuspendLayout();
			this.panelTnaeim.SuspendLayout();
			this.toolStrip2.SuspendLayout();
			this.panelPreShigur.SuspendLayout();
			this.toolStrip1.SuspendLayout();
			this.panelMaster.SuspendLayout();
			this.toolStrip3.SuspendLayout();
			this.SuspendLayout();
			// 
			// tableLayoutPanel1
			// 
			this.tableLayoutPanel1.ColumnCount = 3;
			this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 270F));
			this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 146F));
			this.tableLayoutPanel1.Controls.Add(this.panel1, 1, 0);
			this.tableLayoutPanel1.Controls.Add(this.panelPreShigur, 2, 0);
			this.tableLayoutPanel1.Controls.Add(this.panelMaster, 0, 0);
			this.tableLayoutPanel1.Location = new System.Drawing.Point(-2, 0);
			this.tableLayoutPanel1.Name = "tableLayoutPanel1";
			this.tableLayoutPanel1.RowCount = 1;
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tableLayoutPanel1.Size = new System.Drawing.Size(785, 537);
			this.tableLayoutPanel1.TabIndex = 1;
			// 
			// listView1
			// 
			this.listView1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.listView1.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader3,
            this.columnHeader1,
            this.columnHeader2,
            this.מובטח,
            this.טורים});
			this.listView1.Cursor = System.Windows.Forms.Cursors.Hand;
			this.listView1.FullRowSelect = true;
			this.listView1.GridLines = true;
			this.listView1.Location = new System.Drawing.Point(1, 0);
			this.listView1.Margin = new System.Windows.Forms.Padding(3, 3, 3, 1);
			this.listView1.MultiSelect = false;
			this.listView1.Name = "listView1";
			this.listView1.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
			this.listView1.RightToLeftLayout = true;
			this.listView1.ShowGroups = false;
			this.listView1.Size = new System.Drawing.Size(262, 331);
			this.listView1.Sorting = System.Windows.Forms.SortOrder.Ascending;
			this.listView1.TabIndex = 7;
			this.listView1.UseCompatibleStateImageBehavior = false;
			this.listView1.View = System.Windows.Forms.View.Details;
			this.listView1.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.listView1_ColumnClick);
			// 
			// columnHeader3
			// 
			this.columnHeader3.Text = "";
			this.columnHeader3.Width = 0;
			// 
			// columnHeader1
			// 
			this.columnHeader1.Text = "משחקים";
			// 
			// columnHeader2
			// 
			this.columnHeader2.Text = "תנאי";
			// 
			// מובטח
			// 
			this.מובטח.Text = "מובטח";
			// 
			// טורים
			// 
			this.טורים.Text = "טורים";
			// 
			// panel1
			// 
			this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.panel1.Controls.Add(this.panel2);
			this.panel1.Controls.Add(this.radioKomot);
			this.panel1.Controls.Add(this.panelShita);
			this.panel1.Controls.Add(this.radioAdd);
			this.panel1.Controls.Add(this.radioPi);
			this.panel1.Controls.Add(this.panelTnaeim);
			this.panel1.Controls.Add(this.toolStrip2);
			this.panel1.Controls.Add(this.lBHeader);
			this.panel1.Location = new System.Drawing.Point(149, 3);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(264, 514);
			this.panel1.TabIndex = 4;
			// 
			// panel2
			// 
			this.panel2.Controls.Add(this.lBC);
			this.panel2.Controls.Add(this.lBA);
			this.panel2.Controls.Add(this.lBB);
			this.panel2.ForeColor = System.Drawing.Color.DarkGreen;
			this.panel2.Location = new System.Drawing.Point(0, 433);
			this.panel2.Margin = new System.Windows.Forms.Padding(3, 1, 3, 3);
			this.panel2.Name = "panel2";
			this.panel2.Size = new System.Drawing.Size(264, 77);
			this.panel2.TabIndex = 10;
			// 
			// lBC
			// 
			this.lBC.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.lBC.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lBC.ForeColor = System.Drawing.Color.Blue;
			this.lBC.Location = new System.Drawing.Point(0, 53);
			this.lBC.Margin = new System.Windows.Forms.Padding(3, 1, 3, 1);
			this.lBC.Name = "lBC";
			this.lBC.Size = new System.Drawing.Size(264, 23);
			this.lBC.TabIndex = 10;
			this.lBC.Text = "בית ג";
			this.lBC.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lBA
			// 
			this.lBA.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.lBA.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lBA.Location = new System.Drawing.Point(0, 5);
			this.lBA.Name = "lBA";
			this.lBA.Size = new System.Drawing.Size(264, 23);
			this.lBA.TabIndex = 8;
			this.lBA.Text = "בית א";
			this.lBA.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lBB
			// 
			this.lBB.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.lBB.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lBB.ForeColor = System.Drawing.Color.Red;
			this.lBB.Location = new System.Drawing.Point(0, 29);
			this.lBB.Margin = new System.Windows.Forms.Padding(3, 1, 3, 0);
			this.lBB.Name = "lBB";
			this.lBB.Size = new System.Drawing.Size(264, 23);
			this.lBB.TabIndex = 9;
			this.lBB.Text = "בית ב";
			this.lBB.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// radioKomot
			// 
			this.radioKomot.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.radioKomot.AutoSize = true;
			this.radioKomot.Location = new System.Drawing.Point(37, 415);
			this.radioKomot.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
			this.radioKomot.Name = "radioKomot";
			this.radioKomot.Size = new System.Drawing.Size(56, 17);
			this.radioKomot.TabIndex = 7;
			this.radioKomot.Text = "קומות";
			this.radioKomot.UseVisualStyleBackColor = true;
			// 
			// panelShita
			// 
			this.panelShita.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.panelShita.Controls.Add(this.listView1);
			this.panelShita.Location = new System.Drawing.Point(0, 78);
			this.panelShita.Name = "panelShita";
			this.panelShita.Size = new System.Drawing.Size(264, 335);
			this.panelShita.TabIndex = 4;
			// 
			// radioAdd
			// 
			this.radioAdd.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.radioAdd.AutoSize = true;
			this.radioAdd.Location = new System.Drawing.Point(111, 415);
			this.radioAdd.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
			this.radioAdd.Name = "radioAdd";
			this.radioAdd.Size = new System.Drawing.Size(51, 17);
			this.radioAdd.TabIndex = 6;
			this.radioAdd.Text = "הוסף";
			this.radioAdd.UseVisualStyleBackColor = true;
			// 
			// radioPi
			// 
			this.radioPi.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.radioPi.AutoSize = true;
			this.radioPi.Checked = true;
			this.radioPi.Location = new System.Drawing.Point(189, 415);
			this.radioPi.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
			this.radioPi.Name = "radioPi";
			this.radioPi.Size = new System.Drawing.Size(53, 17);
			this.radioPi.TabIndex = 5;
			this.radioPi.TabStop = true;
			this.radioPi.Text = "הכפל";
			this.radioPi.UseVisualStyleBackColor = true;
			// 
			// panelTnaeim
			// 
			this.panelTnaeim.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.panelTnaeim.Controls.Add(this.comboElyon);
			this.panelTnaeim.Controls.Add(this.label3);
			this.panelTnaeim.Controls.Add(this.comboTachton);
			this.panelTnaeim.Controls.Add(this.label2);
			this.panelTnaeim.Location = new System.Drawing.Point(0, 51);
			this.panelTnaeim.Name = "panelTnaeim";
			this.panelTnaeim.Size = new System.Drawing.Size(264, 24);
			this.panelTnaeim.TabIndex = 3;
			// 
			// comboElyon
			// 
			this.comboElyon.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.comboElyon.FormattingEnabled = true;
			this.comboElyon.Location = new System.Drawing.Point(25, 0);
			this.comboElyon.Name = "comboElyon";
			this.comboElyon.Size = new System.Drawing.Size(40, 21);
			this.comboElyon.TabIndex = 5;
			// 
			// label3
			// 
			this.label3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(69, 3);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(67, 13);
			this.label3.TabIndex = 4;
			this.label3.Text = "תנאי עליון:";
			// 
			// comboTachton
			// 
			this.comboTachton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.comboTachton.FormattingEnabled = true;
			this.comboTachton.Location = new System.Drawing.Point(149, 0);
			this.comboTachton.Name = "comboTachton";
			this.comboTachton.Size = new System.Drawing.Size(40, 21);
			this.comboTachton.TabIndex = 3;
			this.comboTachton.SelectedIndexChanged += new System.EventHandler(this.comboTachton_SelectedIndexChanged);
			// 
			// label2
			// 
			this.label2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(192, 3);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(69, 13);
			this.label2.TabIndex = 2;
			this.label2.Text = "תנאי תחתון:";
			this.label2.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// toolStrip2
			// 
			this.toolStrip2.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripSeparator1,
            this.toolStripBShita,
            this.toolStripBTnay,
            this.toolStripSeparator2,
            this.toolStripBGo});
			this.toolStrip2.Location = new System.Drawing.Point(0, 0);
			this.toolStrip2.Name = "toolStrip2";
			this.toolStrip2.Size = new System.Drawing.Size(264, 25);
			this.toolStrip2.TabIndex = 1;
			this.toolStrip2.Text = "toolStrip2";
			// 
			// toolStripSeparator1
			// 
			this.toolStripSeparator1.AutoSize = false;
			this.toolStripSeparator1.Name = "toolStripSeparator1";
			this.toolStripSeparator1.Size = new System.Drawing.Size(12, 25);
			// 
			// toolStripBShita
			// 
			this.toolStripBShita.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
			this.toolStripBShita.Image = ((System.Drawing.Image)(res.GetObject("toolStripBShita.Image")));
			this.toolStripBShita.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolStripBShita.Name = "toolStripBShita";
			this.toolStripBShita.Size = new System.Drawing.Size(39, 22);
			this.toolStripBShita.Text = "שיטה";
			this.toolStripBShita.Click += new System.EventHandler(this.toolStripButton1_Click);
			// 
			// toolStripBTnay
			// 
			this.toolStripBTnay.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
			this.toolStripBTnay.Image = ((System.Drawing.Image)(res.GetObject("toolStripBTnay.Image")));
			this.toolStripBTnay.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolStripBTnay.Name = "toolStripBTnay";
			this.toolStripBTnay.Size = new System.Drawing.Size(36, 22);
			this.toolStripBTnay.Text = "תנאי";
			this.toolStripBTnay.Click += new System.EventHandler(this.toolStripButton2_Click);
			// 
			// toolStripSeparator2
			// 
			this.toolStripSeparator2.AutoSize = false;
			this.toolStripSeparator2.Name = "toolStripSeparator2";
			this.toolStripSeparator2.Size = new System.Drawing.Size(12, 25);
			// 
			// toolStripBGo
			// 
			this.toolStripBGo.Image = ((System.Drawing.Image)(res.GetObject("toolStripBGo.Image")));
			this.toolStripBGo.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolStripBGo.Name = "toolStripBGo";
			this.toolStripBGo.Size = new System.Drawing.Size(54, 22);
			this.toolStripBGo.Text = "אשור";
			this.toolStripBGo.Click += new System.EventHandler(this.toolStripButton4_Click);
			// 
			// lBHeader
			// 
			this.lBHeader.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.lBHeader.BackColor = System.Drawing.Color.Gold;
			this.lBHeader.ForeColor = System.Drawing.Color.White;
			this.lBHeader.Location = new System.Drawing.Point(0, 25);
			this.lBHeader.Name = "lBHeader";
			this.lBHeader.Size = new System.Drawing.Size(266, 23);
			this.lBHeader.TabIndex = 0;
			this.lBHeader.Text = "שיטות בית";
			this.lBHeader.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// panelPreShigur
			// 
			this.panelPreShigur.BackColor = System.Drawing.Color.Ivory;
			this.panelPreShigur.Controls.Add(this.lZchiya);
			this.panelPreShigur.Controls.Add(this.label1);
			this.panelPreShigur.Controls.Add(this.lChkCost);
			this.panelPreShigur.Controls.Add(this.lTorim);
			this.panelPreShigur.Controls.Add(this.lCost);
			this.panelPreShigur.Controls.Add(this.lCost0);
			this.panelPreShigur.Controls.Add(this.lTorim0);
			this.panelPreShigur.Controls.Add(this.checkPerok);
			this.panelPreShigur.Controls.Add(this.checkCost);
			this.panelPreShigur.Controls.Add(this.toolStrip1);
			this.panelPreShigur.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
			this.panelPreShigur.Location = new System.Drawing.Point(3, 3);
			this.panelPreShigur.Name = "panelPreShigur";
			this.panelPreShigur.Size = new System.Drawing.Size(140, 514);
			this.panelPreShigur.TabIndex = 5;
			// 
			// lZchiya
			// 
			this.lZchiya.BackColor = System.Drawing.Color.Gray;
			this.lZchiya.ForeColor = System.Drawing.Color.White;
			this.lZchiya.Location = new System.Drawing.Point(0, 141);
			this.lZchiya.Name = "lZchiya";
			this.lZchiya.Size = new System.Drawing.Size(140, 23);
			this.lZchiya.TabIndex = 26;
			this.lZchiya.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// label1
			// 
			this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.label1.BackColor = System.Drawing.SystemColors.InactiveCaption;
			this.label1.Font = new System.Drawing.Font("Miriam Fixed", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
			this.label1.Location = new System.Drawing.Point(0, 118);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(140, 23);
			this.label1.TabIndex = 25;
			this.label1.Text = "זכייה אפשרית";
			this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lChkCost
			// 
			this.lChkCost.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.lChkCost.BackColor = System.Drawing.Color.White;
			this.lChkCost.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lChkCost.Location = new System.Drawing.Point(38, 361);
			this.lChkCost.Name = "lChkCost";
			this.lChkCost.Size = new System.Drawing.Size(72, 26);
			this.lChkCost.TabIndex = 24;
			this.lChkCost.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// lTorim
			// 
			this.lTorim.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.lTorim.BackColor = System.Drawing.Color.Gray;
			this.lTorim.ForeColor = System.Drawing.Color.White;
			this.lTorim.Location = new System.Drawing.Point(0, 49);
			this.lTorim.Name = "lTorim";
			this.lTorim.Size = new System.Drawing.Size(140, 23);
			this.lTorim.TabIndex = 23;
			this.lTorim.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// lCost
			// 
			this.lCost.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.lCost.BackColor = System.Drawing.Color.Gray;
			this.lCost.ForeColor = System.Drawing.Color.White;
			this.lCost.Location = new System.Drawing.Point(0, 95);
			this.lCost.Margin = new System.Windows.Forms.Padding(1, 0, 1, 0);
			this.lCost.Name = "lCost";
			this.lCost.Size = new System.Drawing.Size(140, 23);
			this.lCost.TabIndex = 22;
			this.lCost.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// lCost0
			// 
			this.lCost0.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.lCost0.BackColor = System.Drawing.SystemColors.InactiveCaption;
			this.lCost0.Font = new System.Drawing.Font("Miriam Fixed", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
			this.lCost0.Location = new System.Drawing.Point(0, 72);
			this.lCost0.Name = "lCost0";
			this.lCost0.Size = new System.Drawing.Size(140, 23);
			this.lCost0.TabIndex = 21;
			this.lCost0.Text = "מחיר ";
			this.lCost0.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lTorim0
			// 
			this.lTorim0.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.lTorim0.BackColor = System.Drawing.SystemColors.InactiveCaption;
			this.lTorim0.Font = new System.Drawing.Font("Miriam Fixed", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
			this.lTorim0.Location = new System.Drawing.Point(0, 26);
			this.lTorim0.Name = "lTorim0";
			this.lTorim0.Size = new System.Drawing.Size(140, 23);
			this.lTorim0.TabIndex = 19;
			this.lTorim0.Text = "טורים";
			this.lTorim0.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// checkPerok
			// 
			this.checkPerok.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.checkPerok.BackColor = System.Drawing.Color.White;
			this.checkPerok.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.checkPerok.CheckOnClick = true;
			this.checkPerok.Items.AddRange(new object[] {
            "רגיל",
            "פירוק 3",
            "פירוק 4",
            "פירוק 5",
            "פירוק 6",
            "פירוק 7",
            "פירוק 8"});
			this.checkPerok.Location = new System.Drawing.Point(38, 390);
			this.checkPerok.Name = "checkPerok";
			this.checkPerok.Size = new System.Drawing.Size(72, 121);
			this.checkPerok.TabIndex = 18;
			this.checkPerok.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.checkPerok_ItemCheck);
			// 
			// checkCost
			// 
			this.checkCost.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.checkCost.BackColor = System.Drawing.Color.White;
			this.checkCost.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.checkCost.CheckOnClick = true;
			this.checkCost.Items.AddRange(new object[] {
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
            "2000"});
			this.checkCost.Location = new System.Drawing.Point(38, 167);
			this.checkCost.Name = "checkCost";
			this.checkCost.Size = new System.Drawing.Size(72, 189);
			this.checkCost.TabIndex = 14;
			this.checkCost.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.CheckCost_ItemCheck);
			// 
			// toolStrip1
			// 
			this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripBtz,
            this.toolStripBSend});
			this.toolStrip1.Location = new System.Drawing.Point(0, 0);
			this.toolStrip1.Name = "toolStrip1";
			this.toolStrip1.Size = new System.Drawing.Size(140, 25);
			this.toolStrip1.TabIndex = 0;
			this.toolStrip1.Text = "toolStrip1";
			// 
			// toolStripBtz
			// 
			this.toolStripBtz.Image = zennoLin.Properties.Resources.CA6V8TUF;
			this.toolStripBtz.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolStripBtz.Name = "toolStripBtz";
			this.toolStripBtz.Size = new System.Drawing.Size(56, 22);
			this.toolStripBtz.Text = "טורים";
			this.toolStripBtz.Click += new System.EventHandler(this.toolStripBTzoga_Click);
			// 
			// toolStripBSend
			// 
			this.toolStripBSend.Image = ((System.Drawing.Image)(res.GetObject("toolStripBSend.Image")));
			this.toolStripBSend.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolStripBSend.Name = "toolStripBSend";
			this.toolStripBSend.Size = new System.Drawing.Size(48, 22);
			this.toolStripBSend.Text = "שגר";
			this.toolStripBSend.Click += new System.EventHandler(this.toolStripBSend_Click);
			// 
			// panelMaster
			// 
			this.panelMaster.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.panelMaster.AutoScroll = true;
			this.panelMaster.Controls.Add(this.toolStrip3);
			this.panelMaster.Location = new System.Drawing.Point(419, 3);
			this.panelMaster.Name = "panelMaster";
			this.panelMaster.Size = new System.Drawing.Size(363, 510);
			this.panelMaster.TabIndex = 6;
			// 
			// toolStrip3
			// 
			this.toolStrip3.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripBHai});
			this.toolStrip3.Location = new System.Drawing.Point(0, 0);
			this.toolStrip3.Name = "toolStrip3";
			this.toolStrip3.Size = new System.Drawing.Size(363, 25);
			this.toolStrip3.TabIndex = 0;
			this.toolStrip3.Text = "toolStrip3";
			// 
			// toolStripBHai
			// 
			this.toolStripBHai.Image = ((System.Drawing.Image)(res.GetObject("toolStripBHai.Image")));
			this.toolStripBHai.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolStripBHai.Name = "toolStripBHai";
			this.toolStripBHai.Size = new System.Drawing.Size(38, 22);
			this.toolStripBHai.Text = "חי";
			this.toolStripBHai.Click += new System.EventHandler(this.toolStripBHay_Click);
			// 
			// notifyIcon1
			// 
			this.notifyIcon1.Text = "notifyIcon1";
			this.notifyIcon1.Visible = true;
			// 
			// toolStripButton4
			// 
			this.toolStripButton4.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolStripButton4.Name = "toolStripButton4";
			this.toolStripButton4.Size = new System.Drawing.Size(57, 22);
			this.toolStripButton4.Text = "אישור";
			this.toolStripButton4.Click += new System.EventHandler(this.toolStripButton4_Click);
			// 
			// toolStripButton5
			// 
			this.toolStripButton5.Name = "toolStripButton5";
			this.toolStripButton5.Size = new System.Drawing.Size(23, 23);
			// 
			// fShita
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(782, 516);
			this.Controls.Add(this.tableLayoutPanel1);
			this.Name = "fShita";
			this.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "חלון השיטה";
			this.tableLayoutPanel1.ResumeLayout(false);
			this.panel1.ResumeLayout(false);
			this.panel1.PerformLayout();
			this.panel2.ResumeLayout(false);
			this.panelShita.ResumeLayout(false);
			this.panelTnaeim.ResumeLayout(false);
			this.panelTnaeim.PerformLayout();
			this.toolStrip2.ResumeLayout(false);
			this.toolStrip2.PerformLayout();
			this.panelPreShigur.ResumeLayout(false);
			this.panelPreShigur.PerformLayout();
			this.toolStrip1.ResumeLayout(false);
			this.toolStrip1.PerformLayout();
			this.panelMaster.ResumeLayout(false);
			this.panelMaster.PerformLayout();
			this.toolStrip3.ResumeLayout(false);
			this.toolStrip3.PerformLayout();
			this.ResumeLayout(false);

		}
	}
}
