/*
 * The constructor fills the list once from the given lines, numbering rows from 1, and puts the
 * count in the title; lines changed later are not shown. cards turns one suit's byte into text,
 * and FCheck uses it too.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using MyControls;

namespace zennoLin.chance
{
	/// <summary>
	/// Shows the built lines, one row per line, the cards of each suit in its column.
	/// </summary>
	public class FTofes : System.Windows.Forms.Form
	{
		private System.Windows.Forms.ListView listView1;
		private System.Windows.Forms.ColumnHeader columnNum;
		private System.Windows.Forms.ColumnHeader columnS;
		private System.Windows.Forms.ColumnHeader columnH;
		private System.Windows.Forms.ColumnHeader columnD;
		private System.Windows.Forms.ColumnHeader columnC;
		private System.ComponentModel.Container components = null;

		public FTofes(ArrayList torim)
		{
			InitializeComponent();
			listView1.BeginUpdate();
			for(int i=0;i<torim.Count;i++)
			{
				Tor t=(Tor)torim[i];
				listView1.Items.Add(new ListViewItem(new string[]{""+(i+1),cards(t.b[0]),cards(t.b[1]),cards(t.b[2]),cards(t.b[3])}));
			}
			listView1.EndUpdate();
			this.Text="טורים: "+torim.Count;
		}

		/// <summary>
		/// The cards of one suit's byte, e.g. 0x90 gives "10 A".
		/// </summary>
		internal static string cards(byte b)
		{
			string r="";
			// Bit i is tested with CardLine.log2[i] and named by CardLine.cardsSt[i], so cards
			// come out in index order, one space apart. A zero byte gives an empty string.
			for(int i=0;i<8;i++)
			{
				if((b&CardLine.log2[i])>0)
					r+=(r==""?"":" ")+CardLine.cardsSt[i];
			}
			return r;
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
			this.listView1 = new System.Windows.Forms.ListView();
			this.columnNum = new System.Windows.Forms.ColumnHeader();
			this.columnS = new System.Windows.Forms.ColumnHeader();
			this.columnH = new System.Windows.Forms.ColumnHeader();
			this.columnD = new System.Windows.Forms.ColumnHeader();
			this.columnC = new System.Windows.Forms.ColumnHeader();
			this.SuspendLayout();
			// 
			// listView1
			// 
			this.listView1.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
																						this.columnNum,
																						this.columnS,
																						this.columnH,
																						this.columnD,
																						this.columnC});
			this.listView1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.listView1.FullRowSelect = true;
			this.listView1.GridLines = true;
			this.listView1.Location = new System.Drawing.Point(0, 0);
			this.listView1.Name = "listView1";
			this.listView1.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.listView1.Size = new System.Drawing.Size(330, 480);
			this.listView1.TabIndex = 0;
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
			// FTofes
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(330, 480);
			this.Controls.Add(this.listView1);
			this.Name = "FTofes";
			this.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
			this.Text = "טורים";
			this.ResumeLayout(false);

		}
		#endregion
	}
}
