/*
 * Builds, prices and loads chance systems: lists of Tor entries, each holding four bytes (one per
 * card row) that are matched against cards marked on four CardLine rows. Ticking one of the
 * checkHai/checknf boxes runs BuildShita and feeds its results into torim through splitInsert,
 * split or insertCheck, while the field sum accumulates the count used for the price. The fchance,
 * STR and CSV readers and the spin button fill torim the same way. Nearly every input change calls
 * clearShita, which empties torim and resets the result labels, so any edit means rebuilding. The
 * bussy and intern flags stop the CheckedChanged cascades that these handlers trigger in each
 * other. A background thread refreshes the manoy, ver and connect flags every second, and while
 * any of them is set the print, view and check actions raise lg instead of acting.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using zennoLin.eyeData;
using zennoLin.eventHandlers;
using System.Collections;
using System.IO;
using MyControls;
using sunCrc;
using System.Threading;

namespace zennoLin.chance
{
	public class FChance : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.MainMenu mainMenu1;
		private System.Windows.Forms.Panel panel2;
		private System.Windows.Forms.GroupBox groupBox2;
		/// <summary>
		/// The current system. clearShita and the loaders replace this list rather than clearing
		/// it, so a reference taken earlier keeps the old entries.
		/// </summary>
		internal System.Collections.ArrayList torim=new ArrayList();
		/// <summary>
		/// Price multiplier. splitInsert and insertCheck add one per entry; the whole-entry path in
		/// checknf3_CheckedChanged adds each entry's getSum().
		/// </summary>
		private int sum;
		
		private System.Windows.Forms.CheckBox checkRav;
		private System.Windows.Forms.CheckBox check4;
		private System.Windows.Forms.CheckBox check3;
		private System.Windows.Forms.CheckBox check2;
		private System.Windows.Forms.CheckBox check1;
		private System.Windows.Forms.CheckBox check500skl;
		private System.Windows.Forms.CheckBox check250skl;
		private System.Windows.Forms.CheckBox check70skl;
		private System.Windows.Forms.CheckBox check50skl;
		private System.Windows.Forms.CheckBox check25skl;
		private System.Windows.Forms.CheckBox check10skl;
		private System.Windows.Forms.CheckBox check5skl;
		private System.Windows.Forms.CheckBox checknf1;
		private System.Windows.Forms.CheckBox checknf2;
		private System.Windows.Forms.CheckBox checknf3;
		
		private System.Windows.Forms.TextBox textBox1;
		private System.Windows.Forms.MenuItem menuItem2;
		private System.Windows.Forms.MenuItem menuItem3;
		private System.Windows.Forms.Button button2;
		private System.Windows.Forms.CheckBox checkHai;
		private System.Windows.Forms.Button bNew;
		private System.Windows.Forms.Panel panel3;
		private System.Windows.Forms.Label lTorim;
		private System.Windows.Forms.Label lCost;
		internal System.Windows.Forms.PrintDialog printDialog1;
		internal System.Drawing.Printing.PrintDocument printDocument1;
		private System.Windows.Forms.Label lComb;
		private System.Windows.Forms.MenuItem menuItem4;
		private System.Windows.Forms.Label lTofes;
		/// <summary>
		/// Draw multipliers, index-aligned with comboHagralot's items, so both lists must change
		/// together.
		/// </summary>
		internal static int[] pHagralot={1,2,3,4,5,7,10,12};
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Panel panel4;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label lYachas;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.CheckBox check100skl;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.Panel panel5;
		private System.Windows.Forms.Button button1;
		private System.Windows.Forms.NumericUpDown numericMin;
		private System.Windows.Forms.NumericUpDown numericMax;
		/// <summary>
		/// Entries 0 to 7 hold the per-card minimum and entries 8 to 15 the per-card maximum. Each
		/// control's Tag holds its own index.
		/// </summary>
		private System.Windows.Forms.NumericUpDown[] nUpDownA=new NumericUpDown[16];
		private Form1 f1;
		internal System.Windows.Forms.ComboBox comboHagralot;
		/// <summary>
		/// ver, connect and manoy gate printing, viewing and checking. zed rewrites them every
		/// second.
		/// </summary>
		private bool ver;
		private bool connect;
		private bool manoy;
		/// <summary>
		/// Re-entrancy guard: assigning Checked inside a handler raises CheckedChanged again, and
		/// handlers return while this is set.
		/// </summary>
		private bool bussy;
		/// <summary>
		/// Backing delegate for the lg event.
		/// </summary>
		private logOnEventHandler ce;
		/// <summary>
		/// Set only by clear(), so the game-type and build-box handlers do nothing while it resets
		/// the boxes.
		/// </summary>
		private bool intern;
		private MyControls.CardLine cardLine1;
		private MyControls.CardLine cardLine2;
		private MyControls.CardLine cardLine3;
		private MyControls.CardLine cardLine4;
		private System.Windows.Forms.MenuItem menuItem1;
		private System.Windows.Forms.MenuItem menuLoad;
		private System.Windows.Forms.OpenFileDialog openFileDialog1;
		private System.Windows.Forms.Button button3;
		private System.Windows.Forms.Panel panel6;
		private System.Windows.Forms.Button buttonAa;
		private System.Windows.Forms.Button buttonKa;
		private System.Windows.Forms.Button buttonQa;
		private System.Windows.Forms.Button buttonJa;
		private System.Windows.Forms.Button button10a;
		private System.Windows.Forms.Button button9a;
		private System.Windows.Forms.Button button8a;
		private System.Windows.Forms.Button button7a;
		private System.Windows.Forms.MenuItem menuItem5;
		private System.Windows.Forms.OpenFileDialog openStrFileDialog;
		private System.Windows.Forms.MenuItem menuItem6;
		private System.Windows.Forms.MenuItem menuItem7;
		private System.Windows.Forms.MenuItem menuItem8;
		private System.Windows.Forms.MenuItem menuItem9;
		private System.Windows.Forms.MenuItem menuItem10;
		internal System.Windows.Forms.CheckBox checkHachpala;
		internal FCheck fcheck;
		private FTofes ftofes;
		private System.Windows.Forms.OpenFileDialog openFileDialogCsv;
		private System.Windows.Forms.MenuItem menuReadCvv;
		private System.Windows.Forms.GroupBox groupBox3;
		private System.Windows.Forms.Panel panel7;
		private System.Windows.Forms.Button bSpin16;
		/// <summary>
		/// Eighteen rows, each with one value from 0 to 7 per line. bSpin16_Click rotates them
		/// through all eight cards.
		/// </summary>
		byte[,] spin4=new byte[,]{
									 {0, 1, 3, 2},
									 {6, 7, 5, 4},
									 {0, 1, 5, 7},
									 {3, 2, 6, 4},
									 {5, 4, 6, 2},
									 {6, 7, 3, 2},
									 {0, 2, 3, 1},
									 {5, 7, 6, 4},
									 {0, 2, 6, 7},
									 {3, 1, 5, 4},
									 {6, 4, 5, 1},
									 {5, 7, 3, 1},
									 {0, 4, 5, 7},
									 {6, 2, 3, 1},
									 {0, 4, 6, 2},
									 {3, 7, 5, 1},
									 {3, 7, 6, 2},
									 {5, 1, 3, 2}};
	
		/// <summary>
		/// Row choice for the STR loader: 0 to 3 for a single three-line subset, -1 for all four.
		/// </summary>
		int sog3;
		public FChance(Form1 f1)
		{
			this.f1=f1;
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			// Changing the index from its initial -1 raises comboHagralot_SelectedIndexChanged,
			// which prices the still-empty system at 0.
			comboHagralot.SelectedIndex=0;
			int i;
			// Every card label and kBox on all four rows also fires cardLine4_Click, so any mark
			// change discards the built system.
			for(i=0;i<8;i++)
			{
				cardLine1.label[i].Click+=new EventHandler(cardLine4_Click);
				cardLine2.label[i].Click+=new EventHandler(cardLine4_Click);
				cardLine3.label[i].Click+=new EventHandler(cardLine4_Click);
				cardLine4.label[i].Click+=new EventHandler(cardLine4_Click);
				cardLine1.kBox[i].Click+=new EventHandler(cardLine4_Click);
				cardLine2.kBox[i].Click+=new EventHandler(cardLine4_Click);
				cardLine3.kBox[i].Click+=new EventHandler(cardLine4_Click);
				cardLine4.kBox[i].Click+=new EventHandler(cardLine4_Click);
				
				// Minimum row at y=8, range 0 to 4, starting at 0.
				nUpDownA[i]=new NumericUpDown();
				nUpDownA[i].Size=new Size(32,24);
				nUpDownA[i].Location=new Point(5+i*34,8);
				nUpDownA[i].Maximum=4;
				nUpDownA[i].Minimum=0;
				nUpDownA[i].Value=0;
				nUpDownA[i].Tag=i.ToString();
				nUpDownA[i].TextAlign=HorizontalAlignment.Center;
				nUpDownA[i].ValueChanged+=new EventHandler(FChance_ValueChanged);
				nUpDownA[i].BorderStyle=BorderStyle.Fixed3D;
				nUpDownA[i].BackColor=Color.MistyRose;
				
				groupBox1.Controls.Add(nUpDownA[i]);
				
				// Maximum row at y=32, starting at 4. Since no line count can exceed 4, 0 to 4
				// accepts every card.
				nUpDownA[8+i]=new NumericUpDown();
				nUpDownA[8+i].Size=new Size(32,24);
				nUpDownA[8+i].Location=new Point(5+i*34,32);
				nUpDownA[8+i].TextAlign=HorizontalAlignment.Center;
				nUpDownA[8+i].Maximum=4;
				nUpDownA[8+i].Minimum=0;
				nUpDownA[8+i].Value=4;
				nUpDownA[8+i].Tag=(8+i).ToString();
				nUpDownA[8+i].BackColor=Color.MistyRose;
				nUpDownA[8+i].ValueChanged+=new EventHandler(FChance_ValueChanged);
				nUpDownA[8+i].BorderStyle=BorderStyle.Fixed3D;
				
				groupBox1.Controls.Add(nUpDownA[8+i]);
			}
			
			// Status events raised by the gated actions go to the owning Form1.
			lg+=new logOnEventHandler(f1.trnsJob_lg);
			// The thread is marked IsBackground, so it does not keep the process alive after the
			// forms close.
			Thread thr=new Thread(new ThreadStart(zed));
			thr.IsBackground=true;
			thr.Start();
		}
		/// <summary>
		/// setM, setC and setV store a flag directly, but zed overwrites it again within a second.
		/// </summary>
		internal void setM(bool m)
		{
			manoy=m;
		}
		internal void setC(bool c)
		{
			connect=c;
		}
		internal void setV(bool v)
		{
			ver=v;
		}

		/// <summary>
		/// Once a second, reads the connection state, the clock's flags and stsrt.id into connect,
		/// ver and manoy. It runs until the process ends.
		/// </summary>
		private void zed()
		{
			while(true)
			{
				Thread.Sleep(1000);
				connect=!f1.isOk();
				ver=f1.clock.getV();
				manoy=(f1.clock.getErr()>0 || stsrt.id<32000);
				if(f1.clock.getjPlus1())
					continue;
				if(f1.clock.getErr()>0 || stsrt.id<32000 || !f1.isOk() || f1.clock.getV())
				{
				}
			}
		}
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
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
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FChance));
			this.panel1 = new System.Windows.Forms.Panel();
			this.mainMenu1 = new System.Windows.Forms.MainMenu(this.components);
			this.menuItem2 = new System.Windows.Forms.MenuItem();
			this.menuItem3 = new System.Windows.Forms.MenuItem();
			this.menuItem4 = new System.Windows.Forms.MenuItem();
			this.menuItem1 = new System.Windows.Forms.MenuItem();
			this.menuLoad = new System.Windows.Forms.MenuItem();
			this.menuReadCvv = new System.Windows.Forms.MenuItem();
			this.menuItem5 = new System.Windows.Forms.MenuItem();
			this.menuItem6 = new System.Windows.Forms.MenuItem();
			this.menuItem7 = new System.Windows.Forms.MenuItem();
			this.menuItem8 = new System.Windows.Forms.MenuItem();
			this.menuItem9 = new System.Windows.Forms.MenuItem();
			this.menuItem10 = new System.Windows.Forms.MenuItem();
			this.checkRav = new System.Windows.Forms.CheckBox();
			this.check4 = new System.Windows.Forms.CheckBox();
			this.check3 = new System.Windows.Forms.CheckBox();
			this.check2 = new System.Windows.Forms.CheckBox();
			this.check1 = new System.Windows.Forms.CheckBox();
			this.panel2 = new System.Windows.Forms.Panel();
			this.check100skl = new System.Windows.Forms.CheckBox();
			this.check500skl = new System.Windows.Forms.CheckBox();
			this.check250skl = new System.Windows.Forms.CheckBox();
			this.check70skl = new System.Windows.Forms.CheckBox();
			this.check50skl = new System.Windows.Forms.CheckBox();
			this.check25skl = new System.Windows.Forms.CheckBox();
			this.check10skl = new System.Windows.Forms.CheckBox();
			this.check5skl = new System.Windows.Forms.CheckBox();
			this.checknf1 = new System.Windows.Forms.CheckBox();
			this.checknf2 = new System.Windows.Forms.CheckBox();
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.checkHai = new System.Windows.Forms.CheckBox();
			this.checknf3 = new System.Windows.Forms.CheckBox();
			this.textBox1 = new System.Windows.Forms.TextBox();
			this.bNew = new System.Windows.Forms.Button();
			this.button2 = new System.Windows.Forms.Button();
			this.panel3 = new System.Windows.Forms.Panel();
			this.lYachas = new System.Windows.Forms.Label();
			this.lTofes = new System.Windows.Forms.Label();
			this.lComb = new System.Windows.Forms.Label();
			this.lCost = new System.Windows.Forms.Label();
			this.lTorim = new System.Windows.Forms.Label();
			this.comboHagralot = new System.Windows.Forms.ComboBox();
			this.label3 = new System.Windows.Forms.Label();
			this.printDialog1 = new System.Windows.Forms.PrintDialog();
			this.printDocument1 = new System.Drawing.Printing.PrintDocument();
			this.panel4 = new System.Windows.Forms.Panel();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.label2 = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.label4 = new System.Windows.Forms.Label();
			this.label5 = new System.Windows.Forms.Label();
			this.label6 = new System.Windows.Forms.Label();
			this.panel5 = new System.Windows.Forms.Panel();
			this.numericMax = new System.Windows.Forms.NumericUpDown();
			this.numericMin = new System.Windows.Forms.NumericUpDown();
			this.button1 = new System.Windows.Forms.Button();
			this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
			this.button3 = new System.Windows.Forms.Button();
			this.panel6 = new System.Windows.Forms.Panel();
			this.buttonAa = new System.Windows.Forms.Button();
			this.buttonKa = new System.Windows.Forms.Button();
			this.buttonQa = new System.Windows.Forms.Button();
			this.buttonJa = new System.Windows.Forms.Button();
			this.button10a = new System.Windows.Forms.Button();
			this.button9a = new System.Windows.Forms.Button();
			this.button8a = new System.Windows.Forms.Button();
			this.button7a = new System.Windows.Forms.Button();
			this.openStrFileDialog = new System.Windows.Forms.OpenFileDialog();
			this.checkHachpala = new System.Windows.Forms.CheckBox();
			this.openFileDialogCsv = new System.Windows.Forms.OpenFileDialog();
			this.groupBox3 = new System.Windows.Forms.GroupBox();
			this.panel7 = new System.Windows.Forms.Panel();
			this.bSpin16 = new System.Windows.Forms.Button();
			this.cardLine1 = new MyControls.CardLine();
			this.cardLine2 = new MyControls.CardLine();
			this.cardLine3 = new MyControls.CardLine();
			this.cardLine4 = new MyControls.CardLine();
			this.panel1.SuspendLayout();
			this.panel2.SuspendLayout();
			this.groupBox2.SuspendLayout();
			this.panel3.SuspendLayout();
			this.panel4.SuspendLayout();
			this.groupBox1.SuspendLayout();
			this.panel5.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.numericMax)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numericMin)).BeginInit();
			this.panel6.SuspendLayout();
			this.panel7.SuspendLayout();
			this.SuspendLayout();
			// 
			// panel1
			// 
			this.panel1.BackColor = System.Drawing.Color.MintCream;
			this.panel1.Controls.Add(this.cardLine1);
			this.panel1.Controls.Add(this.cardLine2);
			this.panel1.Controls.Add(this.cardLine3);
			this.panel1.Controls.Add(this.cardLine4);
			this.panel1.ForeColor = System.Drawing.Color.DarkOrange;
			this.panel1.Location = new System.Drawing.Point(14, 35);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(322, 224);
			this.panel1.TabIndex = 0;
			// 
			// mainMenu1
			// 
			this.mainMenu1.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																					  this.menuItem2,
																					  this.menuItem3,
																					  this.menuItem4,
																					  this.menuItem1,
																					  this.menuItem5});
			// 
			// menuItem2
			// 
			this.menuItem2.Index = 0;
			this.menuItem2.Text = "תצוגה";
			this.menuItem2.Click += new System.EventHandler(this.menuItem2_Click);
			// 
			// menuItem3
			// 
			this.menuItem3.Index = 1;
			this.menuItem3.Text = "בדיקת זכיות";
			this.menuItem3.Click += new System.EventHandler(this.menuItem3_Click);
			// 
			// menuItem4
			// 
			this.menuItem4.Index = 2;
			this.menuItem4.Text = "מדפסת";
			this.menuItem4.Click += new System.EventHandler(this.menuItem4_Click);
			// 
			// menuItem1
			// 
			this.menuItem1.Index = 3;
			this.menuItem1.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																					  this.menuLoad,
																					  this.menuReadCvv});
			this.menuItem1.Text = "קבצים";
			// 
			// menuLoad
			// 
			this.menuLoad.Index = 0;
			this.menuLoad.Text = "קרא";
			this.menuLoad.Click += new System.EventHandler(this.menuLoad_Click);
			// 
			// menuReadCvv
			// 
			this.menuReadCvv.Index = 1;
			this.menuReadCvv.Text = "קרא CSV";
			this.menuReadCvv.Click += new System.EventHandler(this.menuReadCsv_Click);
			// 
			// menuItem5
			// 
			this.menuItem5.Index = 4;
			this.menuItem5.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																					   this.menuItem6,
																					   this.menuItem7,
																					   this.menuItem8,
																					   this.menuItem9,
																					   this.menuItem10});
			this.menuItem5.Text = "קרא STR";
			this.menuItem5.Visible = false;
			// 
			// menuItem6
			// 
			this.menuItem6.Index = 0;
			this.menuItem6.Text = "כל השלשות";
			this.menuItem6.Click += new System.EventHandler(this.Load3_1_Click);
			// 
			// menuItem7
			// 
			this.menuItem7.Index = 1;
			this.menuItem7.Text = "1";
			this.menuItem7.Click += new System.EventHandler(this.Load3_1_Click);
			// 
			// menuItem8
			// 
			this.menuItem8.Index = 2;
			this.menuItem8.Text = "2";
			this.menuItem8.Click += new System.EventHandler(this.Load3_1_Click);
			// 
			// menuItem9
			// 
			this.menuItem9.Index = 3;
			this.menuItem9.Text = "3";
			this.menuItem9.Click += new System.EventHandler(this.Load3_1_Click);
			// 
			// menuItem10
			// 
			this.menuItem10.Index = 4;
			this.menuItem10.Text = "4";
			this.menuItem10.Click += new System.EventHandler(this.Load3_1_Click);
			// 
			// checkRav
			// 
			this.checkRav.Anchor = ((AnchorStyles.Top | AnchorStyles.Bottom) 
				| AnchorStyles.Left);
			this.checkRav.BackColor = System.Drawing.Color.MintCream;
			this.checkRav.CheckAlign = System.Drawing.ContentAlignment.BottomCenter;
			this.checkRav.Checked = true;
			this.checkRav.CheckState = System.Windows.Forms.CheckState.Checked;
			this.checkRav.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((System.Byte)(177)));
			this.checkRav.ForeColor = System.Drawing.Color.DarkGreen;
			this.checkRav.Location = new System.Drawing.Point(257, 1);
			this.checkRav.Name = "checkRav";
			this.checkRav.Size = new System.Drawing.Size(62, 36);
			this.checkRav.TabIndex = 4;
			this.checkRav.Text = "רב צ\'אנס";
			this.checkRav.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			this.checkRav.UseVisualStyleBackColor = false;
			this.checkRav.CheckedChanged += new System.EventHandler(this.checkBox1_CheckedChanged);
			// 
			// check4
			// 
			this.check4.Anchor = ((AnchorStyles.Top | AnchorStyles.Bottom) 
				| AnchorStyles.Left);
			this.check4.BackColor = System.Drawing.Color.MintCream;
			this.check4.CheckAlign = System.Drawing.ContentAlignment.BottomCenter;
			this.check4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((System.Byte)(177)));
			this.check4.ForeColor = System.Drawing.Color.DarkGreen;
			this.check4.Location = new System.Drawing.Point(193, 1);
			this.check4.Name = "check4";
			this.check4.Size = new System.Drawing.Size(62, 36);
			this.check4.TabIndex = 3;
			this.check4.Text = "צ\'אנס 4";
			this.check4.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			this.check4.UseVisualStyleBackColor = false;
			this.check4.CheckedChanged += new System.EventHandler(this.checkBox1_CheckedChanged);
			// 
			// check3
			// 
			this.check3.Anchor = ((AnchorStyles.Top | AnchorStyles.Bottom) 
				| AnchorStyles.Left);
			this.check3.BackColor = System.Drawing.Color.MintCream;
			this.check3.CheckAlign = System.Drawing.ContentAlignment.BottomCenter;
			this.check3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((System.Byte)(177)));
			this.check3.ForeColor = System.Drawing.Color.DarkGreen;
			this.check3.Location = new System.Drawing.Point(129, 1);
			this.check3.Name = "check3";
			this.check3.Size = new System.Drawing.Size(62, 36);
			this.check3.TabIndex = 2;
			this.check3.Text = "צ\'אנס 3";
			this.check3.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			this.check3.UseVisualStyleBackColor = false;
			this.check3.CheckedChanged += new System.EventHandler(this.checkBox1_CheckedChanged);
			// 
			// check2
			// 
			this.check2.Anchor = ((AnchorStyles.Top | AnchorStyles.Bottom) 
				| AnchorStyles.Left);
			this.check2.BackColor = System.Drawing.Color.MintCream;
			this.check2.CheckAlign = System.Drawing.ContentAlignment.BottomCenter;
			this.check2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((System.Byte)(177)));
			this.check2.ForeColor = System.Drawing.Color.DarkGreen;
			this.check2.Location = new System.Drawing.Point(65, 1);
			this.check2.Name = "check2";
			this.check2.Size = new System.Drawing.Size(62, 36);
			this.check2.TabIndex = 1;
			this.check2.Text = "צ\'אנס 2 ";
			this.check2.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			this.check2.UseVisualStyleBackColor = false;
			this.check2.CheckedChanged += new System.EventHandler(this.checkBox1_CheckedChanged);
			// 
			// check1
			// 
			this.check1.Anchor = ((AnchorStyles.Top | AnchorStyles.Bottom) 
				| AnchorStyles.Left);
			this.check1.BackColor = System.Drawing.Color.MintCream;
			this.check1.CheckAlign = System.Drawing.ContentAlignment.BottomCenter;
			this.check1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((System.Byte)(177)));
			this.check1.ForeColor = System.Drawing.Color.DarkGreen;
			this.check1.Location = new System.Drawing.Point(1, 1);
			this.check1.Name = "check1";
			this.check1.Size = new System.Drawing.Size(62, 36);
			this.check1.TabIndex = 0;
			this.check1.Text = "צ\'אנס 1";
			this.check1.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			this.check1.UseVisualStyleBackColor = false;
			this.check1.CheckedChanged += new System.EventHandler(this.checkBox1_CheckedChanged);
			// 
			// panel2
			// 
			this.panel2.BackColor = System.Drawing.Color.Red;
			this.panel2.Controls.Add(this.check100skl);
			this.panel2.Controls.Add(this.check500skl);
			this.panel2.Controls.Add(this.check250skl);
			this.panel2.Controls.Add(this.check70skl);
			this.panel2.Controls.Add(this.check50skl);
			this.panel2.Controls.Add(this.check25skl);
			this.panel2.Controls.Add(this.check10skl);
			this.panel2.Controls.Add(this.check5skl);
			this.panel2.Location = new System.Drawing.Point(14, 424);
			this.panel2.Name = "panel2";
			this.panel2.Size = new System.Drawing.Size(322, 36);
			this.panel2.TabIndex = 2;
			// 
			// check100skl
			// 
			this.check100skl.BackColor = System.Drawing.Color.MistyRose;
			this.check100skl.CheckAlign = System.Drawing.ContentAlignment.BottomCenter;
			this.check100skl.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((System.Byte)(177)));
			this.check100skl.ForeColor = System.Drawing.Color.IndianRed;
			this.check100skl.Location = new System.Drawing.Point(202, 2);
			this.check100skl.Name = "check100skl";
			this.check100skl.Size = new System.Drawing.Size(38, 32);
			this.check100skl.TabIndex = 8;
			this.check100skl.Text = "100";
			this.check100skl.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			this.check100skl.UseVisualStyleBackColor = false;
			this.check100skl.CheckedChanged += new System.EventHandler(this.check5skl_CheckedChanged);
			// 
			// check500skl
			// 
			this.check500skl.BackColor = System.Drawing.Color.MistyRose;
			this.check500skl.CheckAlign = System.Drawing.ContentAlignment.BottomCenter;
			this.check500skl.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((System.Byte)(177)));
			this.check500skl.ForeColor = System.Drawing.Color.IndianRed;
			this.check500skl.Location = new System.Drawing.Point(282, 2);
			this.check500skl.Name = "check500skl";
			this.check500skl.Size = new System.Drawing.Size(38, 32);
			this.check500skl.TabIndex = 7;
			this.check500skl.Text = "500";
			this.check500skl.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			this.check500skl.UseVisualStyleBackColor = false;
			this.check500skl.CheckedChanged += new System.EventHandler(this.check5skl_CheckedChanged);
			// 
			// check250skl
			// 
			this.check250skl.BackColor = System.Drawing.Color.MistyRose;
			this.check250skl.CheckAlign = System.Drawing.ContentAlignment.BottomCenter;
			this.check250skl.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((System.Byte)(177)));
			this.check250skl.ForeColor = System.Drawing.Color.IndianRed;
			this.check250skl.Location = new System.Drawing.Point(242, 2);
			this.check250skl.Name = "check250skl";
			this.check250skl.Size = new System.Drawing.Size(38, 32);
			this.check250skl.TabIndex = 6;
			this.check250skl.Text = "250";
			this.check250skl.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			this.check250skl.UseVisualStyleBackColor = false;
			this.check250skl.CheckedChanged += new System.EventHandler(this.check5skl_CheckedChanged);
			// 
			// check70skl
			// 
			this.check70skl.BackColor = System.Drawing.Color.MistyRose;
			this.check70skl.CheckAlign = System.Drawing.ContentAlignment.BottomCenter;
			this.check70skl.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((System.Byte)(177)));
			this.check70skl.ForeColor = System.Drawing.Color.IndianRed;
			this.check70skl.Location = new System.Drawing.Point(162, 2);
			this.check70skl.Name = "check70skl";
			this.check70skl.Size = new System.Drawing.Size(38, 32);
			this.check70skl.TabIndex = 4;
			this.check70skl.Text = "70";
			this.check70skl.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			this.check70skl.UseVisualStyleBackColor = false;
			this.check70skl.CheckedChanged += new System.EventHandler(this.check5skl_CheckedChanged);
			// 
			// check50skl
			// 
			this.check50skl.BackColor = System.Drawing.Color.MistyRose;
			this.check50skl.CheckAlign = System.Drawing.ContentAlignment.BottomCenter;
			this.check50skl.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((System.Byte)(177)));
			this.check50skl.ForeColor = System.Drawing.Color.IndianRed;
			this.check50skl.Location = new System.Drawing.Point(122, 2);
			this.check50skl.Name = "check50skl";
			this.check50skl.Size = new System.Drawing.Size(38, 32);
			this.check50skl.TabIndex = 3;
			this.check50skl.Text = "50";
			this.check50skl.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			this.check50skl.UseVisualStyleBackColor = false;
			this.check50skl.CheckedChanged += new System.EventHandler(this.check5skl_CheckedChanged);
			// 
			// check25skl
			// 
			this.check25skl.BackColor = System.Drawing.Color.MistyRose;
			this.check25skl.CheckAlign = System.Drawing.ContentAlignment.BottomCenter;
			this.check25skl.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((System.Byte)(177)));
			this.check25skl.ForeColor = System.Drawing.Color.IndianRed;
			this.check25skl.Location = new System.Drawing.Point(82, 2);
			this.check25skl.Name = "check25skl";
			this.check25skl.Size = new System.Drawing.Size(38, 32);
			this.check25skl.TabIndex = 2;
			this.check25skl.Text = "25";
			this.check25skl.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			this.check25skl.UseVisualStyleBackColor = false;
			this.check25skl.CheckedChanged += new System.EventHandler(this.check5skl_CheckedChanged);
			// 
			// check10skl
			// 
			this.check10skl.BackColor = System.Drawing.Color.MistyRose;
			this.check10skl.CheckAlign = System.Drawing.ContentAlignment.BottomCenter;
			this.check10skl.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((System.Byte)(177)));
			this.check10skl.ForeColor = System.Drawing.Color.IndianRed;
			this.check10skl.Location = new System.Drawing.Point(42, 2);
			this.check10skl.Name = "check10skl";
			this.check10skl.Size = new System.Drawing.Size(38, 32);
			this.check10skl.TabIndex = 1;
			this.check10skl.Text = "10";
			this.check10skl.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			this.check10skl.UseVisualStyleBackColor = false;
			this.check10skl.CheckedChanged += new System.EventHandler(this.check5skl_CheckedChanged);
			// 
			// check5skl
			// 
			this.check5skl.BackColor = System.Drawing.Color.MistyRose;
			this.check5skl.CheckAlign = System.Drawing.ContentAlignment.BottomCenter;
			this.check5skl.Checked = true;
			this.check5skl.CheckState = System.Windows.Forms.CheckState.Checked;
			this.check5skl.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((System.Byte)(177)));
			this.check5skl.ForeColor = System.Drawing.Color.IndianRed;
			this.check5skl.Location = new System.Drawing.Point(2, 2);
			this.check5skl.Name = "check5skl";
			this.check5skl.Size = new System.Drawing.Size(38, 32);
			this.check5skl.TabIndex = 0;
			this.check5skl.Text = "5";
			this.check5skl.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			this.check5skl.UseVisualStyleBackColor = false;
			this.check5skl.CheckedChanged += new System.EventHandler(this.check5skl_CheckedChanged);
			// 
			// checknf1
			// 
			this.checknf1.Anchor = ((AnchorStyles.Top | AnchorStyles.Right));
			this.checknf1.Location = new System.Drawing.Point(194, 8);
			this.checknf1.Name = "checknf1";
			this.checknf1.Size = new System.Drawing.Size(70, 24);
			this.checknf1.TabIndex = 3;
			this.checknf1.Tag = "1";
			this.checknf1.Text = "נפילה";
			this.checknf1.CheckedChanged += new System.EventHandler(this.checknf3_CheckedChanged);
			// 
			// checknf2
			// 
			this.checknf2.Anchor = ((AnchorStyles.Top | AnchorStyles.Right));
			this.checknf2.Location = new System.Drawing.Point(112, 8);
			this.checknf2.Name = "checknf2";
			this.checknf2.Size = new System.Drawing.Size(80, 24);
			this.checknf2.TabIndex = 4;
			this.checknf2.Tag = "2";
			this.checknf2.Text = "שתי נפילות";
			this.checknf2.CheckedChanged += new System.EventHandler(this.checknf3_CheckedChanged);
			// 
			// groupBox2
			// 
			this.groupBox2.BackColor = System.Drawing.SystemColors.Control;
			this.groupBox2.Controls.Add(this.checkHai);
			this.groupBox2.Controls.Add(this.checknf3);
			this.groupBox2.Controls.Add(this.checknf1);
			this.groupBox2.Controls.Add(this.checknf2);
			this.groupBox2.Location = new System.Drawing.Point(14, 460);
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.Size = new System.Drawing.Size(322, 45);
			this.groupBox2.TabIndex = 5;
			this.groupBox2.TabStop = false;
			// 
			// checkHai
			// 
			this.checkHai.Location = new System.Drawing.Point(264, 8);
			this.checkHai.Name = "checkHai";
			this.checkHai.Size = new System.Drawing.Size(48, 24);
			this.checkHai.TabIndex = 6;
			this.checkHai.Tag = "0";
			this.checkHai.Text = "חי";
			this.checkHai.CheckedChanged += new System.EventHandler(this.checknf3_CheckedChanged);
			// 
			// checknf3
			// 
			this.checknf3.Anchor = ((AnchorStyles.Top | AnchorStyles.Right));
			this.checknf3.Location = new System.Drawing.Point(16, 8);
			this.checknf3.Name = "checknf3";
			this.checknf3.Size = new System.Drawing.Size(88, 24);
			this.checknf3.TabIndex = 5;
			this.checknf3.Tag = "3";
			this.checknf3.Text = "שלוש נפילות";
			this.checknf3.CheckedChanged += new System.EventHandler(this.checknf3_CheckedChanged);
			// 
			// textBox1
			// 
			this.textBox1.Location = new System.Drawing.Point(520, 8);
			this.textBox1.Multiline = true;
			this.textBox1.Name = "textBox1";
			this.textBox1.ReadOnly = true;
			this.textBox1.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.textBox1.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.textBox1.Size = new System.Drawing.Size(192, 352);
			this.textBox1.TabIndex = 6;
			// 
			// bNew
			// 
			this.bNew.BackColor = System.Drawing.Color.DarkGreen;
			this.bNew.ForeColor = System.Drawing.Color.White;
			this.bNew.Location = new System.Drawing.Point(291, 512);
			this.bNew.Name = "bNew";
			this.bNew.Size = new System.Drawing.Size(47, 23);
			this.bNew.TabIndex = 7;
			this.bNew.Text = "חדש";
			this.bNew.UseVisualStyleBackColor = false;
			this.bNew.Click += new System.EventHandler(this.bNew_Click);
			// 
			// button2
			// 
			this.button2.BackColor = System.Drawing.Color.DarkGreen;
			this.button2.ForeColor = System.Drawing.Color.White;
			this.button2.Location = new System.Drawing.Point(208, 512);
			this.button2.Name = "button2";
			this.button2.Size = new System.Drawing.Size(77, 23);
			this.button2.TabIndex = 8;
			this.button2.Text = "הדפס";
			this.button2.UseVisualStyleBackColor = false;
			this.button2.Click += new System.EventHandler(this.button2_Click);
			// 
			// panel3
			// 
			this.panel3.BackColor = System.Drawing.Color.White;
			this.panel3.Controls.Add(this.lYachas);
			this.panel3.Controls.Add(this.lTofes);
			this.panel3.Controls.Add(this.lComb);
			this.panel3.Controls.Add(this.lCost);
			this.panel3.Controls.Add(this.lTorim);
			this.panel3.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panel3.Location = new System.Drawing.Point(0, 540);
			this.panel3.Name = "panel3";
			this.panel3.Size = new System.Drawing.Size(340, 56);
			this.panel3.TabIndex = 10;
			// 
			// lYachas
			// 
			this.lYachas.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((System.Byte)(177)));
			this.lYachas.Location = new System.Drawing.Point(16, 8);
			this.lYachas.Name = "lYachas";
			this.lYachas.Size = new System.Drawing.Size(88, 23);
			this.lYachas.TabIndex = 4;
			this.lYachas.Text = "יחס";
			this.lYachas.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lTofes
			// 
			this.lTofes.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, FontStyle.Bold, GraphicsUnit.Point, ((System.Byte)(177)));
			this.lTofes.Location = new System.Drawing.Point(8, 32);
			this.lTofes.Name = "lTofes";
			this.lTofes.Size = new System.Drawing.Size(200, 23);
			this.lTofes.TabIndex = 3;
			this.lTofes.Text = "טופס";
			this.lTofes.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// lComb
			// 
			this.lComb.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, FontStyle.Bold, GraphicsUnit.Point, ((System.Byte)(177)));
			this.lComb.Location = new System.Drawing.Point(248, 8);
			this.lComb.Name = "lComb";
			this.lComb.Size = new System.Drawing.Size(96, 23);
			this.lComb.TabIndex = 2;
			this.lComb.Text = "צירופים";
			this.lComb.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lCost
			// 
			this.lCost.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, FontStyle.Bold, GraphicsUnit.Point, ((System.Byte)(177)));
			this.lCost.Location = new System.Drawing.Point(248, 32);
			this.lCost.Name = "lCost";
			this.lCost.Size = new System.Drawing.Size(96, 23);
			this.lCost.TabIndex = 1;
			this.lCost.Text = "מחיר";
			this.lCost.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lTorim
			// 
			this.lTorim.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, FontStyle.Bold, GraphicsUnit.Point, ((System.Byte)(177)));
			this.lTorim.Location = new System.Drawing.Point(144, 8);
			this.lTorim.Name = "lTorim";
			this.lTorim.Size = new System.Drawing.Size(96, 23);
			this.lTorim.TabIndex = 0;
			this.lTorim.Text = "טורים";
			this.lTorim.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// comboHagralot
			// 
			this.comboHagralot.BackColor = System.Drawing.SystemColors.InactiveCaption;
			this.comboHagralot.Items.AddRange(new object[] {
															   "1",
															   "2",
															   "3",
															   "4",
															   "5",
															   "7",
															   "10",
															   "12"});
			this.comboHagralot.Location = new System.Drawing.Point(19, 514);
			this.comboHagralot.Name = "comboHagralot";
			this.comboHagralot.Size = new System.Drawing.Size(40, 21);
			this.comboHagralot.TabIndex = 7;
			this.comboHagralot.Text = "0";
			this.comboHagralot.SelectedIndexChanged += new System.EventHandler(this.comboHagralot_SelectedIndexChanged);
			// 
			// label3
			// 
			this.label3.BackColor = System.Drawing.SystemColors.InactiveCaption;
			this.label3.Location = new System.Drawing.Point(60, 515);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(72, 18);
			this.label3.TabIndex = 6;
			this.label3.Text = "מספר הגרלות";
			this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// printDialog1
			// 
			this.printDialog1.AllowPrintToFile = false;
			this.printDialog1.AllowSelection = true;
			this.printDialog1.AllowSomePages = true;
			this.printDialog1.Document = this.printDocument1;
			this.printDialog1.ShowNetwork = false;
			this.printDialog1.UseEXDialog = true;
			// 
			// panel4
			// 
			this.panel4.BackColor = System.Drawing.Color.DarkGreen;
			this.panel4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.panel4.Controls.Add(this.check1);
			this.panel4.Controls.Add(this.check2);
			this.panel4.Controls.Add(this.check3);
			this.panel4.Controls.Add(this.check4);
			this.panel4.Controls.Add(this.checkRav);
			this.panel4.Location = new System.Drawing.Point(14, 383);
			this.panel4.Name = "panel4";
			this.panel4.Size = new System.Drawing.Size(322, 40);
			this.panel4.TabIndex = 11;
			// 
			// groupBox1
			// 
			this.groupBox1.BackColor = System.Drawing.Color.HotPink;
			this.groupBox1.Controls.Add(this.label2);
			this.groupBox1.Controls.Add(this.label1);
			this.groupBox1.Location = new System.Drawing.Point(14, 254);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(320, 57);
			this.groupBox1.TabIndex = 12;
			this.groupBox1.TabStop = false;
			// 
			// label2
			// 
			this.label2.BackColor = System.Drawing.SystemColors.InactiveCaption;
			this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((System.Byte)(177)));
			this.label2.ForeColor = System.Drawing.Color.White;
			this.label2.Location = new System.Drawing.Point(277, 32);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(41, 20);
			this.label2.TabIndex = 1;
			this.label2.Text = "עד";
			this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label1
			// 
			this.label1.BackColor = System.Drawing.SystemColors.InactiveCaption;
			this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((System.Byte)(177)));
			this.label1.ForeColor = System.Drawing.Color.White;
			this.label1.Location = new System.Drawing.Point(277, 8);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(41, 20);
			this.label1.TabIndex = 0;
			this.label1.Text = "מ";
			this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label4
			// 
			this.label4.BackColor = System.Drawing.SystemColors.InactiveCaption;
			this.label4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((System.Byte)(177)));
			this.label4.ForeColor = System.Drawing.Color.White;
			this.label4.Location = new System.Drawing.Point(99, 4);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(42, 20);
			this.label4.TabIndex = 13;
			this.label4.Text = "תנאי:";
			this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label5
			// 
			this.label5.BackColor = System.Drawing.SystemColors.InactiveCaption;
			this.label5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((System.Byte)(177)));
			this.label5.ForeColor = System.Drawing.Color.White;
			this.label5.Location = new System.Drawing.Point(83, 4);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(24, 20);
			this.label5.TabIndex = 15;
			this.label5.Text = "מ";
			this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// label6
			// 
			this.label6.BackColor = System.Drawing.SystemColors.InactiveCaption;
			this.label6.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((System.Byte)(177)));
			this.label6.ForeColor = System.Drawing.Color.White;
			this.label6.Location = new System.Drawing.Point(32, 4);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(24, 20);
			this.label6.TabIndex = 17;
			this.label6.Text = "עד";
			this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// panel5
			// 
			this.panel5.BackColor = System.Drawing.SystemColors.InactiveCaption;
			this.panel5.Controls.Add(this.numericMax);
			this.panel5.Controls.Add(this.numericMin);
			this.panel5.Controls.Add(this.label4);
			this.panel5.Controls.Add(this.label5);
			this.panel5.Controls.Add(this.label6);
			this.panel5.Location = new System.Drawing.Point(106, 353);
			this.panel5.Name = "panel5";
			this.panel5.Size = new System.Drawing.Size(144, 28);
			this.panel5.TabIndex = 18;
			// 
			// numericMax
			// 
			this.numericMax.Location = new System.Drawing.Point(0, 4);
			this.numericMax.Maximum = new System.Decimal(new int[] {
																	   4,
																	   0,
																	   0,
																	   0});
			this.numericMax.Name = "numericMax";
			this.numericMax.Size = new System.Drawing.Size(32, 20);
			this.numericMax.TabIndex = 19;
			this.numericMax.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.numericMax.Value = new System.Decimal(new int[] {
																	 4,
																	 0,
																	 0,
																	 0});
			this.numericMax.ValueChanged += new System.EventHandler(this.numericMax_ValueChanged);
			// 
			// numericMin
			// 
			this.numericMin.BackColor = System.Drawing.Color.MistyRose;
			this.numericMin.Location = new System.Drawing.Point(56, 4);
			this.numericMin.Maximum = new System.Decimal(new int[] {
																	   4,
																	   0,
																	   0,
																	   0});
			this.numericMin.Name = "numericMin";
			this.numericMin.Size = new System.Drawing.Size(32, 20);
			this.numericMin.TabIndex = 18;
			this.numericMin.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.numericMin.ValueChanged += new System.EventHandler(this.numericMin_ValueChanged);
			// 
			// button1
			// 
			this.button1.BackColor = System.Drawing.Color.Green;
			this.button1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.button1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((System.Byte)(177)));
			this.button1.ForeColor = System.Drawing.Color.White;
			button1.Location = new System.Drawing.Point(14, 353);
			this.button1.Name = "button1";
			this.button1.Size = new System.Drawing.Size(75, 23);
			this.button1.TabIndex = 19;
			this.button1.Text = "נקה תנאים";
			this.button1.UseVisualStyleBackColor = false;
			this.button1.Click += new System.EventHandler(this.button1_Click);
			// 
			// openFileDialog1
			// 
			this.openFileDialog1.Filter = "טורים|*.fchance";
			this.openFileDialog1.InitialDirectory = ".";
			this.openFileDialog1.RestoreDirectory = true;
			this.openFileDialog1.Title = "קרא טורי צ\'אנס";
			this.openFileDialog1.FileOk += new System.ComponentModel.CancelEventHandler(this.openFileDialog1_FileOk);
			// 
			// button3
			// 
			this.button3.BackColor = System.Drawing.Color.Green;
			this.button3.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.button3.ForeColor = System.Drawing.Color.White;
			button3.Location = new System.Drawing.Point(268, 353);
			this.button3.Name = "button3";
			this.button3.Size = new System.Drawing.Size(66, 23);
			this.button3.TabIndex = 20;
			this.button3.Text = "ערבול";
			this.button3.UseVisualStyleBackColor = false;
			this.button3.Click += new System.EventHandler(this.button3_Click);
			// 
			// panel6
			// 
			this.panel6.BackColor = System.Drawing.Color.LavenderBlush;
			this.panel6.Controls.Add(this.buttonAa);
			this.panel6.Controls.Add(this.buttonKa);
			this.panel6.Controls.Add(this.buttonQa);
			this.panel6.Controls.Add(this.buttonJa);
			this.panel6.Controls.Add(this.button10a);
			this.panel6.Controls.Add(this.button9a);
			this.panel6.Controls.Add(this.button8a);
			this.panel6.Controls.Add(this.button7a);
			this.panel6.ForeColor = System.Drawing.Color.LavenderBlush;
			this.panel6.Location = new System.Drawing.Point(14, 10);
			this.panel6.Margin = new System.Windows.Forms.Padding(3,3,3,0);
			this.panel6.Name = "panel6";
			this.panel6.Size = new System.Drawing.Size(322, 26);
			this.panel6.TabIndex = 21;
			// 
			// buttonAa
			// 
			this.buttonAa.BackColor = System.Drawing.Color.LavenderBlush;
			this.buttonAa.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.buttonAa.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, FontStyle.Bold, GraphicsUnit.Point, ((System.Byte)(0)));
			this.buttonAa.ForeColor = System.Drawing.Color.LavenderBlush;
			this.buttonAa.Image = ((System.Drawing.Image)(resources.GetObject("buttonAa.Image")));
			this.buttonAa.ImageAlign = System.Drawing.ContentAlignment.BottomCenter;
			this.buttonAa.Location = new System.Drawing.Point(240, 1);
			this.buttonAa.Margin = new System.Windows.Forms.Padding(1);
			this.buttonAa.Name = "buttonAa";
			this.buttonAa.Size = new System.Drawing.Size(36, 24);
			this.buttonAa.TabIndex = 7;
			this.buttonAa.Tag = "7";
			this.buttonAa.UseVisualStyleBackColor = false;
			this.buttonAa.AutoSizeChanged += new System.EventHandler(this.button7a_Click);
			this.buttonAa.Click += new System.EventHandler(this.button7a_Click);
			// 
			// buttonKa
			// 
			this.buttonKa.BackColor = System.Drawing.Color.LavenderBlush;
			this.buttonKa.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.buttonKa.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, FontStyle.Bold, GraphicsUnit.Point, ((System.Byte)(0)));
			this.buttonKa.ForeColor = System.Drawing.Color.LavenderBlush;
			this.buttonKa.Image = ((System.Drawing.Image)(resources.GetObject("buttonKa.Image")));
			this.buttonKa.ImageAlign = System.Drawing.ContentAlignment.BottomCenter;
			this.buttonKa.Location = new System.Drawing.Point(206, 1);
			this.buttonKa.Margin = new System.Windows.Forms.Padding(1);
			this.buttonKa.Name = "buttonKa";
			this.buttonKa.Size = new System.Drawing.Size(36, 24);
			this.buttonKa.TabIndex = 6;
			this.buttonKa.Tag = "6";
			this.buttonKa.UseVisualStyleBackColor = false;
			this.buttonKa.AutoSizeChanged += new System.EventHandler(this.button7a_Click);
			this.buttonKa.Click += new System.EventHandler(this.button7a_Click);
			// 
			// buttonQa
			// 
			this.buttonQa.BackColor = System.Drawing.Color.LavenderBlush;
			this.buttonQa.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.buttonQa.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, FontStyle.Bold, GraphicsUnit.Point, ((System.Byte)(0)));
			this.buttonQa.ForeColor = System.Drawing.Color.LavenderBlush;
			this.buttonQa.Image = ((System.Drawing.Image)(resources.GetObject("buttonQa.Image")));
			this.buttonQa.ImageAlign = System.Drawing.ContentAlignment.BottomCenter;
			this.buttonQa.Location = new System.Drawing.Point(172, 1);
			this.buttonQa.Margin = new System.Windows.Forms.Padding(1);
			this.buttonQa.Name = "buttonQa";
			this.buttonQa.Size = new System.Drawing.Size(36, 24);
			this.buttonQa.TabIndex = 5;
			this.buttonQa.Tag = "5";
			this.buttonQa.UseVisualStyleBackColor = false;
			this.buttonQa.Click += new System.EventHandler(this.button7a_Click);
			// 
			// buttonJa
			// 
			this.buttonJa.BackColor = System.Drawing.Color.LavenderBlush;
			this.buttonJa.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.buttonJa.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, FontStyle.Bold, GraphicsUnit.Point, ((System.Byte)(0)));
			this.buttonJa.ForeColor = System.Drawing.Color.LavenderBlush;
			this.buttonJa.Image = ((System.Drawing.Image)(resources.GetObject("buttonJa.Image")));
			this.buttonJa.ImageAlign = System.Drawing.ContentAlignment.BottomCenter;
			this.buttonJa.Location = new System.Drawing.Point(139, 1);
			this.buttonJa.Margin = new System.Windows.Forms.Padding(1);
			this.buttonJa.Name = "buttonJa";
			this.buttonJa.Size = new System.Drawing.Size(36, 24);
			this.buttonJa.TabIndex = 4;
			this.buttonJa.Tag = "4";
			this.buttonJa.UseVisualStyleBackColor = false;
			this.buttonJa.Click += new System.EventHandler(this.button7a_Click);
			// 
			// button10a
			// 
			this.button10a.BackColor = System.Drawing.Color.LavenderBlush;
			this.button10a.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.button10a.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, FontStyle.Bold, GraphicsUnit.Point, ((System.Byte)(0)));
			this.button10a.ForeColor = System.Drawing.Color.LavenderBlush;
			this.button10a.Image = ((System.Drawing.Image)(resources.GetObject("button10a.Image")));
			this.button10a.ImageAlign = System.Drawing.ContentAlignment.BottomCenter;
			this.button10a.Location = new System.Drawing.Point(105, 1);
			this.button10a.Margin = new System.Windows.Forms.Padding(1);
			this.button10a.Name = "button10a";
			this.button10a.Size = new System.Drawing.Size(36, 24);
			this.button10a.TabIndex = 3;
			this.button10a.Tag = "3";
			this.button10a.UseVisualStyleBackColor = false;
			this.button10a.Click += new System.EventHandler(this.button7a_Click);
			// 
			// button9a
			// 
			this.button9a.BackColor = System.Drawing.Color.LavenderBlush;
			this.button9a.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.button9a.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, FontStyle.Bold, GraphicsUnit.Point, ((System.Byte)(0)));
			this.button9a.ForeColor = System.Drawing.Color.LavenderBlush;
			this.button9a.Image = ((System.Drawing.Image)(resources.GetObject("button9a.Image")));
			this.button9a.ImageAlign = System.Drawing.ContentAlignment.BottomCenter;
			this.button9a.Location = new System.Drawing.Point(71, 1);
			this.button9a.Margin = new System.Windows.Forms.Padding(1);
			this.button9a.Name = "button9a";
			this.button9a.Size = new System.Drawing.Size(36, 24);
			this.button9a.TabIndex = 2;
			this.button9a.Tag = "2";
			this.button9a.UseVisualStyleBackColor = false;
			this.button9a.Click += new System.EventHandler(this.button7a_Click);
			// 
			// button8a
			// 
			this.button8a.BackColor = System.Drawing.Color.LavenderBlush;
			this.button8a.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.button8a.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, FontStyle.Bold, GraphicsUnit.Point, ((System.Byte)(0)));
			this.button8a.ForeColor = System.Drawing.Color.LavenderBlush;
			this.button8a.Image = ((System.Drawing.Image)(resources.GetObject("button8a.Image")));
			this.button8a.ImageAlign = System.Drawing.ContentAlignment.BottomCenter;
			this.button8a.Location = new System.Drawing.Point(37, 1);
			this.button8a.Margin = new System.Windows.Forms.Padding(1);
			this.button8a.Name = "button8a";
			this.button8a.Size = new System.Drawing.Size(36, 24);
			this.button8a.TabIndex = 1;
			this.button8a.Tag = "1";
			this.button8a.UseVisualStyleBackColor = false;
			this.button8a.Click += new System.EventHandler(this.button7a_Click);
			// 
			// button7a
			// 
			this.button7a.BackColor = System.Drawing.Color.LavenderBlush;
			this.button7a.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.button7a.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, FontStyle.Bold, GraphicsUnit.Point, ((System.Byte)(0)));
			this.button7a.ForeColor = System.Drawing.Color.LavenderBlush;
			this.button7a.Image = ((System.Drawing.Image)(resources.GetObject("button7a.Image")));
			this.button7a.ImageAlign = System.Drawing.ContentAlignment.BottomCenter;
			this.button7a.Location = new System.Drawing.Point(3, 1);
			this.button7a.Margin = new System.Windows.Forms.Padding(1);
			this.button7a.Name = "button7a";
			this.button7a.Size = new System.Drawing.Size(36, 24);
			this.button7a.TabIndex = 0;
			this.button7a.Tag = "0";
			this.button7a.UseVisualStyleBackColor = false;
			this.button7a.Click += new System.EventHandler(this.button7a_Click);
			// 
			// openStrFileDialog
			// 
			this.openStrFileDialog.DefaultExt = "STR";
			this.openStrFileDialog.Filter = "str siles|*.str";
			this.openStrFileDialog.InitialDirectory = "./";
			this.openStrFileDialog.ReadOnlyChecked = true;
			this.openStrFileDialog.RestoreDirectory = true;
			this.openStrFileDialog.FileOk += new System.ComponentModel.CancelEventHandler(this.openStrFileDialog_FileOk);
			// 
			// checkHachpala
			// 
			this.checkHachpala.AutoSize = true;
			this.checkHachpala.BackColor = System.Drawing.SystemColors.InactiveCaption;
			this.checkHachpala.Location = new System.Drawing.Point(141, 515);
			this.checkHachpala.Name = "checkHachpala";
			this.checkHachpala.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
			this.checkHachpala.Size = new System.Drawing.Size(61, 17);
			this.checkHachpala.TabIndex = 22;
			this.checkHachpala.Text = "הכפלה";
			this.checkHachpala.UseVisualStyleBackColor = false;
			// 
			// openFileDialogCsv
			// 
			this.openFileDialogCsv.DefaultExt = "Csv";
			this.openFileDialogCsv.FileName = "openFileDialogCsv";
			this.openFileDialogCsv.Filter = "Csv Files|*.Csv";
			this.openFileDialogCsv.ReadOnlyChecked = true;
			this.openFileDialogCsv.RestoreDirectory = true;
			this.openFileDialogCsv.FileOk += new System.ComponentModel.CancelEventHandler(this.openFileDialogCsv_FileOk);
			// 
			// groupBox3
			// 
			this.groupBox3.Location = new System.Drawing.Point(-23, -87);
			this.groupBox3.Name = "groupBox3";
			this.groupBox3.Size = new System.Drawing.Size(200, 100);
			this.groupBox3.TabIndex = 23;
			this.groupBox3.TabStop = false;
			this.groupBox3.Text = "groupBox3";
			// 
			// panel7
			// 
			this.panel7.BackColor = System.Drawing.Color.LightPink;
			this.panel7.Controls.Add(this.bSpin16);
			this.panel7.Location = new System.Drawing.Point(14, 309);
			this.panel7.Name = "panel7";
			this.panel7.Size = new System.Drawing.Size(320, 44);
			this.panel7.TabIndex = 24;
			// 
			// bSpin16
			// 
			this.bSpin16.BackColor = System.Drawing.Color.PaleVioletRed;
			this.bSpin16.FlatAppearance.BorderColor = System.Drawing.Color.White;
			this.bSpin16.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.bSpin16.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((System.Byte)(177)));
			this.bSpin16.ForeColor = System.Drawing.Color.White;
			this.bSpin16.Location = new System.Drawing.Point(236, 9);
			this.bSpin16.Name = "bSpin16";
			this.bSpin16.Size = new System.Drawing.Size(75, 23);
			this.bSpin16.TabIndex = 0;
			this.bSpin16.Text = "ספין 16";
			this.bSpin16.UseVisualStyleBackColor = false;
			this.bSpin16.Visible = false;
			this.bSpin16.Click += new System.EventHandler(this.bSpin16_Click);
			// 
			// cardLine1
			// 
			this.cardLine1.Location = new System.Drawing.Point(0, 0);
			this.cardLine1.Name = "cardLine1";
			this.cardLine1.Size = new System.Drawing.Size(320, 56);
			this.cardLine1.TabIndex = 3;
			// 
			// cardLine2
			// 
			this.cardLine2.Location = new System.Drawing.Point(0, 56);
			this.cardLine2.Name = "cardLine2";
			this.cardLine2.Size = new System.Drawing.Size(320, 56);
			this.cardLine2.TabIndex = 2;
			// 
			// cardLine3
			// 
			this.cardLine3.Location = new System.Drawing.Point(0, 112);
			this.cardLine3.Name = "cardLine3";
			this.cardLine3.Size = new System.Drawing.Size(320, 56);
			this.cardLine3.TabIndex = 1;
			// 
			// cardLine4
			// 
			this.cardLine4.Location = new System.Drawing.Point(0, 168);
			this.cardLine4.Name = "cardLine4";
			this.cardLine4.Size = new System.Drawing.Size(320, 56);
			this.cardLine4.TabIndex = 0;
			// 
			// FChance
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
			this.AutoSize = true;
			this.BackColor = System.Drawing.SystemColors.Info;
			this.ClientSize = new System.Drawing.Size(340, 596);
			this.Controls.Add(this.panel7);
			this.Controls.Add(this.groupBox3);
			this.Controls.Add(this.checkHachpala);
			this.Controls.Add(this.panel6);
			this.Controls.Add(this.button3);
			this.Controls.Add(this.button1);
			this.Controls.Add(this.panel5);
			this.Controls.Add(this.groupBox1);
			this.Controls.Add(this.panel4);
			this.Controls.Add(this.panel3);
			this.Controls.Add(this.button2);
			this.Controls.Add(this.bNew);
			this.Controls.Add(this.textBox1);
			this.Controls.Add(this.groupBox2);
			this.Controls.Add(this.panel2);
			this.Controls.Add(this.panel1);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.comboHagralot);
			this.ForeColor = System.Drawing.Color.Black;
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.MaximizeBox = false;
			this.MaximumSize = new System.Drawing.Size(356, 676);
			this.Menu = this.mainMenu1;
			this.MinimumSize = new System.Drawing.Size(356, 676);
			this.Name = "FChance";
			this.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
			this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
			this.Text = "צ\'אנס";
			this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
			this.Closing += new System.ComponentModel.CancelEventHandler(this.FChance_Closing);
			this.panel1.ResumeLayout(false);
			this.panel2.ResumeLayout(false);
			this.groupBox2.ResumeLayout(false);
			this.panel3.ResumeLayout(false);
			this.panel4.ResumeLayout(false);
			this.groupBox1.ResumeLayout(false);
			this.panel5.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.numericMax)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numericMin)).EndInit();
			this.panel6.ResumeLayout(false);
			this.panel7.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion

		/// <summary>
		/// Later tests override earlier ones. checkRav counts as a four-line game, and 0 means no
		/// box is ticked.
		/// </summary>
		internal int getSog()
		{
			int sog=0;
			if(check1.Checked)
				sog=1;
			if(check2.Checked)
				sog=2;
			if(check3.Checked)
				sog=3;
			if(check4.Checked)
				sog=4;
			if(checkRav.Checked)
				sog=4;
			return sog;
		}
		/// <summary>
		/// Counts the set bits of l; for example, 11 (binary 00001011) gives 3.
		/// </summary>
		public static int lSum(byte l)
		{
			int sum=0;
			for(int i=0;i<8;i++)
			{
				sum+=l&1;
				l>>=1;
			}
			return sum;
		}
		/// <summary>
		/// Same as getSog, except that checkRav gives 5, which is how the form-type label tells it
		/// apart from check4.
		/// </summary>
		internal int getSogOrder()
		{
			int sog=0;
			if(check1.Checked)
				sog=1;
			if(check2.Checked)
				sog=2;
			if(check3.Checked)
				sog=3;
			if(check4.Checked)
				sog=4;
			if(checkRav.Checked)
				sog=5;
			return sog;
		}
		/// <summary>
		/// Returns the position (1 to 8) of the first ticked stake box in ascending stake order, or
		/// 0 if none is ticked.
		/// </summary>
		internal int getCostOrder()
		{
			if(check5skl.Checked)
				return 1;
			if(check10skl.Checked)
				return 2;
			if(check25skl.Checked)
				return 3;
			if(check50skl.Checked)
				return 4;
			if(check70skl.Checked)
				return 5;
			if(check100skl.Checked)
				return 6;
			if(check250skl.Checked)
				return 7;
			if(check500skl.Checked)
				return 8;
			return 0;
		}
		/// <summary>
		/// After a build, a stake above 10 makes multi-combination entries split, and the form
		/// label depends on which side of 10 the stake is.
		/// </summary>
		internal int getCost()
		{
			if(check5skl.Checked)
				return 5;
			if(check10skl.Checked)
				return 10;
			if(check25skl.Checked)
				return 25;
			if(check50skl.Checked)
				return 50;
			if(check70skl.Checked)
				return 70;
			if(check100skl.Checked)
				return 100;
			if(check250skl.Checked)
				return 250;
			if(check500skl.Checked)
				return 500;
			return 0;
		}

		/// <summary>
		/// Makes the game-type boxes act like radio buttons: all are unticked and the sender
		/// re-ticked, so clicking the ticked box leaves it ticked.
		/// </summary>
		private void checkBox1_CheckedChanged(object sender, System.EventArgs e)
		{
			if(intern)
				return;
			if(bussy)
				return;
			bussy=true;
			check1.Checked=false;
			check2.Checked=false;
			check3.Checked=false;
			check4.Checked=false;
			checkRav.Checked=false;
			((CheckBox)sender).Checked=true;
			bussy=false;
			clearShita();
		}

		/// <summary>
		/// Same radio behaviour for the stake boxes. It does not test intern, so it still runs when
		/// clear() ticks check5skl.
		/// </summary>
		private void check5skl_CheckedChanged(object sender, System.EventArgs e)
		{
			if(bussy)
				return;
			bussy=true;
			check5skl.Checked=false;
			check10skl.Checked=false;
			check25skl.Checked=false;
			check50skl.Checked=false;
			check70skl.Checked=false;
			check100skl.Checked=false;
			check250skl.Checked=false;
			check500skl.Checked=false;
			((CheckBox)sender).Checked=true;
			bussy=false;
			clearShita();
		}
		/// <summary>
		/// Discards the system: resets the result labels, unticks the four build boxes and
		/// checkHachpala, zeroes sum and returns the draw count to its first item.
		/// </summary>
		private void clearShita()
		{
			lTorim.Text="טורים";
			lCost.Text="מחיר";
			lTofes.Text="טופס";
			lYachas.Text="יחס";
			checknf1.Checked=false;
			checknf2.Checked=false;
			checknf3.Checked=false;
			checkHai.Checked=false;
			checkHachpala.Checked=false;
			// sum is zeroed first so that, if the index does change, the price shown by the combo
			// handler is 0.
			sum=0;
			comboHagralot.SelectedIndex=0;
			torim=new ArrayList();
		}

		/// <summary>
		/// Repeats while t's getSum() exceeds 1. Each line whose getLog2 is -1 has part of it
		/// detached by splitLine and processed recursively. Every piece ends up in torim with sum
		/// increased by one, and unlike insertCheck there is no duplicate check.
		/// </summary>
		private void splitInsert(Tor t)
		{
			while(t.getSum()>1)
			{
				for(int i=0;i<4;i++)
				{
					if(CardLine.getLog2(t.b[i])==-1)
					{
						Tor t1=t.splitLine(i);
						splitInsert(t1);
					}
				}
			}
			torim.Add(t);
			sum++;
		}
		
		/// <summary>
		/// From one BuildShita result, derives each sub-entry that keeps only sog of the four
		/// lines, and inserts those that pass the user's conditions.
		/// </summary>
		private void split(Tor t,int sog)
		{
			// Each row of s names sog line numbers, which are 1-based as the -1 below shows.
			byte[,] s=sideClasses.Tolaat.build(4,(byte)sog);
			int[] min=getTnayMin();
			int[] max=getTnayMax();
			int[] basis=CardLine.getBasis();
			int n=(int)numericMin.Value;
			int m=(int)numericMax.Value;
			for(int i=0;i<s.GetLength(0);i++)
			{
				Tor nt=new Tor();
				byte[] b=new byte[4];
				bool flag=false;
				for(int j=0;j<sog;j++)
				{
					// A subset that includes a line with no card in t is skipped.
					if(t.b[s[i,j]-1]==0)
					{
						flag=true;
						break;
					}
					b[s[i,j]-1]=t.b[s[i,j]-1];
				}
				if(flag)
					continue;
				nt.b=b;
				int[] tn=new int[8];
				int nEq=0;
				for(int r=0;r<nt.b.Length;r++)
				{
					if(nt.b[r]!=0)
					{
						// tn[c] counts the lines whose card, converted by card2actual and taken as
						// a bit index by BuildShita.log, is c. nEq counts the lines whose card
						// equals that line's basis entry.
						tn[BuildShita.log(MyControls.CardLine.card2actual(r,CardLine.cardsSt[BuildShita.log(nt.b[r])]))]++;
						if(BuildShita.log(MyControls.CardLine.card2actual(r,CardLine.cardsSt[BuildShita.log(nt.b[r])]))==basis[r])
						{
							nEq++;
						}
					}
				}
				// The number of lines matching the basis must lie within numericMin to numericMax.
				if(nEq<n || nEq>m)
					continue;
				flag=false;
				// Each card's line count must lie within its min/max pair from nUpDownA.
				for(int k=0;k<8;k++)
				{
					if(tn[k]<min[k])
					{
						flag=true;
						break;
					}
					if(tn[k]>max[k])
					{
						flag=true;
						break;
					}
				}
				if(flag)
					continue;
				insertCheck(nt);
			}
		}
		/// <summary>
		/// Adds tor unless an entry with the same four bytes is already present. The scan is
		/// linear, so building n entries costs on the order of n² comparisons.
		/// </summary>
		private void insertCheck(Tor tor)
		{
			for(int k=0;k<torim.Count;k++)
			{
				Tor t=(Tor)torim[k];
				// This local counts matching bytes and hides the field; the sum++ after the loop
				// is the field.
				int sum=0;
				for(int i=0;i<4;i++)
				{
					if(tor.b[i]!=t.b[i])
						break;
					sum++;
				}
				if(sum==4)
					return;
			}
			torim.Add(tor);
			sum++;
		}
		/// <summary>
		/// תנאי מינימום
		/// </summary>
		/// <returns></returns>
		private int[] getTnayMin()
		{
			int[] tnaiMin=new int[8];
			for(int i=0;i<8;i++)
			{
				tnaiMin[i]=(int)nUpDownA[i].Value;
			}
			return tnaiMin;
		}

		/// <summary>
		/// תנאי מקסימום		
		/// </summary>
		/// <returns></returns>
		private int[] getTnayMax()
		{
			int[] tnaiMax=new int[8];
			for(int i=0;i<8;i++)
			{
				tnaiMax[i]=(int)nUpDownA[8+i].Value;
			}
			return tnaiMax;
		}

		/// <summary>
		/// Runs a build when checkHai or a checknf box is ticked. At most one of the four stays
		/// ticked, but the sender may be unticked, which only resets the labels.
		/// </summary>
		private void checknf3_CheckedChanged(object sender, System.EventArgs e)
		{
			if(bussy)
				return;
			if(intern)
				return;
			bussy=true;
			lCost.Text="מחיר";
			lTorim.Text="טורים";
			lYachas.Text="יחס";
			
			bool flag=((CheckBox)sender).Checked;
			checknf1.Checked=false;
			checknf2.Checked=false;
			checknf3.Checked=false;
			checkHai.Checked=false;
			((CheckBox)sender).Checked=flag;
			if(flag==false)
			{
				bussy=false;
				return;
			}
			int count=0;
			try
			{
				// The sender's Tag, 0 to 3, goes to BuildShita as nGral.
				int nGral=Convert.ToInt32(((CheckBox)sender).Tag);
				int lines=CardLine.lines();
				int sog=getSog();
				// The number of marked lines must be at least the game type. Unticking the sender
				// here does not re-enter, because bussy is set.
				if(lines<sog)
				{
					MessageBox.Show("מספר שורות מסומנות קטן מדי");
					((CheckBox)sender).Checked=false;
					bussy=false;
					return;
				}
				// Inputs: the card marks of each of the four lines, nGral, the per-card bounds,
				// the basis, and the allowed range of lines matching the basis.
				BuildShita bShita=new BuildShita(sog,MyControls.CardLine.getMarked(0)
					,MyControls.CardLine.getMarked(1)
					,MyControls.CardLine.getMarked(2)
					,MyControls.CardLine.getMarked(3),nGral,getTnayMin(),getTnayMax()
					,CardLine.getBasis()
					,(int)numericMin.Value,(int)numericMax.Value);
				sum=0;
				torim=new ArrayList();
				Tor toret;
				while((toret=bShita.nextTor())!=null)
				{
					toret.ToCards();
					count++;
					textBox1.AppendText("\r\n"+count+": "+toret.ToString());
					int i=toret.getSum();
					// Entries with getSum() above 1 at stakes over 10 are broken up. Under four
					// lines, each result is cut into sog-line subsets; getSogOrder equals getSog
					// there, because check4 and checkRav both give 4.
					if(i>1 && getCost()>10)
					{
						splitInsert(toret);
					}
					else
						if(sog<4)
						{
							split(toret,getSogOrder());
						}
						else
						{
							// Whole four-line entries add their getSum() to sum rather than one.
							sum+=i;
							torim.Add(toret);
						}
				}
			}
			catch(System.Exception ee)
			{
				// clearShita runs while bussy is still set, so unticking the build boxes does not
				// re-enter this handler.
				MessageBox.Show(ee.Message);
				count=0;
				clearShita();
				bussy=false;
				return;
			}
			double cost=getCost();
			// Price is sum × stake × draw multiplier; for example, 12 entries at 5 with the third
			// item (multiplier 3) gives 180.
			lCost.Text="מחיר "+(sum*cost*pHagralot[comboHagralot.SelectedIndex])+" שח";
			lTorim.Text="טורים "+torim.Count;
			if(torim.Count>0)
				lYachas.Text="יחס 1:"+(CardLine.getCombination()/sum);
			// A stake of 10 or less gets the first caption. Above that, getSogOrder 5 gets the
			// checkRav caption, and 1 to 4 show the number.
			if(getCost()<=10)
				lTofes.Text="טופס שיטתי";
			else
				if(getSogOrder()==5)
				lTofes.Text="טופס רב צ'אנס";
			else
				lTofes.Text="טופס "+getSogOrder();
			bussy=false;
		}
		/// <summary>
		/// Full reset used by bNew. Each condition change still fires FChance_ValueChanged, and so
		/// clearShita, before the final clearShita call.
		/// </summary>
		private void clear()
		{
			intern=true;
			checkHachpala.Checked=false;
			// This still unticks the other stake boxes through check5skl_CheckedChanged, which
			// ignores intern.
			check5skl.Checked=true;
			checknf1.Checked=false;
			checknf2.Checked=false;
			checknf3.Checked=false;
			checkHai.Checked=false;

			MyControls.CardLine.clear();

			for(int i=0;i<8;i++)
			{
				nUpDownA[i].Value=0;
				nUpDownA[8+i].Value=4;
			}
			numericMax.Value=4;
			numericMin.Value=0;
			comboHagralot.SelectedIndex=0;
			clearShita();
			intern=false;
		}
		private void bNew_Click(object sender, System.EventArgs e)
		{
			clear();
		}

		/// <summary>
		/// Shared by every card label and kBox on all four rows. It discards the system and shows
		/// the new combination count.
		/// </summary>
		private void cardLine4_Click(object sender, EventArgs e)
		{
			clearShita();
			int comb=CardLine.getCombination();
			lComb.Text="צירופים "+comb;
		}

		

		/// <summary>
		/// add and remove update ce without a lock: each builds a new delegate from a snapshot, and
		/// retries until CompareExchange finds ce still equal to that snapshot.
		/// </summary>
		internal event logOnEventHandler lg
		{
			add{logOnEventHandler efh=ce;
				  logOnEventHandler nfh;
				  do
				  {
					  nfh=efh;
					  logOnEventHandler tmp=
						  (logOnEventHandler)Delegate.
						  Combine(nfh, value);
					  efh=Interlocked.CompareExchange<logOnEventHandler>(ref ce,
						  tmp,nfh);
				  }while(efh!=nfh);
			} 

			remove{logOnEventHandler efh=ce;
					 logOnEventHandler nfh;
					 do
					 {
						 nfh=efh;
						 logOnEventHandler tmp=
							 (logOnEventHandler)Delegate.
							 Remove(nfh,value);
						 efh=Interlocked.CompareExchange<logOnEventHandler>(
							 ref ce,tmp,nfh);
					 }while(efh!=nfh);
			}
		}  

		/// <summary>
		/// Calls the attached handlers with this form as sender; the constructor attaches
		/// f1.trnsJob_lg.
		/// </summary>
		protected virtual void OnLg(logOnArgs e)
		{
			if(ce!=null)
				ce(this,e);
		}

		/// <summary>
		/// The checks run in the order manoy, ver, connect. Only the first flag that is set is
		/// reported through lg, each with its own logOnArgs pattern, and nothing is printed.
		/// </summary>
		private void button2_Click(object sender, System.EventArgs e)
		{
			if(manoy)
			{
				OnLg(new logOnArgs(true,false,false,false));
				return;
			}
			if(ver)
			{
				OnLg(new logOnArgs(false,false,true,false));
				return;
			}
			if(connect)
			{
				OnLg(new logOnArgs(false,true,false,false));
				return;
			}
			if(torim.Count>0)
			{
				// Constructed with this form; this code keeps no reference to it.
				new PChance(this);
			}
			else
				MessageBox.Show("תחילה בנה שיטה");
		}

		private void menuItem2_Click(object sender, System.EventArgs e)
		{
			if(this.manoy)
			{
				OnLg(new logOnArgs(true,false,false,false));
				return;
			}
			if(ver)
			{
				OnLg(new logOnArgs(false,false,true,false));
				return;
			}
			if(connect)
			{
				OnLg(new logOnArgs(false,true,false,false));
				return;
			}
			if(torim.Count>0)
			{
				// The earlier view window is hidden before a new FTofes is built on torim.
				if(ftofes!=null)
					ftofes.Visible=false;
				ftofes=new FTofes(torim);
				ftofes.Show();
			}
			else
				MessageBox.Show("תחילה בנה שיטה");
		}

		/// <summary>
		/// Opens FPrintParam for a new PChance without the manoy/ver/connect checks that the other
		/// actions make.
		/// </summary>
		private void menuItem4_Click(object sender, System.EventArgs e)
		{
			new zennoLin.lotto.FPrintParam(null, new PChance()).Show();
		}

		private void menuItem3_Click(object sender, System.EventArgs e)
		{
			if(manoy)
			{
				OnLg(new logOnArgs(true,false,false,false));
				return;
			}
			if(ver)
			{
				OnLg(new logOnArgs(false,false,true,false));
				return;
			}
			if(connect)
			{
				OnLg(new logOnArgs(false,true,false,false));
				return;
			}
			// With an empty system this menu does nothing, whereas the other two actions show a
			// message.
			if(torim.Count>0)
			{
				if(fcheck!=null)
					fcheck.Visible=false;
				fcheck=new FCheck(this);
				fcheck.Show();
			}
		}

		private void FChance_Closing(object sender, System.ComponentModel.CancelEventArgs e)
		{
			if(fcheck!=null)
				fcheck.Dispose();
			if(ftofes!=null)
				ftofes.Dispose();
			// Drops the static reference that Form1 holds to this window.
			Form1.fchance=null;
		}

		/// <summary>
		/// Keeps each card's min ≤ max. If card 2's min is set to 3 while its max is 1, the max
		/// becomes 3. That change re-enters with index 10, finds 3 not above 3, and stops.
		/// </summary>
		private void FChance_ValueChanged(object sender, EventArgs e)
		{
			clearShita();
			int index=Convert.ToInt32(((NumericUpDown)sender).Tag);
			if(index<8)
			{
				if(nUpDownA[index].Value>nUpDownA[8+index].Value)
					nUpDownA[index+8].Value=nUpDownA[index].Value;
				return;
			}
			if(nUpDownA[index-8].Value>nUpDownA[index].Value)
				nUpDownA[index-8].Value=nUpDownA[index].Value;
		}

		private void button1_Click(object sender, EventArgs e)
		{
			numericMin.Value=0;
			numericMax.Value=4;
			for(int i=0;i<8;i++)
			{
				nUpDownA[i].Value=0;
				nUpDownA[8+i].Value=4;
			}
			clearShita();
		}

		/// <summary>
		/// Raising the overall minimum pushes the maximum up to match; numericMax_ValueChanged
		/// pulls the minimum down in the same way.
		/// </summary>
		private void numericMin_ValueChanged(object sender, EventArgs e)
		{
			clearShita();
			if(numericMax.Value<numericMin.Value)
				numericMax.Value=numericMin.Value;
		}

		private void numericMax_ValueChanged(object sender, EventArgs e)
		{
			clearShita();
			if(numericMax.Value<numericMin.Value)
				numericMin.Value=numericMax.Value;
		}

		/// <summary>
		/// Reprices the existing sum for the chosen draw multiplier, without rebuilding.
		/// </summary>
		private void comboHagralot_SelectedIndexChanged(object sender, EventArgs e)
		{
			lCost.Text="מחיר "+(sum*getCost()*pHagralot[comboHagralot.SelectedIndex])+" שח";
		}

		/// <summary>
		/// Writes each entry's ToFileString on its own line to a fixed path, replacing any existing
		/// file.
		/// </summary>
		private void menuSave_Click(object sender, EventArgs e)
		{
			FileStream save=new FileStream("c:\\xxx.fchance",FileMode.Create);
			StreamWriter write=new StreamWriter(save);
			for(int i=0;i<torim.Count;i++)
			{
				string t=((Tor)torim[i]).ToFileString();
				write.WriteLine(t);
			}
			write.Flush();
			write.Close();
		}

		private void menuLoad_Click(object sender, EventArgs e)
		{
			openFileDialog1.ShowDialog();
		}

		/// <summary>
		/// Replaces the system with the file's entries. Each non-empty line is parsed by
		/// Tor(string,true) and broken up by splitInsert; card marks and conditions are left
		/// unchanged.
		/// </summary>
		private void openFileDialog1_FileOk(object sender, System.ComponentModel.CancelEventArgs e)
		{
			StreamReader read=File.OpenText(openFileDialog1.FileName);
			sum=0;
			torim=new ArrayList();
			while(!read.EndOfStream)
			{
				string f=read.ReadLine();
				if(f.Length==0)
					continue;
				Tor t=new Tor(f,true);
				splitInsert(t);
			}
			read.Close();
			lCost.Text="מחיר "+(sum*getCost()*pHagralot[comboHagralot.SelectedIndex])+" שח";
			lTorim.Text="טורים "+torim.Count;
			if(torim.Count>0)
				lYachas.Text="יחס 1:"+(CardLine.getCombination()/torim.Count);
			if(getCost()<=10)
				lTofes.Text="טופס שיטתי";
			else
				if(getSogOrder()==5)
				lTofes.Text="טופס רב צ'אנס";
			else
				lTofes.Text="טופס "+getSogOrder();
			bussy=false;
		}

		/// <summary>
		/// Tag 0 to 7 picks a card column. That column's label on each of the four rows is passed
		/// to the row's own checkBox1_CheckedChanged, so one click applies to all four rows.
		/// </summary>
		private void button7a_Click(object sender, EventArgs e)
		{
			clearShita();
			int nums=Convert.ToInt32(((Button)sender).Tag);
			cardLine1.checkBox1_CheckedChanged(cardLine1.label[nums],null);
			cardLine2.checkBox1_CheckedChanged(cardLine2.label[nums],null);
			cardLine3.checkBox1_CheckedChanged(cardLine3.label[nums],null);
			cardLine4.checkBox1_CheckedChanged(cardLine4.label[nums],null);
		}
		/// <summary>
		/// Copies into torim each entry of torim0 in which every card appears on between tn0 and
		/// tn1 lines, using CardLine.log2[j] as card j's bit mask.
		/// </summary>
		private void eirbol(ArrayList torim0,int tn0,int tn1)
		{
		
			for(int i=0;i<torim0.Count;i++)
			{
				Tor t=(Tor)torim0[i];
				bool flag=true;
				for(int j=0;j<8;j++)
				{
					int n=0;
					for(int i1=0;i1<t.b.Length;i1++)
					{
						if((t.b[i1]& CardLine.log2[j])>0)
						{
							n++;
						}
					}
					if(n<tn0||n>tn1)
					{
						flag=false;
						break;
					}
				}
				if(flag)
					torim.Add(t);
			}
		}
		/// <summary>
		/// For games under four lines, keeps only the entries in which each card appears on at most
		/// one line. For four-line games, it sets that limit and lets BuildShita apply it.
		/// </summary>
		private void button3_Click(object sender, EventArgs e)
		{
			int sog=getSog();
			if(sog<4)
			{
				for(int i=0;i<8;i++)
				{
					nUpDownA[i].Value=0;
					nUpDownA[8+i].Value=4;
				}
				// If the resets above changed any value, clearShita unticked checkHai, and ticking
				// it now runs a fresh build; otherwise torim is the existing build.
				checkHai.Checked=true;
				// torim0 must be taken here. Lowering the maxima to 1 below fires clearShita,
				// which points torim at a new empty list that eirbol then fills from torim0.
				ArrayList  torim0=torim;
				for(int i=0;i<8;i++)
				{
					nUpDownA[i].Value=0;
					nUpDownA[8+i].Value=1;
				}
				eirbol(torim0,0,1);
				// clearShita zeroed sum, so it is reset from the filtered count.
				sum=torim.Count;
				lCost.Text="מחיר "+(torim.Count*getCost()*pHagralot[comboHagralot.SelectedIndex])+" שח";
				lTorim.Text="טורים "+torim.Count;
				if(torim.Count>0)
					lYachas.Text="יחס 1:"+((double)(CardLine.getCombination()*1d/torim.Count)).ToString("f2");
				if(getCost()<=10)
					lTofes.Text="טופס שיטתי";
				else
					if(getSogOrder()==5)
					lTofes.Text="טופס רב צ'אנס";
				else
					lTofes.Text="טופס "+getSogOrder();
				return;
			}
			// For four-line games: limit each card to one line, then tick checkHai to build with
			// that limit.
			for(int i=0;i<8;i++)
			{
				nUpDownA[i].Value=0;
				nUpDownA[8+i].Value=1;
			}
			checkHai.Checked=true;
		}

		/// <summary>
		/// Stores which subset the STR file fills, then shows the dialog, whose FileOk handler does
		/// the loading.
		/// </summary>
		private void Load3_1_Click(object sender, EventArgs e)
		{
			string st=((MenuItem)sender).Text;
			// The "all" item is recognised by menuItem6's exact Text. If that caption changes
			// without this literal, Convert.ToInt32 receives the caption and throws.
			if(st=="כל השלשות")
				sog3=-1;
			else
				sog3=Convert.ToInt32(st)-1;
			openStrFileDialog.ShowDialog();
		}

		private void openStrFileDialog_FileOk(object sender, System.ComponentModel.CancelEventArgs e)
		{
			// The four ways to choose three of the four lines. Row k gives the lines that a file
			// line's three tokens go to.
			int[,] b ={{0,1,2},{0,1,3},{0,2,3},{1,2,3}};
			clearShita();

			CardLine.clear();

			for(int i=0;i<8;i++)
			{
				nUpDownA[i].Value=0;
				nUpDownA[8+i].Value=4;
			}
			numericMax.Value=4;
			numericMin.Value=0;
			sum=0;
			// When this changes the tick, checkBox1_CheckedChanged makes game type 3 the only one
			// ticked and clears again.
			check3.Checked=true;
			StreamReader sr=File.OpenText(openStrFileDialog.FileName);
			// Example: sog3 1 reads only subset {0,1,3}, while sog3 -1 becomes 0 with nRows 4, so
			// k runs 0 to 3.
			int nRows=sog3+1;
			if(sog3==-1)
			{
				sog3=0;
				nRows=4;
			}
			for(int k=sog3;k<nRows;k++)
			{
				// Each pass rewinds the underlying stream so the same lines are read for the next
				// subset.
				sr.BaseStream.Seek(0,SeekOrigin.Begin);
				while(!sr.EndOfStream)
				{
				try
				{
					string s=sr.ReadLine();
					Tor t =new Tor();
					int onCard=-1;
					// Each recognised four-character token places one card bit (1 to 128) on line
					// b[k,i]. onCard keeps the last recognised card, or -1 before any.
					for(int i=0;i<3;i++)
					{
						string s1=s.Substring(0,4);
						s=s.Substring(4,s.Length-4);
						if(s1=="4124")
						{
							onCard=0;
							t.b[b[k,i]]=1;
						}
						if(s1=="1241")
						{
							onCard=1;
							t.b[b[k,i]]=2;
						}
						if(s1=="2142")
						{
							onCard=2;
							t.b[b[k,i]]=4;
						}
						if(s1=="2214")
						{
							onCard=3;
							t.b[b[k,i]]=8;
						}
						if(s1=="4211")
						{
							onCard=4;
							t.b[b[k,i]]=16;
						}
						if(s1=="1442")
						{
							onCard=5;
							t.b[b[k,i]]=32;
						}
						if(s1=="2114")
						{
							onCard=6;
							t.b[b[k,i]]=64;
						}
						if(s1=="4421")
						{
							onCard=7;
							t.b[b[k,i]]=128;
						}
						if((string)CardLine.c[b[sog3,0]].label[onCard].Tag=="f")
						{
							CardLine.c[b[k,0]].checkBox1_CheckedChanged(CardLine.c[b[k,0]].label[onCard],null);
							CardLine.c[b[k,1]].checkBox1_CheckedChanged(CardLine.c[b[k,1]].label[onCard],null);
							CardLine.c[b[k,2]].checkBox1_CheckedChanged(CardLine.c[b[k,2]].label[onCard],null);
							if(nRows==4)
							{
								CardLine.c[3].checkBox1_CheckedChanged(CardLine.c[3].label[onCard],null);
							}
						}
					}
					int i1=t.getSum();
					sum+=i1;
					torim.Add(t);
				}
				catch
				{
					// Any exception, such as a line shorter than twelve characters, drops that
					// line's Tor and ends the current pass. The next k still rewinds and reads
					// again.
					break;
				}
				}
			}
			double cost=getCost();
			lCost.Text="מחיר "+(sum*cost*pHagralot[comboHagralot.SelectedIndex])+" שח";
			lTorim.Text="טורים "+torim.Count;
			if(torim.Count>0)
				lYachas.Text="יחס 1:"+(CardLine.getCombination()/sum);
			if(getCost()<=10)
				lTofes.Text="טופס שיטתי";
			else
				if(getSogOrder()==5)
				lTofes.Text="טופס רב צ'אנס";
			else
				lTofes.Text="טופס "+getSogOrder();
			bussy=false;
		}

		private void menuReadCsv_Click(object sender, EventArgs e)
		{
			openFileDialogCsv.ShowDialog();
		}

		/// <summary>
		/// The using block disposes the dialog's stream after readCsv finishes.
		/// </summary>
		private void openFileDialogCsv_FileOk(object sender, System.ComponentModel.CancelEventArgs e)
		{
			using(Stream sm=openFileDialogCsv.OpenFile())
				readCsv(sm);
		}
		private void readCsv(Stream stream)
		{
			clearShita();
			MyControls.CardLine.clear();
			for(int i=0;i<8;i++)
			{
				nUpDownA[i].Value=0;
				nUpDownA[8+i].Value=4;
			}
			numericMax.Value=4;
			numericMin.Value=0;
			sum=0;
			StreamReader sr=new StreamReader(stream);
			// Skips the header row. From each later row it keeps the text inside the first pair of
			// quotes, up to the first space; a row without one (a blank line) is skipped.
			sr.ReadLine();
			while(!sr.EndOfStream)
			{
				string s=sr.ReadLine();
				// Example: the row 1,"7a 8b",x becomes 7a 8b",x here, then 7a 8b, then 7a, and
				// finally 7A.
				s=s.Substring(s.IndexOf('"')+1,s.Length-s.IndexOf('"')-1);
				if(s.IndexOf('"')<0)
					continue;
				s=s.Substring(0,s.IndexOf('"'));
				if(s.IndexOf(' ')>0)
					s=s.Substring(0,s.IndexOf(' '));
				s=s.ToUpper();
				Tor tor=new Tor(s,true);
				splitInsert(tor);
			}
			double cost=getCost();
			lCost.Text="מחיר "+(sum*cost*pHagralot[comboHagralot.SelectedIndex])+" שח";
			lTorim.Text="טורים "+torim.Count;
			if(torim.Count>0)
				lYachas.Text="יחס 1:"+(CardLine.getCombination()/sum);
			if(getCost()<=10)
				lTofes.Text="טופס שיטתי";
			else
				if(getSogOrder()==5)
				lTofes.Text="טופס רב צ'אנס";
			else
				lTofes.Text="טופס "+getSogOrder();
		}

		/// <summary>
		/// Builds 8 × 18 = 144 entries by rotating every spin4 row through all eight cards, giving
		/// one card bit per line.
		/// </summary>
		private void bSpin16_Click(object sender, System.EventArgs e)
		{
			clearShita();
			MyControls.CardLine.clear();
			for(int i=0;i<8;i++)
			{
				nUpDownA[i].Value=0;
				nUpDownA[8+i].Value=4;
			}
			numericMax.Value=4;
			numericMin.Value=0;
			sum=0;
			for(int j=0;j<8;j++)
			{
				byte[] b=new byte[4];
				for(int i=0;i<18;i++)
				{
					for(int k=0;k<4;k++)
					{
						// For example, row {0,1,3,2} with j=7 gives 7,0,2,1, so the bytes are 128,
						// 1, 4, 2.
						b[k]=(byte)((spin4[i,k]+j)%8);
						b[k]=(byte)Math.Pow(2,b[k]);
					}
					Tor t=new Tor(b[0],b[1],b[2],b[3]);
					// splitInsert does not check for duplicates, so rows that coincide after
					// rotation are kept twice.
					splitInsert(t);
				}
			}
			double cost=getCost();
			lCost.Text="מחיר "+(sum*cost*pHagralot[comboHagralot.SelectedIndex])+" שח";
			lTorim.Text="טורים "+torim.Count;
			if(torim.Count>0)
				lYachas.Text="יחס 1:"+(CardLine.getCombination()/sum);
			if(getCost()<=10)
				lTofes.Text="טופס שיטתי";
			else
				if(getSogOrder()==5)
				lTofes.Text="טופס רב צ'אנס";
			else
				lTofes.Text="טופס "+getSogOrder();
		}
	}
}
