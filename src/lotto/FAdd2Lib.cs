/*
 * Form that maintains the library of systems held in FLoto.myLib. A system is typed, pasted,
 * dropped (as text, a file or a folder of .dat files) or opened into textShita. buildShita then
 * parses it into a matrix of lines, finds its largest number and inserts it with a built header.
 * The list box shows the library entries for the line length and number count chosen in the two
 * combos, and a button removes the selected entry. The intern flag keeps the combo handlers from
 * reloading the list while code changes the selections.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using System.Text;
using System.IO;

namespace zennoLin.lotto
{
	public class FAdd2Lib : System.Windows.Forms.Form
	{
		private System.Windows.Forms.GroupBox groupBox1;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;
		private System.Windows.Forms.ListBox listBox1;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.Button bShita;
		/// <summary>
		/// Largest number found in the last system parsed by buildShita, used as its number count.
		/// </summary>
		int nums;
		int tnay;
		private System.Windows.Forms.Button bAddLib;
		private System.Windows.Forms.Button button1;
		private System.Windows.Forms.ComboBox comboTofes;
		private System.Windows.Forms.ComboBox comboNums;
		int movtach;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.RichTextBox textShita;
		private System.Windows.Forms.Button breadDat;
		OpenFileDialog openFileDialog1;

		/// <summary>
		/// True while code changes combo selections, so their SelectedIndexChanged handlers return
		/// at once.
		/// </summary>
		bool intern;
		public FAdd2Lib()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			intern=true;
			// Index 4 is line length 6 and index 12 is 17 numbers, matching the getList(6,17) call
			// below.
			comboTofes.SelectedIndex=4; 
			comboNums.SelectedIndex=12; 
			intern=false;
			string [] st=FLoto.myLib.getList(6,17);
			listBox1.Items.AddRange(st);
		}


		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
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
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FAdd2Lib));
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.breadDat = new System.Windows.Forms.Button();
			this.label2 = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.comboNums = new System.Windows.Forms.ComboBox();
			this.comboTofes = new System.Windows.Forms.ComboBox();
			this.button1 = new System.Windows.Forms.Button();
			this.bAddLib = new System.Windows.Forms.Button();
			this.bShita = new System.Windows.Forms.Button();
			this.listBox1 = new System.Windows.Forms.ListBox();
			this.panel1 = new System.Windows.Forms.Panel();
			this.textShita = new System.Windows.Forms.RichTextBox();
			this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
			this.groupBox1.SuspendLayout();
			this.panel1.SuspendLayout();
			this.SuspendLayout();
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.breadDat);
			this.groupBox1.Controls.Add(this.label2);
			this.groupBox1.Controls.Add(this.label1);
			this.groupBox1.Controls.Add(this.comboNums);
			this.groupBox1.Controls.Add(this.comboTofes);
			this.groupBox1.Controls.Add(this.button1);
			this.groupBox1.Controls.Add(this.bAddLib);
			this.groupBox1.Controls.Add(this.bShita);
			this.groupBox1.Dock = System.Windows.Forms.DockStyle.Right;
			this.groupBox1.Location = new System.Drawing.Point(474, 0);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
			this.groupBox1.Size = new System.Drawing.Size(96, 405);
			this.groupBox1.TabIndex = 0;
			this.groupBox1.TabStop = false;
			// 
			// breadDat
			// 
			this.breadDat.Location = new System.Drawing.Point(8, 85);
			this.breadDat.Name = "breadDat";
			this.breadDat.Size = new System.Drawing.Size(80, 42);
			this.breadDat.TabIndex = 7;
			this.breadDat.Text = "קרא קובץ DAT";
			this.breadDat.UseVisualStyleBackColor = true;
			this.breadDat.Click += new System.EventHandler(this.breadDat_Click);
			// 
			// label2
			// 
			this.label2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.label2.BackColor = System.Drawing.Color.DarkGreen;
			this.label2.ForeColor = System.Drawing.Color.White;
			this.label2.Location = new System.Drawing.Point(0, 320);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(96, 23);
			this.label2.TabIndex = 6;
			this.label2.Text = "בחר מספר סימונים";
			this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// label1
			// 
			this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.label1.BackColor = System.Drawing.Color.DarkGreen;
			this.label1.ForeColor = System.Drawing.Color.White;
			this.label1.Location = new System.Drawing.Point(0, 272);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(96, 23);
			this.label1.TabIndex = 5;
			this.label1.Text = "בחר טופס";
			this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// comboNums
			// 
			this.comboNums.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.comboNums.Items.AddRange(new object[] {
            "5",
            "6",
            "7",
            "8",
            "9",
            "10",
            "11",
            "12",
            "13",
            "14",
            "15",
            "16",
            "17",
            "18",
            "19",
            "20",
            "21",
            "22",
            "23",
            "24",
            "25",
            "26",
            "27",
            "28",
            "29",
            "30",
            "31",
            "32",
            "33",
            "34",
            "35",
            "36",
            "37",
            "38",
            "39",
            "40",
            "41",
            "42",
            "43",
            "44",
            "45",
            "46",
            "47",
            "48",
            "49",
            "50",
            "51",
            "52",
            "53",
            "54",
            "55",
            "56",
            "57",
            "58",
            "59",
            "60",
            "61",
            "62",
            "63",
            "64",
            "65",
            "66",
            "67",
            "68",
            "69",
            "70"});
			this.comboNums.Location = new System.Drawing.Point(0, 344);
			this.comboNums.Name = "comboNums";
			this.comboNums.Size = new System.Drawing.Size(96, 21);
			this.comboNums.TabIndex = 4;
			this.comboNums.Text = "מספרים";
			this.comboNums.SelectedIndexChanged += new System.EventHandler(this.comboNums_SelectedIndexChanged);
			// 
			// comboTofes
			// 
			this.comboTofes.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.comboTofes.Items.AddRange(new object[] {
            "2",
            "3",
            "4",
            "5",
            "6",
            "7",
            "8",
            "9",
            "10",
            "11",
            "12"});
			this.comboTofes.Location = new System.Drawing.Point(0, 296);
			this.comboTofes.Name = "comboTofes";
			this.comboTofes.Size = new System.Drawing.Size(96, 21);
			this.comboTofes.TabIndex = 3;
			this.comboTofes.Text = "טופס";
			this.comboTofes.SelectedIndexChanged += new System.EventHandler(this.comboTofes_SelectedIndexChanged);
			// 
			// button1
			// 
			this.button1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.button1.Location = new System.Drawing.Point(8, 376);
			this.button1.Name = "button1";
			this.button1.Size = new System.Drawing.Size(80, 23);
			this.button1.TabIndex = 2;
			this.button1.Text = "הסר מספרייה";
			this.button1.Click += new System.EventHandler(this.button1_Click);
			// 
			// bAddLib
			// 
			this.bAddLib.Location = new System.Drawing.Point(8, 56);
			this.bAddLib.Name = "bAddLib";
			this.bAddLib.Size = new System.Drawing.Size(80, 23);
			this.bAddLib.TabIndex = 1;
			this.bAddLib.Text = "הוסף לספרייה";
			this.bAddLib.Click += new System.EventHandler(this.menuItem2_Click);
			// 
			// bShita
			// 
			this.bShita.Location = new System.Drawing.Point(8, 24);
			this.bShita.Name = "bShita";
			this.bShita.Size = new System.Drawing.Size(80, 23);
			this.bShita.TabIndex = 0;
			this.bShita.Text = "שיטה חדשה";
			this.bShita.Click += new System.EventHandler(this.bShita_Click);
			// 
			// listBox1
			// 
			this.listBox1.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.listBox1.Location = new System.Drawing.Point(0, 271);
			this.listBox1.Name = "listBox1";
			this.listBox1.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
			this.listBox1.ScrollAlwaysVisible = true;
			this.listBox1.Size = new System.Drawing.Size(474, 134);
			this.listBox1.TabIndex = 2;
			// 
			// panel1
			// 
			this.panel1.Controls.Add(this.textShita);
			this.panel1.Controls.Add(this.listBox1);
			this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panel1.Location = new System.Drawing.Point(0, 0);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(474, 405);
			this.panel1.TabIndex = 3;
			// 
			// textShita
			// 
			this.textShita.AllowDrop = true;
			this.textShita.Location = new System.Drawing.Point(8, 8);
			this.textShita.Name = "textShita";
			this.textShita.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
			this.textShita.ScrollBars = System.Windows.Forms.RichTextBoxScrollBars.Vertical;
			this.textShita.Size = new System.Drawing.Size(460, 256);
			this.textShita.TabIndex = 3;
			this.textShita.Text = resources.GetString("textShita.Text");
			this.textShita.DragDrop += new System.Windows.Forms.DragEventHandler(this.textShita_DragDrop);
			this.textShita.DragEnter += new System.Windows.Forms.DragEventHandler(this.textShita_DragEnter);
			// 
			// openFileDialog1
			// 
			this.openFileDialog1.DefaultExt = "DAT";
			this.openFileDialog1.Filter = "DAT Files (*.DAT)|*.DAT";
			this.openFileDialog1.FileOk += new System.ComponentModel.CancelEventHandler(this.openFileDialog1_FileOk);
			// 
			// FAdd2Lib
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(570, 405);
			this.Controls.Add(this.panel1);
			this.Controls.Add(this.groupBox1);
			this.Name = "FAdd2Lib";
			this.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
			this.Text = "ניהול ספרייה";
			this.groupBox1.ResumeLayout(false);
			this.panel1.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		bool isNum(char c)
		{
			if(c>='0' && c<='9') return true;
			return false;
		}
		/// <summary>
		/// Collects consecutive digits starting at i and leaves i on the first non-digit, or at the
		/// string's end. A value above 255 makes Convert.ToByte throw.
		/// </summary>
		byte getNum(string st,ref int i)
		{
			String s="";
			while(isNum(st[i]))
			{
				s+=st[i];
				i++;
				if(i==st.Length) 
					break;
			}
			return Convert.ToByte(s);
		}

		/// <summary>
		/// Returns every number in the line in order, or null if the line has no digits; for
		/// example "3, 14 x 7" gives {3,14,7}. The caller's loop step then skips the separator
		/// after each number, and the numbers go through a buffer of 100 slots.
		/// </summary>
		byte[] getN(string st)
		{
			int n=0;
			byte [] act=new byte[100];
			for(int i=0;i<st.Length;i++)
			{
				if(isNum(st[i]))
				{
					act[n]=getNum(st,ref i);
									n++;
				}
			}
			if(n==0) return null;
			byte[] act2=new byte[n];
			for(int i=0;i<n;i++)
				act2[i]=act[i];
			return act2;
		}


		/// <summary>
		/// Parses textShita into a system, adds it to the library and refreshes the list. The first
		/// line holding '#' must carry exactly two numbers, which become tnay and movtach; with no
		/// such line both are 0. Lines without digits are skipped. Every line with numbers must
		/// match the length of the first one. For example, the rows "1 2 3" and "2 4 5" give a 2x3
		/// matrix with nums=5.
		/// </summary>
		byte[,] buildShita()
		{
			int open=0;
			if(textShita.Lines.Length==0)
			{
				return null;
			}
			for(int i=0;i<textShita.Lines.Length;i++)
				if(textShita.Lines[i].IndexOf("#")>-1)
				{
					open=i;
					break;
				}
			byte[] act2;
			if(textShita.Lines[open].IndexOf("#")>-1)
			{
				act2=getN(textShita.Lines[open]);
				if(act2.Length!=2)
					throw(new Exception("טעות בתיאור שיטה"));
				tnay=act2[0];
				movtach=act2[1];
				open++;
			}
			else
			{
				tnay=0;
				movtach=0;
				open=0;
			}
			byte[] last=null;
			// Skips leading lines with no numbers; the first line that has numbers fixes the line
			// length tLen.
			for(int i=open;i<textShita.Lines.Length;i++)
			{
				last=getN(textShita.Lines[i]);
				if(last!=null) break;
				open++;
			}
			if(open==textShita.Lines.Length)
				throw(new Exception("לא נמצאו טורים בשיטה"));
			int tLen=last.Length;
			// Scratch buffer with one row per text line, enough because each text line adds at
			// most one row.
			byte[,] tor=new byte[textShita.Lines.Length,last.Length];

			String allnums="";
			int numOfNums=0;
			int maximum=0;
			// Each pass stores the line read on the previous pass, then reads the next one. A
			// blank line leaves last null, so nothing is stored for it and torNum only moves when
			// a real line follows.
			open=open+1;
			int torNum=0;
			for(int i=open;i<textShita.Lines.Length;i++)
			{
				if(last!=null)
					for(int j=0;j<last.Length;j++) 
					{
						tor[torNum,j]=last[j];
						// Distinct numbers are tracked as characters in allnums, and maximum
						// becomes the system's number count.
						if(allnums.IndexOf(((char)last[j]))==-1) 
						{
							if(last[j]>maximum)
								maximum=last[j];
							numOfNums++;
							allnums+=(char)last[j];
						}
					}
				last=getN(textShita.Lines[i]);
				if(last!=null) 
				{
					torNum++;
					if(last.Length!=tLen) 
						throw(new Exception("שורה "+(i+1)+" אינה מתאימה לגודל טור"));
				}
			}
			if(last!=null)
			{
				for(int j=0;j<last.Length;j++) 
				{
					tor[torNum,j]=last[j];
					if(allnums.IndexOf(((char)last[j]))==-1) 
					{
						if(last[j]>maximum)
							maximum=last[j];
						numOfNums++;
						allnums+=(char)last[j];
					}
				}
			}
			// Turns the index of the last stored row into a row count.
			torNum++;
			nums=maximum;
			byte[,] cshita=new byte[torNum,tLen];
			for(int i=0;i<torNum;i++)
			{
				for(int j=0;j<tLen;j++)
				{
					cshita[i,j]=tor[i,j];
				}
			}
			String header=FLoto.myLib.buildHeader(cshita.GetLength(1),nums,tnay,movtach,cshita.GetLength(0));
			FLoto.myLib.insertShita(cshita.GetLength(1),nums,cshita,header,null);
			intern=true;
			// Numbers below 5 or above 70 and lines longer than 12 have no combo entry, so the combo
			// keeps its earlier selection.
			if(nums>=5 && nums<=70)
				comboNums.SelectedIndex=nums-5;
			if(cshita.GetLength(1)<=12)
				comboTofes.SelectedIndex=cshita.GetLength(1)-2;
			intern=false;
			// refresh list
			listBox1.Items.Clear();
			String[] cList = FLoto.myLib.getList(cshita.GetLength(1),nums);
			listBox1.Items.AddRange(cList);
			return cshita;
		}
		private void menuItem2_Click(object sender, System.EventArgs e)
		{
			try
			{
				// Parses and inserts, then writes the library to storage; any parse error is shown
				// as a message and nothing is saved.
				buildShita();
				FLoto.myLib.save();
			}
			catch(Exception err)
			{
				MessageBox.Show(err.Message);
			}
		}

		private void textShita_DragEnter(object sender, System.Windows.Forms.DragEventArgs e)
		{
			if (e.Data.GetDataPresent(DataFormats.Text))
				e.Effect = DragDropEffects.Copy;
			else if (e.Data.GetDataPresent(DataFormats.FileDrop))
				e.Effect = DragDropEffects.Copy;
			else
				e.Effect = DragDropEffects.None;
		}

		private void textShita_DragDrop(object sender, System.Windows.Forms.DragEventArgs e)
		{
			if(e.Data.GetDataPresent(DataFormats.Text))
			{
				// Numeric system text is laid out left to right.
				textShita.RightToLeft=System.Windows.Forms.RightToLeft.No;
				textShita.Text=e.Data.GetData(DataFormats.Text).ToString();
			}
			else if (e.Data.GetDataPresent(DataFormats.FileDrop))
			{
				textShita.RightToLeft=System.Windows.Forms.RightToLeft.No;
				string[] files=(string[])e.Data.GetData(DataFormats.FileDrop);
				
				try
				{ // check if it is a file or directory
					if(File.Exists(files[0]))
					{
						StreamReader sr=File.OpenText(files[0]);
						textShita.Clear();
						string st;
						while((st=sr.ReadLine())!=null)
							textShita.AppendText(st+"\r\n");
						sr.Close();
					}
					// For a folder, each .dat file is loaded and inserted in turn. A failing file
					// is reported and skipped, and the library is saved once after all files.
					if(Directory.Exists(files[0]))
					{
						String[] shitot=Directory.GetFiles(files[0],"*.dat");
						for(int i=0;i<shitot.Length;i++)
						{
							try
							{
								StreamReader sr=File.OpenText(shitot[i]);
								textShita.Clear();
								string st;
								while((st=sr.ReadLine())!=null)
									textShita.AppendText(st+"\r\n");
								sr.Close();
								buildShita();
							}
							catch(Exception er)
							{
								MessageBox.Show(shitot[i]+":"+er.Message);
							}
						}
						FLoto.myLib.save();
					}
				}
				catch(Exception err)
				{
					// On an error, the dropped paths are shown in the text box.
					textShita.Lines=files;
					MessageBox.Show(err.Message);
				}
			}

		}

		private void bShita_Click(object sender, System.EventArgs e)
		{
			textShita.Clear();
			textShita.RightToLeft=System.Windows.Forms.RightToLeft.No;
		}

		private void comboTofes_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if(intern) return;
			int tofes=comboTofes.SelectedIndex+2;
			int nums=comboNums.SelectedIndex+5;
			// No number-count selection gives index -1, so nums is 4.
			if(nums<5)
			{
				MessageBox.Show("בחר מספר סימונים");
				return;
			}
			String[] cList = FLoto.myLib.getList(tofes,nums);
			listBox1.Items.Clear();
			listBox1.Items.AddRange(cList);
		}

		private void button1_Click(object sender, System.EventArgs e)
		{
			int tofes=comboTofes.SelectedIndex+2;
			int nums=comboNums.SelectedIndex+5;
			int ind=listBox1.SelectedIndex;
			// Removal needs a selected list entry and both combos set.
			if(ind<0 || nums<5 || tofes<2)
			{
				MessageBox.Show("תחילה בחר שיטה");
				return;
			}
			String selShita = (String)listBox1.Items[ind];
			FLoto.myLib.removeShita(tofes,nums,selShita);
			FLoto.myLib.save();
			String[] cList = FLoto.myLib.getList(tofes,nums);
			listBox1.Items.Clear();
			listBox1.Items.AddRange(cList);
		}

		private void comboNums_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if(intern) return;
			int tofes=comboTofes.SelectedIndex+2;
			int nums=comboNums.SelectedIndex+5;
			if(tofes<2)
			{
				MessageBox.Show("בחר סוג טופס");
				return;
			}
			String[] cList = FLoto.myLib.getList(tofes,nums);
			listBox1.Items.Clear();
			listBox1.Items.AddRange(cList);
		}

		private void breadDat_Click(object sender, System.EventArgs e)
		{
			openFileDialog1.ShowDialog();
		}

		/// <summary>
		/// Only loads the file's text into textShita; adding it to the library still needs the add
		/// button. Read errors are ignored.
		/// </summary>
		private void openFileDialog1_FileOk(object sender, System.ComponentModel.CancelEventArgs e)
		{
			StreamReader sr=null;
			try
			{
				sr=File.OpenText(openFileDialog1.FileName);
				textShita.Clear();
				textShita.RightToLeft=System.Windows.Forms.RightToLeft.No;
				while(!sr.EndOfStream)
				{
					textShita.AppendText(sr.ReadLine());
					textShita.AppendText("\r\n");
				}
			}
			catch
			{}
			finally
			{
				if(sr!=null)
					sr.Close();
			}
		}
	}
}
