/*
 * The constructor keeps the Chance window and titles itself by its order. Each click of the check
 * button turns the four combo picks into one mask per suit, scores every line of fc.torim with
 * hits and suits, and rebuilds the list and the summary. The combos list CardLine.cardsSt, so a
 * picked index selects its mask from CardLine.log2 by the same index that FTofes.cards uses to
 * print a suit.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using MyControls;

namespace zennoLin.chance
{
	/// <summary>
	/// Checks the built lines against a draw: the user picks the drawn card of each suit, and each
	/// line shows how many of its suits hit. A line of Chance 1..4 wins when every suit it bets
	/// on hits; the total counts the lines by their hits.
	/// </summary>
	public class FCheck : System.Windows.Forms.Form
	{
		/// <summary>
		/// Read again on every check, so lines built after this window opened are counted too.
		/// </summary>
		private FChance fc;
		private System.Windows.Forms.ComboBox[] combo=new ComboBox[4];
		private System.Windows.Forms.Label[] lSuit=new Label[4];
		private System.Windows.Forms.Button bCheck;
		private System.Windows.Forms.ListView listView1;
		private System.Windows.Forms.ColumnHeader columnNum;
		private System.Windows.Forms.ColumnHeader columnS;
		private System.Windows.Forms.ColumnHeader columnH;
		private System.Windows.Forms.ColumnHeader columnD;
		private System.Windows.Forms.ColumnHeader columnC;
		private System.Windows.Forms.ColumnHeader columnHits;
		private System.Windows.Forms.Label lResult;
		private System.ComponentModel.Container components = null;

		public FCheck(FChance fc)
		{
			this.fc=fc;
			InitializeComponent();
			// Order 5 takes a title of its own; any other order is shown by its number.
			int sog=fc.getSogOrder();
			this.Text="בדיקת זכיות - "+(sog==5?"רב צ'אנס":"צ'אנס "+sog);
		}

		/// <summary>
		/// How many of the line's suits hold the drawn card of that suit (drawn: one bit per
		/// suit, 0 where none was entered).
		/// </summary>
		internal static int hits(Tor t,byte[] drawn)
		{
			int n=0;
			for(int i=0;i<4;i++)
			{
				// A suit hits when the line's byte and the drawn mask share a bit. A suit with no
				// card entered (mask 0) or not bet on (byte 0) never hits.
				if((t.b[i]&drawn[i])>0)
					n++;
			}
			return n;
		}

		/// <summary>
		/// How many suits the line bets on.
		/// </summary>
		internal static int suits(Tor t)
		{
			int n=0;
			for(int i=0;i<4;i++)
			{
				if(t.b[i]!=0)
					n++;
			}
			return n;
		}

		private void bCheck_Click(object sender, System.EventArgs e)
		{
			byte[] drawn=new byte[4];
			for(int i=0;i<4;i++)
			{
				// A suit with no card picked keeps mask 0, so no line hits in it.
				if(combo[i].SelectedIndex>=0)
					drawn[i]=CardLine.log2[combo[i].SelectedIndex];
			}
			// Indexed by hit count, which runs from 0 to 4.
			int[] byHits=new int[5];
			int wins=0;
			listView1.BeginUpdate();
			listView1.Items.Clear();
			for(int i=0;i<fc.torim.Count;i++)
			{
				Tor t=(Tor)fc.torim[i];
				int h=hits(t,drawn);
				byHits[h]++;
				ListViewItem item=new ListViewItem(new string[]{""+(i+1),FTofes.cards(t.b[0]),FTofes.cards(t.b[1]),FTofes.cards(t.b[2]),FTofes.cards(t.b[3]),h+"/"+suits(t)});
				if(h==suits(t))
				{
					wins++;
					item.BackColor=Color.Gold;
				}
				listView1.Items.Add(item);
			}
			listView1.EndUpdate();
			string st="טורים זוכים: "+wins+" מתוך "+fc.torim.Count;
			// Hit counts are listed from 4 down, and lines with no hits are left out of the text.
			for(int h=4;h>0;h--)
			{
				if(byHits[h]>0)
					st+="   "+h+" פגיעות: "+byHits[h];
			}
			lResult.Text=st;
		}

		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
			this.bCheck = new System.Windows.Forms.Button();
			this.listView1 = new System.Windows.Forms.ListView();
			this.columnNum = new System.Windows.Forms.ColumnHeader();
			this.columnS = new System.Windows.Forms.ColumnHeader();
			this.columnH = new System.Windows.Forms.ColumnHeader();
			this.columnD = new System.Windows.Forms.ColumnHeader();
			this.columnC = new System.Windows.Forms.ColumnHeader();
			this.columnHits = new System.Windows.Forms.ColumnHeader();
			this.lResult = new System.Windows.Forms.Label();
			this.SuspendLayout();
			string suit="♠♥♦♣";
			for(int i=0;i<4;i++)
			{
				this.lSuit[i] = new System.Windows.Forms.Label();
				this.lSuit[i].Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Bold);
				this.lSuit[i].ForeColor = (i==1 || i==2)?System.Drawing.Color.Red:System.Drawing.Color.Black;
				this.lSuit[i].Location = new System.Drawing.Point(10+i*80, 8);
				this.lSuit[i].Name = "lSuit"+i;
				this.lSuit[i].Size = new System.Drawing.Size(24, 24);
				this.lSuit[i].Text = suit[i].ToString();
				this.combo[i] = new System.Windows.Forms.ComboBox();
				this.combo[i].DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
				this.combo[i].Items.AddRange(CardLine.cardsSt);
				this.combo[i].Location = new System.Drawing.Point(36+i*80, 10);
				this.combo[i].Name = "combo"+i;
				this.combo[i].Size = new System.Drawing.Size(44, 21);
				this.combo[i].TabIndex = i;
				this.Controls.Add(this.lSuit[i]);
				this.Controls.Add(this.combo[i]);
			}
			// 
			// bCheck
			// 
			this.bCheck.BackColor = System.Drawing.Color.DarkGreen;
			this.bCheck.ForeColor = System.Drawing.Color.White;
			this.bCheck.Location = new System.Drawing.Point(340, 9);
			this.bCheck.Name = "bCheck";
			this.bCheck.Size = new System.Drawing.Size(60, 23);
			this.bCheck.TabIndex = 4;
			this.bCheck.Text = "בדוק";
			this.bCheck.UseVisualStyleBackColor = false;
			this.bCheck.Click += new System.EventHandler(this.bCheck_Click);
			// 
			// listView1
			// 
			this.listView1.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
																						this.columnNum,
																						this.columnS,
																						this.columnH,
																						this.columnD,
																						this.columnC,
																						this.columnHits});
			this.listView1.FullRowSelect = true;
			this.listView1.GridLines = true;
			this.listView1.Location = new System.Drawing.Point(0, 40);
			this.listView1.Name = "listView1";
			this.listView1.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.listView1.Size = new System.Drawing.Size(410, 400);
			this.listView1.TabIndex = 5;
			this.listView1.View = System.Windows.Forms.View.Details;
			// 
			// columnNum
			// 
			this.columnNum.Text = "#";
			this.columnNum.Width = 50;
			// 
			// columnS
			// 
			this.columnS.Text = "♠";
			this.columnS.Width = 65;
			// 
			// columnH
			// 
			this.columnH.Text = "♥";
			this.columnH.Width = 65;
			// 
			// columnD
			// 
			this.columnD.Text = "♦";
			this.columnD.Width = 65;
			// 
			// columnC
			// 
			this.columnC.Text = "♣";
			this.columnC.Width = 65;
			// 
			// columnHits
			// 
			this.columnHits.Text = "פגיעות";
			this.columnHits.Width = 70;
			// 
			// lResult
			// 
			this.lResult.Location = new System.Drawing.Point(4, 446);
			this.lResult.Name = "lResult";
			this.lResult.Size = new System.Drawing.Size(402, 36);
			this.lResult.TabIndex = 6;
			// 
			// FCheck
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(410, 486);
			this.Controls.Add(this.bCheck);
			this.Controls.Add(this.listView1);
			this.Controls.Add(this.lResult);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.MaximizeBox = false;
			this.Name = "FCheck";
			this.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
			this.Text = "בדיקת זכיות";
			this.ResumeLayout(false);

		}
		#endregion
	}
}
