/*
 * Shows lottery-style rows one at a time as a grid of numbered buttons, lighting up the numbers in
 * the current row. The constructor builds one button per number in rows of ten, plus seven labels
 * in a group box that is visible for only one game name. Load and button1 get a batch of rows from
 * tofes.nextTofes and reset index. button2 shows the next row of that batch. showTofes draws the
 * row at index, then advances index and hides button2 once the batch runs out.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace zennoLin.lotto
{
	public class FDisplay : System.Windows.Forms.Form
	{
		private FLoto fl;
		private Tofes tofes;
		/// <summary>
		/// Current batch of rows; each entry is a 1-based number that selects a button in nb.
		/// </summary>
		private byte[][] torim;
		/// <summary>
		/// Row that showTofes draws next; reset to 0 for each new batch.
		/// </summary>
		private int index;
		private numButt[] nb;
		Label[] lb=new Label[10];
		private System.Windows.Forms.Button button1;
		private System.Windows.Forms.Label lTofes;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.Button button2;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.ComponentModel.Container components = null;

		public FDisplay()
		{
			InitializeComponent();
		}
		public FDisplay(FLoto fl)
		{
			this.fl=fl;
			nb=new numButt[fl.length];
			InitializeComponent();
			tofes=new Tofes(fl);
			for(int i=0;i<fl.length;i++)
			{
				numButt nb1=new numButt(i+1);
				nb1.BackColor=Color.White;
				nb1.ForeColor=Color.Crimson;
				// Ten buttons per row, 30 px apart, for example i=23 goes to (90, 80).
				nb1.Location=new Point(30*(i%10),20+30*(i/10));
				nb1.Name=i.ToString();
				nb1.Size=new System.Drawing.Size(29,29);
				panel1.Controls.Add(nb1);
				nb[i]=nb1;
			}
			for(int i=0;i<7;i++)
			{
				Label lab=new Label();
				lab.TextAlign=ContentAlignment.MiddleCenter;
				lab.Text=(i+1).ToString();
				lab.BorderStyle=BorderStyle.FixedSingle;
				lab.ForeColor=Color.DarkGreen;
				lab.BackColor=Color.White;
				lb[i]=lab;
				lab.Location=new System.Drawing.Point(16+i*24,20);
				lab.Name=i.ToString();
				lab.Size=new System.Drawing.Size(23,23);
				groupBox1.Controls.Add(lab);
			}
			groupBox1.Visible=fl.Name.Equals("לוטו 37");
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
			this.button1 = new System.Windows.Forms.Button();
			this.lTofes = new System.Windows.Forms.Label();
			this.panel1 = new System.Windows.Forms.Panel();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.label1 = new System.Windows.Forms.Label();
			this.button2 = new System.Windows.Forms.Button();
			this.panel1.SuspendLayout();
			this.SuspendLayout();
			// 
			// button1
			// 
			this.button1.Location = new System.Drawing.Point(0, 0);
			this.button1.Name = "button1";
			this.button1.Size = new System.Drawing.Size(75, 23);
			this.button1.TabIndex = 1;
			this.button1.Text = "הטופס הבא";
			this.button1.Click += new System.EventHandler(this.button1_Click);
			// 
			// lTofes
			// 
			this.lTofes.Location = new System.Drawing.Point(192, 0);
			this.lTofes.Name = "lTofes";
			this.lTofes.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
			this.lTofes.Size = new System.Drawing.Size(100, 23);
			this.lTofes.TabIndex = 2;
			this.lTofes.Text = "טופס ";
			this.lTofes.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// panel1
			// 
			this.panel1.Controls.Add(this.groupBox1);
			this.panel1.Controls.Add(this.label1);
			this.panel1.Controls.Add(this.button2);
			this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panel1.Location = new System.Drawing.Point(0, 34);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(309, 424);
			this.panel1.TabIndex = 3;
			// 
			// groupBox1
			// 
			this.groupBox1.Location = new System.Drawing.Point(0, 192);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
			this.groupBox1.Size = new System.Drawing.Size(306, 56);
			this.groupBox1.TabIndex = 3;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "מספר חזק";
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(192, 400);
			this.label1.Name = "label1";
			this.label1.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
			this.label1.Size = new System.Drawing.Size(100, 23);
			this.label1.TabIndex = 1;
			this.label1.Text = "טור מספר";
			this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// button2
			// 
			this.button2.Location = new System.Drawing.Point(0, 400);
			this.button2.Name = "button2";
			this.button2.Size = new System.Drawing.Size(72, 24);
			this.button2.TabIndex = 0;
			this.button2.Text = "הטור הבא";
			this.button2.Click += new System.EventHandler(this.button2_Click);
			// 
			// FDisplay
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(309, 458);
			this.Controls.Add(this.panel1);
			this.Controls.Add(this.lTofes);
			this.Controls.Add(this.button1);
			this.Name = "FDisplay";
			this.Text = "טורים";
			this.Load += new System.EventHandler(this.FDisplay_Load);
			this.panel1.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		private void showTofes(ref byte[][] torim)
		{
			lTofes.Text="טופס מספר "+tofes.num;
			label1.Text="טור מספר "+(index+1);
			for(int i=0;i<nb.Length;i++)
			{
				// Clears earlier highlights, repainting only buttons that were lit.
				if(nb[i].sidori>0)
				{
					nb[i].sidori=0;
					nb[i].Refresh();
				}
			}
			for(int j=0;j<fl.getShitaTofesSize();j++)
			{
				// Numbers are 1-based, hence the -1; only the first getShitaTofesSize entries of
				// the row are read.
				nb[torim[index][j]-1].sidori=1;
				nb[torim[index][j]-1].Refresh();
			}
			if(fl.Name=="לוטו 37")
			{
				if(fl.hazakNum>0||FLoto.hazakim!=null)
				{
					// Row position counted across all batches, for example tofes.num=2,
					// getOnTofes()=5, index=3 gives 8.
					int hazakInd=(tofes.num-1)*tofes.getOnTofes()+index;
					int i=fl.getHazak(hazakInd);
					// Seven-entry rows take their highlights from fl.hazak[1..7]; other rows light
					// only the label that matches getHazak.
					if(torim[0].Length==7)
					{
						for(int j=0;j<7;j++)
						{
							if(fl.hazak[j+1].sidori>0)
							{
								lb[j].BackColor=Color.DarkGreen;
								lb[j].ForeColor=Color.White;
							}
							else
							{
								lb[j].ForeColor=Color.DarkGreen;
								lb[j].BackColor=Color.White;
							}
						}
					}
					else
					{
						for(int j=1;j<8;j++)
						{
							if(j==i)
							{
								lb[j-1].BackColor=Color.DarkGreen;
								lb[j-1].ForeColor=Color.White;
							}
							else
							{
								lb[j-1].ForeColor=Color.DarkGreen;
								lb[j-1].BackColor=Color.White;
							}
						}
					}
				}
			}
			index++;
			// The row count is checked after the increment, so button2 hides right after the last
			// row is drawn.
			button2.Visible=(index<torim.GetLength(0));
		}

		private void FDisplay_Load(object sender, System.EventArgs e)
		{
			torim=tofes.nextTofes();
			// With no batch, button2 is hidden so that showTofes never runs on a null torim.
			if(torim==null)
			{
				MessageBox.Show("אין טורים לתצוגה");
				button2.Visible=false;
				return;
			}
			index=0;
			showTofes(ref torim);
		}

		private void button1_Click(object sender, System.EventArgs e)
		{
			byte[][] tz=tofes.nextTofes();
			// A null result leaves the current batch and index as they were.
			if(tz==null)
			{
				MessageBox.Show("טופס אחרון בהחלט");
				return;
			}
			torim=tz;
			index=0;
			showTofes(ref torim);
		}

		private void button2_Click(object sender, System.EventArgs e)
		{
			showTofes(ref torim);
		}
	}
}
