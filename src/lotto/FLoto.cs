/*
 * Runs the number-picking window for one of several lottery games, selected by the name passed to
 * the constructor, which also fixes the pool size, numbers per line and base price. Clicking
 * number buttons records picks in order in seder and maxSidori, with per-number flags for fixed
 * numbers and three groups. Each click refreshes the counters and refills four lists of methods
 * from f1.laJola, weefs and myLib. Choosing an entry copies it into lShita0 and shita, from which
 * getCost, getTorNum and getYachasSt derive the price, line count and ratio. Lines can also come
 * from a binary file, a DAT import or a CSV import; the imports fill the static torim and hazakim
 * arrays, which then take over slip sizing and strong numbers. A background thread polls f1 once a
 * second for three flags that gate printing.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using sideClasses;
using zennoLin.eventHandlers;
using TempLateCall;
using System.Collections.Generic;
using zennoLin.egu_terminal;


namespace zennoLin.lotto
{
	/// <summary>
	/// Form for one game instance. Most members read and write the same pick state, so any new
	/// handler has to keep seder, maxSidori and each button's sidori in step.
	/// </summary>
	public class FLoto : System.Windows.Forms.Form
	{
        /// <summary>
        /// Static, so every FLoto window shares one library; the constructor creates it only when
        /// the first window opens.
        /// </summary>
        internal static NakedLib myLib;
        /// <summary>
        /// numA, numB and numC hold how many numbers are in groups a, b and c. getBaytNum recounts
        /// them, and getTnTorim, getTnLength and buildBayt read the cached values.
        /// </summary>
        internal int numA=0;
        internal int numB=0;
        internal int numC=0;
        /// <summary>
        /// Count of valid entries at the front of aHazak; later slots may hold leftovers and are
        /// ignored.
        /// </summary>
        internal int hazakNum=0;
        internal Weefs weefs;
        internal LShita shita;
        /// <summary>
        /// Strong numbers in click order. Only the first hazakNum entries count, and there are 11
        /// slots.
        /// </summary>
        internal byte[] aHazak=new byte[11];
        /// <summary>
        /// Filled through the setBtfa calls in the constructor. The layout loop then places
        /// whatever it holds, and OnClosing empties it.
        /// </summary>
        internal ArrayList btfa=new ArrayList();
        /// <summary>
        /// Written by the zed thread once a second and read by button2_Click to block printing.
        /// connect starts false; ver and manoy start at the bool default of false.
        /// </summary>
        bool ver,manoy,connect=false;
        System.Threading.Thread z;
        /// <summary>
        /// Strong-number buttons indexed by number. Only "לוטו 37" fills them, at indices 1 to 7.
        /// </summary>
        internal LButt[] hazak=new LButt[11];
        /// <summary>
        /// Static, so it is shared by all open windows. When non-null it holds imported lines
        /// (rows) of numbers (columns), and getTofesSize and getShitaTofesSize return its column
        /// count instead of working from the picks.
        /// </summary>
        internal static byte[,] torim;
        /// <summary>
        /// One strong number per imported line, used by getHazak instead of cycling aHazak. Static
        /// like torim.
        /// </summary>
        internal static byte[] hazakim;
        private logOnEventHandler ih;
        /// <summary>
        /// Cache of the last getTorNum(string) result, returned by the parameterless getTorNum.
        /// </summary>
        private int torNum=0;
        /// <summary>
        /// Slip size currently chosen with a ButtonTf. It starts equal to ident, and buttonTf_Click
        /// changes it.
        /// </summary>
        internal  int currentTofes=5;
        /// <summary>
        /// Price of a single line. For keno, getCost and getCost0 overwrite it with the selected
        /// base price.
        /// </summary>
        internal  Double costIdent=5.5;
        /// <summary>
        /// Number of picked numbers; seder[0..maxSidori-1] holds them in the order they were
        /// clicked.
        /// </summary>
        internal int maxSidori=0;
        //ident=5 לוטו 50 מיליון
        internal int length=49;
        /// <summary>
        /// Numbers per line. It is the second argument to over.meal in cost and ratio formulas and
        /// selects the Weefs table at start-up.
        /// </summary>
        internal int ident=5;
        /// <summary>
        /// Number buttons indexed directly by number 1..length, so slot 0 stays null.
        /// </summary>
        internal LButt[] lb;
        /// <summary>
        /// Pick order: seder[i] is the number clicked (i+1)th, matching lb[seder[i]].sidori == i+1.
        /// </summary>
        internal byte[] seder;
        private System.Windows.Forms.Panel pMaster;
        private System.Windows.Forms.Label lMark;
        internal System.Windows.Forms.Label lMark0;
        private System.Windows.Forms.Label lKvoeim;
        internal System.Windows.Forms.Label lKvoeim0;
        private System.Windows.Forms.Label lComb;
        private System.Windows.Forms.Label lComb0;
        private System.Windows.Forms.Label lTofes;
        internal System.Windows.Forms.Label lShita0;
        private System.Windows.Forms.Label lShita;
        private System.Windows.Forms.Label lCost;
        private System.Windows.Forms.Panel pShita;
        private ButtonTf buttonTf0=new ButtonTf();
        private ButtonTf buttonTf1=new ButtonTf();
        private ButtonTf buttonTf2=new ButtonTf();
        private ButtonTf buttonTf3=new ButtonTf();
        private ButtonTf buttonTf4=new ButtonTf();
        private ButtonTf buttonTf5 = new ButtonTf();
        private ButtonTf buttonTf6 = new ButtonTf();
        private ButtonTf buttonTf7 = new ButtonTf();
        private ButtonTf buttonTf8 = new ButtonTf();
        private ButtonTf buttonTf9 = new ButtonTf();
        internal Form1 f1;
        internal System.Windows.Forms.Label lCost0;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.ListBox listBox1;
        private System.Windows.Forms.ListBox listBox2;
        private System.Windows.Forms.Button bClean;
        private System.Windows.Forms.Button button2;
        internal System.Windows.Forms.Label lTofes0;
        private System.Windows.Forms.Button lDisplay;
        private System.Windows.Forms.Button bCheck;
        private System.Windows.Forms.PrintDialog printDialog1;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private System.Windows.Forms.SaveFileDialog saveFileDialog1;
        private System.Windows.Forms.ListBox listWeefs;
        private System.Windows.Forms.ListBox listPrivate;
        private System.Windows.Forms.GroupBox groupHazak;
        internal System.Windows.Forms.CheckBox checkHazak;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Label lYachas;
        private System.Windows.Forms.Label lYachas0;
        internal System.Windows.Forms.ListBox checkedKeno0;
        internal System.Windows.Forms.CheckBox checkDouble;
        private System.Windows.Forms.ComboBox comboBox1;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.MainMenu mainMenu1;
        private System.Windows.Forms.MenuItem menuItem1;
        private System.Windows.Forms.MenuItem menuItem3;
        private System.Windows.Forms.MenuItem menuRead;
        private System.Windows.Forms.MenuItem menuSave;
        private System.Windows.Forms.MenuItem menuAdd2lib2;
        private System.Windows.Forms.MenuItem menuImport;
        private System.Windows.Forms.OpenFileDialog openDatFileDialog;
        internal System.Windows.Forms.CheckBox check1;
        private System.Windows.Forms.GroupBox groupRavHagralot;
        internal System.Windows.Forms.CheckedListBox checkRavHagralot;
        private System.Windows.Forms.GroupBox groupBoxbatim;
        private System.Windows.Forms.Label label1;
        internal System.Windows.Forms.NumericUpDown numericUpDownA1;
        private System.Windows.Forms.NumericUpDown numericUpDownA2;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.NumericUpDown numericUpDownB2;
        private System.Windows.Forms.Label label4;
        internal System.Windows.Forms.NumericUpDown numericUpDownB1;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label6;
        internal System.Windows.Forms.NumericUpDown numericUpDownC1;
        private System.Windows.Forms.NumericUpDown numericUpDownC2;
        private System.Windows.Forms.Label lTorim;
        private System.Windows.Forms.Label label7;
        /// <summary>
        /// Multiplier per checkRavHagralot index, in the same order as that list's items, so index
        /// 1 gives 10 and index 3 gives 12.
        /// </summary>
        private int[] hagralotNum = new int[] {1,10,2,12,3,24,4,36,5,48,6,60,7,70,8,80,9,90};
        private System.Windows.Forms.MenuItem menuReadCsv;
        private System.Windows.Forms.OpenFileDialog openFileDialogCsv;
        private System.Windows.Forms.MenuItem menuItem2;
        private System.Windows.Forms.SaveFileDialog saveFileDialogCSVBriviza;
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Interleaves 0..8 with 9..17: even position 2j holds j and odd position 2j+1 holds j+9.
        /// </summary>
        internal static int[] hagralotIndex0 = new int[] { 0, 9, 1, 10, 2, 11, 3, 12, 4, 13, 5, 14, 6, 15, 7, 16, 8, 17 };
        /// <summary>
        /// Builds an empty form without calling InitializeComponent, so none of the designer
        /// controls exist on an instance made this way.
        /// </summary>
        public FLoto()
		{
            
		}
        /// <summary>
        /// Set-up order matters. Designer controls come first, then the per-game parameters, then
        /// the number grid and the slip-size buttons, and only then the polling thread.
        /// Game-specific visibility is applied last, so the keno early return still leaves all
        /// other set-up done.
        /// </summary>
        public FLoto(Form1 f1, string name)
		{
            // Must come first, because every later step touches designer controls such as
            // groupHazak, comboBox1 and pMaster.
            InitializeComponent();
            // The CSV-save menu shows only when a static field on Form1 equals this fixed string.
            this.menuItem2.Visible = zennoLin.Form1.cr.sysma == "ab7bhasb";
            // Lazily creates the shared library. Later windows reuse it.
            if (myLib == null)
            {
                myLib = new NakedLib();
            }
            // The name selects the game's length, costIdent and ident. A name that matches none of
            // these branches keeps the field defaults of 49, 5.5 and 5.
            if (name.Equals("טוטו תיקו"))
            {
                length = 33;
                costIdent = 3;
                ident = 7;
            }
            
            if (name.Equals("מיליונר"))
            {
                length = 33;
                costIdent = 3;
                ident=7;
            }
            if (name.Equals("לוטו 50 מיליון"))
            {
                costIdent=5.5;
                length = 49;
                ident=5;
            }
            if (name.Equals("777"))
            {
                length = 70;
                ident=7;
                costIdent=7;
            }
            if (name.Equals("קינו"))
            {
                length = 70;
                ident = 7;
                costIdent = 5;
            }
            // The double option is shown only for "לוטו 37", and getCost doubles the price when it
            // is checked.
            checkDouble.Visible=name.Equals("לוטו 37");
            if(name.Equals("לוטו 37"))
            {
                length = 37;
                ident=6;
                costIdent=3.0;
                this.check1.Text = "הדפס 4 בטופס";
                this.check1.Visible = true;
                // Creates strong-number buttons 1 to 7 in hazak[1..7], 26 px apart from x=70, so
                // button 7 (i=6) lands at x=226. They use LHazak_MouseUp rather than
                // LButt_MouseUp.
                for (int i = 0; i < 7; i++)
                {
                    LButt b = new LButt(i + 1);
                    hazak[i + 1] = b;//קודם נאתחל את הזיכרון למספרים
                    b.isK = false;
                    b.isTag = false;
                    b.isSidory = false;
                    b.hazak = true;
                    b.BackColor = Color.White;
                    b.ForeColor = Color.Green;
                    b.markColor = Color.DarkGreen;
                    b.borderColor = Color.DarkGreen;
                    b.Location = new System.Drawing.Point(26 * i + 70, 20);
                    b.Size = new System.Drawing.Size(25, 25);
                    b.MouseUp += new System.Windows.Forms.MouseEventHandler(this.LHazak_MouseUp);
                    this.groupHazak.Controls.Add(b);
                }
                
                this.groupHazak.Visible = true;
            }
            // Weefs.weefs is indexed by ident here and by currentTofes in buttonTf_Click, so it
            // needs an entry for each such value.
            currentTofes = ident;
            weefs = Weefs.weefs[ident];
            // Sized length+1 so a number can be used as its own index, from lb[1] to lb[length].
            this.lb = new LButt[this.length + 1];
            this.seder = new byte[this.length + 1];
            this.Name = name;
            this.Text = name;
            this.f1 = f1;
            // Routes OnLg notifications, raised when printing is blocked, to the main form's
            // handler.
            lg += new logOnEventHandler(f1.trnsJob_lg);
            // Builds one button per number. comboBox1 gets the entries "1".."length", and the
            // entry at index i later drives the random pick of i+1 numbers.
            for(int i=0;i<length;i++)
            {
                comboBox1.Items.Add(""+(i+1));
                LButt b = new LButt(i + 1);
                lb[i + 1] = b;
                b.isSidory = true;//קודם נאתחל את הזיכרון למספרים
                b.isK = true;
                b.isTag = false;
                b.BackColor = Color.White;
                b.ForeColor = Color.Blue;
                int pix=0;//37
                if(length==37)
                {
                    pix=3;
                }

                // Grid of 10 columns at a 36 px pitch. For the 37-number game pix=3 shifts every
                // number three cells, so number 1 (i=0) sits at (108,0) and number 37 (i=36) at
                // column 9, row 3, which is (324,108).
                b.Location = new System.Drawing.Point(36*((i+pix)%10), 36*((i+pix)/10));
                b.Name = i.ToString();
                b.Size = new System.Drawing.Size(35, 35);
                b.MouseUp += new System.Windows.Forms.MouseEventHandler(this.LButt_MouseUp);
                this.pMaster.Controls.Add(b);
            }
            // Each call passes btfa by reference together with a slip size (1, then 4 to 12). The
            // loop below lays out the buttons from btfa in list order.
            this.buttonTf0.setBtfa(ref btfa,1);
            buttonTf1.setBtfa(ref btfa,4);
            buttonTf2.setBtfa(ref btfa,5);
            buttonTf3.setBtfa(ref btfa,6);
            buttonTf4.setBtfa(ref btfa,7);
            buttonTf5.setBtfa(ref btfa, 8);
            buttonTf6.setBtfa(ref btfa, 9);
            buttonTf7.setBtfa(ref btfa, 10);
            buttonTf8.setBtfa(ref btfa, 11);
            buttonTf9.setBtfa(ref btfa, 12);



            // Buttons 0..4 form the top row at y=4 and the rest the second row at y=28, right to
            // left. With 10 buttons, i=0 gets x=-96+10*80=704 and i=4 gets 384; i=5 restarts at
            // 704.
            for (int i = 0; i < btfa.Count; i++)
            {
                ((ButtonTf)btfa[i]).Size = new System.Drawing.Size(80, 23);
                if (i < 5)
                {
                    ((ButtonTf)btfa[i]).Location = new System.Drawing.Point(-96 + ((btfa.Count - i) * 80), 4);
                }
                else
                {
                    ((ButtonTf)btfa[i]).Location = new System.Drawing.Point(-96 + ((btfa.Count - (i - 5)) * 80), 28);
                }
                ((ButtonTf)btfa[i]).Click += new System.EventHandler(this.buttonTf_Click);
                this.Controls.Add(((ButtonTf)btfa[i]));
            }


            this.Name = name;
            this.Text = name;
            // Preselects a default slip size per game: buttonTf2 for the 50-million game,
            // buttonTf3 for "לוטו 37", and buttonTf4 for 777, keno, the tie game and the
            // millionaire game.
            if(this.Name=="לוטו 50 מיליון")
            {
                buttonTf2.selectTofes();
            }
            if (this.Name == "לוטו 37")
            {
                buttonTf3.selectTofes();
            }
            if (this.Name == "777")
            {
                buttonTf4.selectTofes();
                this.check1.Visible = true;
            }
            
            if (this.Name == "טוטו תיקו")
            {
                buttonTf4.selectTofes();
            }
            if (this.Name == "מיליונר")
            {
                buttonTf4.selectTofes();
            }
            // Marked as a background thread so it does not keep the process alive. It loops until
            // the form is disposed.
            z = new System.Threading.Thread(zed);
            z.IsBackground = true;
            z.Start();
            // Keno returns before the line below, so only keno keeps checkedKeno0 visible. Its
            // index 2 selects the third base price, which getCost maps to 5.
            if(this.Name=="קינו")
            {
                checkedKeno0.Visible=true;
                checkedKeno0.SelectedIndex=2;
                buttonTf4.selectTofes();
                this.checkRavHagralot.Visible=true;
                groupRavHagralot.Visible=true;
                return;
            }
            checkedKeno0.Visible=false;

		}

        /// <summary>
        /// Releases the designer container when disposing, then lets the base form dispose its
        /// controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if(disposing && components!=null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
		#region Windows Form Designer generated code
		/// <summary>
		/// Creates the designer controls: the number panel pMaster (with the random-pick combo,
		/// double option, strong-number group and multi-draw list), the summary bar pShita with its
		/// paired caption and value labels, the four method lists with the group spinners in
		/// panel1, the action buttons, the dialogs and the menu. Every spinner starts disabled;
		/// getBaytNum enables each pair only when its group has members.
		/// </summary>
		private void InitializeComponent()
		{

            this.components=new System.ComponentModel.Container();
            this.pMaster = new System.Windows.Forms.Panel();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.comboBox1 = new System.Windows.Forms.ComboBox();
            this.checkDouble = new System.Windows.Forms.CheckBox();
            this.groupHazak = new System.Windows.Forms.GroupBox();
            this.checkHazak = new System.Windows.Forms.CheckBox();
            this.button1 = new System.Windows.Forms.Button();
            this.groupRavHagralot = new System.Windows.Forms.GroupBox();
            this.checkRavHagralot = new System.Windows.Forms.CheckedListBox();
            this.pShita = new System.Windows.Forms.Panel();
            this.lTorim = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.checkedKeno0 = new System.Windows.Forms.ListBox();
            this.lYachas0 = new System.Windows.Forms.Label();
            this.lYachas = new System.Windows.Forms.Label();
            this.lCost0 = new System.Windows.Forms.Label();
            this.lCost = new System.Windows.Forms.Label();
            this.lShita = new System.Windows.Forms.Label();
            this.lShita0 = new System.Windows.Forms.Label();
            this.lTofes0 = new System.Windows.Forms.Label();
            this.lTofes = new System.Windows.Forms.Label();
            this.lComb0 = new System.Windows.Forms.Label();
            this.lComb = new System.Windows.Forms.Label();
            this.lKvoeim0 = new System.Windows.Forms.Label();
            this.lKvoeim = new System.Windows.Forms.Label();
            this.lMark0 = new System.Windows.Forms.Label();
            this.lMark = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.groupBoxbatim = new System.Windows.Forms.GroupBox();
            this.numericUpDownC2 = new System.Windows.Forms.NumericUpDown();
            this.label6 = new System.Windows.Forms.Label();
            this.numericUpDownC1 = new System.Windows.Forms.NumericUpDown();
            this.label5 = new System.Windows.Forms.Label();
            this.numericUpDownB2 = new System.Windows.Forms.NumericUpDown();
            this.label4 = new System.Windows.Forms.Label();
            this.numericUpDownB1 = new System.Windows.Forms.NumericUpDown();
            this.label3 = new System.Windows.Forms.Label();
            this.numericUpDownA2 = new System.Windows.Forms.NumericUpDown();
            this.label2 = new System.Windows.Forms.Label();
            this.numericUpDownA1 = new System.Windows.Forms.NumericUpDown();
            this.label1 = new System.Windows.Forms.Label();
            this.listPrivate = new System.Windows.Forms.ListBox();
            this.listWeefs = new System.Windows.Forms.ListBox();
            this.listBox2 = new System.Windows.Forms.ListBox();
            this.listBox1 = new System.Windows.Forms.ListBox();
            this.bClean = new System.Windows.Forms.Button();
            this.button2 = new System.Windows.Forms.Button();
            this.lDisplay = new System.Windows.Forms.Button();
            this.bCheck = new System.Windows.Forms.Button();
            this.printDialog1 = new System.Windows.Forms.PrintDialog();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            this.mainMenu1 = new System.Windows.Forms.MainMenu(this.components);
            this.menuItem1 = new System.Windows.Forms.MenuItem();
            this.menuItem3 = new System.Windows.Forms.MenuItem();
            this.menuRead = new System.Windows.Forms.MenuItem();
            this.menuSave = new System.Windows.Forms.MenuItem();
            this.menuAdd2lib2 = new System.Windows.Forms.MenuItem();
            this.menuImport = new System.Windows.Forms.MenuItem();
            this.menuReadCsv = new System.Windows.Forms.MenuItem();
            this.menuItem2 = new System.Windows.Forms.MenuItem();
            this.openDatFileDialog = new System.Windows.Forms.OpenFileDialog();
            this.check1 = new System.Windows.Forms.CheckBox();
            this.openFileDialogCsv = new System.Windows.Forms.OpenFileDialog();
            this.saveFileDialogCSVBriviza = new System.Windows.Forms.SaveFileDialog();
            this.pMaster.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.groupHazak.SuspendLayout();
            this.groupRavHagralot.SuspendLayout();
            this.pShita.SuspendLayout();
            this.panel1.SuspendLayout();
            this.groupBoxbatim.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownC2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownC1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownB2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownB1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownA2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownA1)).BeginInit();
            this.SuspendLayout();
            // 
            // pMaster
            // 
            this.pMaster.BackColor = System.Drawing.SystemColors.Control;
            this.pMaster.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.pMaster.Controls.Add(this.groupBox1);
            this.pMaster.Controls.Add(this.checkDouble);
            this.pMaster.Controls.Add(this.groupHazak);
            this.pMaster.Controls.Add(this.groupRavHagralot);
            this.pMaster.Location = new System.Drawing.Point(0, 0);
            this.pMaster.Name = "pMaster";
            this.pMaster.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.pMaster.Size = new System.Drawing.Size(364, 461);
            this.pMaster.TabIndex = 0;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.comboBox1);
            this.groupBox1.Location = new System.Drawing.Point(157, 334);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(200, 45);
            this.groupBox1.TabIndex = 5;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "הגרל מספרים";
            // 
            // comboBox1
            // 
            this.comboBox1.FormattingEnabled = true;
            this.comboBox1.Location = new System.Drawing.Point(54, 18);
            this.comboBox1.Name = "comboBox1";
            this.comboBox1.Size = new System.Drawing.Size(90, 21);
            this.comboBox1.TabIndex = 4;
            this.comboBox1.Text = "בחר:";
            this.comboBox1.SelectedIndexChanged += new System.EventHandler(this.comboBox1_SelectedIndexChanged);
            // 
            // checkDouble
            // 
            this.checkDouble.AutoSize = true;
            this.checkDouble.BackColor = System.Drawing.Color.Navy;
            this.checkDouble.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.checkDouble.ForeColor = System.Drawing.Color.Yellow;
            this.checkDouble.Location = new System.Drawing.Point(299, 437);
            this.checkDouble.Name = "checkDouble";
            this.checkDouble.Size = new System.Drawing.Size(59, 17);
            this.checkDouble.TabIndex = 3;
            this.checkDouble.Text = "דאבל";
            this.checkDouble.UseVisualStyleBackColor = false;
            this.checkDouble.Click += new System.EventHandler(this.checkDouble_CheckedChanged);
            // 
            // groupHazak
            // 
            this.groupHazak.BackColor = System.Drawing.SystemColors.ControlLight;
            this.groupHazak.Controls.Add(this.checkHazak);
            this.groupHazak.Controls.Add(this.button1);
            this.groupHazak.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.groupHazak.Location = new System.Drawing.Point(4, 243);
            this.groupHazak.Name = "groupHazak";
            this.groupHazak.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.groupHazak.Size = new System.Drawing.Size(354, 85);
            this.groupHazak.TabIndex = 2;
            this.groupHazak.TabStop = false;
            this.groupHazak.Text = "המספר החזק";
            this.groupHazak.Visible = false;
            // 
            // checkHazak
            // 
            this.checkHazak.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.checkHazak.Checked = true;
            this.checkHazak.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkHazak.ForeColor = System.Drawing.Color.DarkGreen;
            this.checkHazak.Location = new System.Drawing.Point(48, 57);
            this.checkHazak.Name = "checkHazak";
            this.checkHazak.Size = new System.Drawing.Size(86, 23);
            this.checkHazak.TabIndex = 1;
            this.checkHazak.Text = "סובב חזקים";
            this.checkHazak.UseVisualStyleBackColor = true;
            this.checkHazak.Visible = false;
            // 
            // button1
            // 
            this.button1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.button1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button1.ForeColor = System.Drawing.Color.DarkGreen;
            this.button1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.button1.Location = new System.Drawing.Point(140, 56);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(75, 23);
            this.button1.TabIndex = 0;
            this.button1.Text = "בחר הכל";
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // groupRavHagralot
            // 
            this.groupRavHagralot.Controls.Add(this.checkRavHagralot);
            this.groupRavHagralot.Location = new System.Drawing.Point(5, 385);
            this.groupRavHagralot.Name = "groupRavHagralot";
            this.groupRavHagralot.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.groupRavHagralot.Size = new System.Drawing.Size(353, 56);
            this.groupRavHagralot.TabIndex = 8;
            this.groupRavHagralot.TabStop = false;
            this.groupRavHagralot.Text = "משחק רב הגרלתי";
            this.groupRavHagralot.Visible = false;
            // 
            // checkRavHagralot
            // 
            this.checkRavHagralot.CheckOnClick = true;
            this.checkRavHagralot.ColumnWidth = 38;
            this.checkRavHagralot.Dock = System.Windows.Forms.DockStyle.Fill;
            this.checkRavHagralot.FormattingEnabled = true;
            this.checkRavHagralot.Items.AddRange(new object[] {
            "1",
            "10",
            "2",
            "12",
            "3",
            "24",
            "4",
            "36",
            "5",
            "48",
            "6",
            "60",
            "7",
            "70",
            "8",
            "80",
            "9",
            "90"});
            this.checkRavHagralot.Location = new System.Drawing.Point(3, 16);
            this.checkRavHagralot.MultiColumn = true;
            this.checkRavHagralot.Name = "checkRavHagralot";
            this.checkRavHagralot.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.checkRavHagralot.Size = new System.Drawing.Size(347, 37);
            this.checkRavHagralot.TabIndex = 7;
            this.checkRavHagralot.Visible = false;
            this.checkRavHagralot.SelectedIndexChanged += new System.EventHandler(this.checkRavHagralot_SelectedIndexChanged);
            // 
            // pShita
            // 
            this.pShita.BackColor = System.Drawing.SystemColors.ControlLight;
            this.pShita.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pShita.Controls.Add(this.lTorim);
            this.pShita.Controls.Add(this.label7);
            this.pShita.Controls.Add(this.checkedKeno0);
            this.pShita.Controls.Add(this.lYachas0);
            this.pShita.Controls.Add(this.lYachas);
            this.pShita.Controls.Add(this.lCost0);
            this.pShita.Controls.Add(this.lCost);
            this.pShita.Controls.Add(this.lShita);
            this.pShita.Controls.Add(this.lShita0);
            this.pShita.Controls.Add(this.lTofes0);
            this.pShita.Controls.Add(this.lTofes);
            this.pShita.Controls.Add(this.lComb0);
            this.pShita.Controls.Add(this.lComb);
            this.pShita.Controls.Add(this.lKvoeim0);
            this.pShita.Controls.Add(this.lKvoeim);
            this.pShita.Controls.Add(this.lMark0);
            this.pShita.Controls.Add(this.lMark);
            this.pShita.Location = new System.Drawing.Point(3, 496);
            this.pShita.Name = "pShita";
            this.pShita.Size = new System.Drawing.Size(786, 67);
            this.pShita.TabIndex = 1;
            // 
            // lTorim
            // 
            this.lTorim.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lTorim.Location = new System.Drawing.Point(102, 33);
            this.lTorim.Name = "lTorim";
            this.lTorim.Size = new System.Drawing.Size(69, 23);
            this.lTorim.TabIndex = 17;
            this.lTorim.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label7
            // 
            this.label7.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(177, 38);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(40, 13);
            this.label7.TabIndex = 16;
            this.label7.Text = "טורים:";
            // 
            // checkedKeno0
            // 
            this.checkedKeno0.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.checkedKeno0.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.checkedKeno0.Items.AddRange(new object[] {
            "2 ש\"ח",
            "3 ש\"ח",
            "5 ש\"ח",
            "7 ש\"ח"});
            this.checkedKeno0.Location = new System.Drawing.Point(27, 8);
            this.checkedKeno0.Name = "checkedKeno0";
            this.checkedKeno0.Size = new System.Drawing.Size(40, 54);
            this.checkedKeno0.TabIndex = 15;
            this.checkedKeno0.SelectedIndexChanged += new System.EventHandler(this.checkedKeno_SelectedIndexChanged_1);
            // 
            // lYachas0
            // 
            this.lYachas0.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lYachas0.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lYachas0.Location = new System.Drawing.Point(308, 8);
            this.lYachas0.Name = "lYachas0";
            this.lYachas0.Size = new System.Drawing.Size(71, 16);
            this.lYachas0.TabIndex = 14;
            this.lYachas0.Text = "0";
            this.lYachas0.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lYachas
            // 
            this.lYachas.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lYachas.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lYachas.Location = new System.Drawing.Point(385, 8);
            this.lYachas.Name = "lYachas";
            this.lYachas.Size = new System.Drawing.Size(32, 16);
            this.lYachas.TabIndex = 13;
            this.lYachas.Text = "יחס:";
            this.lYachas.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lCost0
            // 
            this.lCost0.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lCost0.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lCost0.Location = new System.Drawing.Point(83, 5);
            this.lCost0.Name = "lCost0";
            this.lCost0.Size = new System.Drawing.Size(85, 23);
            this.lCost0.TabIndex = 11;
            this.lCost0.Text = "0.0";
            this.lCost0.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lCost
            // 
            this.lCost.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lCost.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lCost.Location = new System.Drawing.Point(181, 5);
            this.lCost.Name = "lCost";
            this.lCost.Size = new System.Drawing.Size(36, 23);
            this.lCost.TabIndex = 10;
            this.lCost.Text = "מחיר:";
            this.lCost.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lShita
            // 
            this.lShita.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lShita.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lShita.Location = new System.Drawing.Point(734, 33);
            this.lShita.Name = "lShita";
            this.lShita.Size = new System.Drawing.Size(48, 23);
            this.lShita.TabIndex = 9;
            this.lShita.Text = "שיטה:";
            this.lShita.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lShita0
            // 
            this.lShita0.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lShita0.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F);
            this.lShita0.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lShita0.Location = new System.Drawing.Point(262, 33);
            this.lShita0.Name = "lShita0";
            this.lShita0.Size = new System.Drawing.Size(476, 24);
            this.lShita0.TabIndex = 8;
            this.lShita0.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lTofes0
            // 
            this.lTofes0.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lTofes0.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lTofes0.Location = new System.Drawing.Point(235, 5);
            this.lTofes0.Name = "lTofes0";
            this.lTofes0.Size = new System.Drawing.Size(32, 23);
            this.lTofes0.TabIndex = 7;
            this.lTofes0.Text = "?";
            this.lTofes0.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lTofes
            // 
            this.lTofes.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lTofes.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lTofes.Location = new System.Drawing.Point(268, 5);
            this.lTofes.Name = "lTofes";
            this.lTofes.Size = new System.Drawing.Size(34, 23);
            this.lTofes.TabIndex = 6;
            this.lTofes.Text = "טופס";
            this.lTofes.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lComb0
            // 
            this.lComb0.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lComb0.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lComb0.Location = new System.Drawing.Point(423, 5);
            this.lComb0.Name = "lComb0";
            this.lComb0.Size = new System.Drawing.Size(115, 23);
            this.lComb0.TabIndex = 5;
            this.lComb0.Text = "0";
            this.lComb0.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lComb
            // 
            this.lComb.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lComb.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lComb.Location = new System.Drawing.Point(544, 5);
            this.lComb.Name = "lComb";
            this.lComb.Size = new System.Drawing.Size(52, 23);
            this.lComb.TabIndex = 4;
            this.lComb.Text = "צירופים:";
            this.lComb.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lKvoeim0
            // 
            this.lKvoeim0.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lKvoeim0.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lKvoeim0.Location = new System.Drawing.Point(602, 5);
            this.lKvoeim0.Name = "lKvoeim0";
            this.lKvoeim0.Size = new System.Drawing.Size(30, 23);
            this.lKvoeim0.TabIndex = 3;
            this.lKvoeim0.Text = "0";
            this.lKvoeim0.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lKvoeim
            // 
            this.lKvoeim.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lKvoeim.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lKvoeim.Location = new System.Drawing.Point(638, 5);
            this.lKvoeim.Name = "lKvoeim";
            this.lKvoeim.Size = new System.Drawing.Size(48, 23);
            this.lKvoeim.TabIndex = 2;
            this.lKvoeim.Text = "קבועים:";
            this.lKvoeim.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lMark0
            // 
            this.lMark0.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lMark0.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lMark0.Location = new System.Drawing.Point(692, 5);
            this.lMark0.Name = "lMark0";
            this.lMark0.Size = new System.Drawing.Size(31, 23);
            this.lMark0.TabIndex = 1;
            this.lMark0.Text = "0";
            this.lMark0.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lMark
            // 
            this.lMark.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lMark.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lMark.Location = new System.Drawing.Point(729, 5);
            this.lMark.Name = "lMark";
            this.lMark.Size = new System.Drawing.Size(55, 23);
            this.lMark.TabIndex = 0;
            this.lMark.Text = "מסומנים:";
            this.lMark.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.groupBoxbatim);
            this.panel1.Controls.Add(this.listPrivate);
            this.panel1.Controls.Add(this.listWeefs);
            this.panel1.Controls.Add(this.listBox2);
            this.panel1.Controls.Add(this.listBox1);
            this.panel1.Location = new System.Drawing.Point(370, 51);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(417, 410);
            this.panel1.TabIndex = 2;
            // 
            // groupBoxbatim
            // 
            this.groupBoxbatim.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBoxbatim.Controls.Add(this.numericUpDownC2);
            this.groupBoxbatim.Controls.Add(this.label6);
            this.groupBoxbatim.Controls.Add(this.numericUpDownC1);
            this.groupBoxbatim.Controls.Add(this.label5);
            this.groupBoxbatim.Controls.Add(this.numericUpDownB2);
            this.groupBoxbatim.Controls.Add(this.label4);
            this.groupBoxbatim.Controls.Add(this.numericUpDownB1);
            this.groupBoxbatim.Controls.Add(this.label3);
            this.groupBoxbatim.Controls.Add(this.numericUpDownA2);
            this.groupBoxbatim.Controls.Add(this.label2);
            this.groupBoxbatim.Controls.Add(this.numericUpDownA1);
            this.groupBoxbatim.Controls.Add(this.label1);
            this.groupBoxbatim.Location = new System.Drawing.Point(4, 378);
            this.groupBoxbatim.Name = "groupBoxbatim";
            this.groupBoxbatim.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.groupBoxbatim.Size = new System.Drawing.Size(410, 27);
            this.groupBoxbatim.TabIndex = 4;
            this.groupBoxbatim.TabStop = false;
            // 
            // numericUpDownC2
            // 
            this.numericUpDownC2.Enabled = false;
            this.numericUpDownC2.Location = new System.Drawing.Point(5, 7);
            this.numericUpDownC2.Margin = new System.Windows.Forms.Padding(0, 0, 0, 0);
            this.numericUpDownC2.Name = "numericUpDownC2";
            this.numericUpDownC2.Size = new System.Drawing.Size(28, 20);
            this.numericUpDownC2.TabIndex = 11;
            this.numericUpDownC2.ValueChanged += new System.EventHandler(this.numericUpDownC2_ValueChanged);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.label6.ForeColor = System.Drawing.Color.MediumVioletRed;
            this.label6.Location = new System.Drawing.Point(33, 9);
            this.label6.Margin = new System.Windows.Forms.Padding(0, 0, 0, 0);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(23, 13);
            this.label6.TabIndex = 10;
            this.label6.Text = "עד";
            // 
            // numericUpDownC1
            // 
            this.numericUpDownC1.Enabled = false;
            this.numericUpDownC1.Location = new System.Drawing.Point(56, 7);
            this.numericUpDownC1.Margin = new System.Windows.Forms.Padding(0, 3, 0, 3);
            this.numericUpDownC1.Name = "numericUpDownC1";
            this.numericUpDownC1.Size = new System.Drawing.Size(28, 20);
            this.numericUpDownC1.TabIndex = 9;
            this.numericUpDownC1.ValueChanged += new System.EventHandler(this.numericUpDownC1_ValueChanged);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.label5.ForeColor = System.Drawing.Color.MediumVioletRed;
            this.label5.Location = new System.Drawing.Point(84, 9);
            this.label5.Margin = new System.Windows.Forms.Padding(0, 0, 0, 0);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(40, 13);
            this.label5.TabIndex = 8;
            this.label5.Text = "בית ג";
            // 
            // numericUpDownB2
            // 
            this.numericUpDownB2.Enabled = false;
            this.numericUpDownB2.Location = new System.Drawing.Point(147, 7);
            this.numericUpDownB2.Margin = new System.Windows.Forms.Padding(0, 3, 0, 3);
            this.numericUpDownB2.Name = "numericUpDownB2";
            this.numericUpDownB2.Size = new System.Drawing.Size(28, 20);
            this.numericUpDownB2.TabIndex = 7;
            this.numericUpDownB2.ValueChanged += new System.EventHandler(this.numericUpDownB2_ValueChanged);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.label4.ForeColor = System.Drawing.Color.DarkCyan;
            this.label4.Location = new System.Drawing.Point(175, 9);
            this.label4.Margin = new System.Windows.Forms.Padding(0, 0, 0, 0);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(23, 13);
            this.label4.TabIndex = 6;
            this.label4.Text = "עד";
            // 
            // numericUpDownB1
            // 
            this.numericUpDownB1.Enabled = false;
            this.numericUpDownB1.Location = new System.Drawing.Point(198, 7);
            this.numericUpDownB1.Margin = new System.Windows.Forms.Padding(0, 0, 0, 0);
            this.numericUpDownB1.Name = "numericUpDownB1";
            this.numericUpDownB1.Size = new System.Drawing.Size(28, 20);
            this.numericUpDownB1.TabIndex = 5;
            this.numericUpDownB1.ValueChanged += new System.EventHandler(this.numericUpDownB1_ValueChanged);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.label3.ForeColor = System.Drawing.Color.DarkCyan;
            this.label3.Location = new System.Drawing.Point(226, 9);
            this.label3.Margin = new System.Windows.Forms.Padding(0, 0, 0, 0);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(41, 13);
            this.label3.TabIndex = 4;
            this.label3.Text = "בית ב";
            // 
            // numericUpDownA2
            // 
            this.numericUpDownA2.Enabled = false;
            this.numericUpDownA2.Location = new System.Drawing.Point(288, 7);
            this.numericUpDownA2.Margin = new System.Windows.Forms.Padding(0, 3, 0, 3);
            this.numericUpDownA2.Name = "numericUpDownA2";
            this.numericUpDownA2.Size = new System.Drawing.Size(28, 20);
            this.numericUpDownA2.TabIndex = 3;
            this.numericUpDownA2.ValueChanged += new System.EventHandler(this.numericUpDownA2_ValueChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.label2.ForeColor = System.Drawing.Color.Orange;
            this.label2.Location = new System.Drawing.Point(317, 9);
            this.label2.Margin = new System.Windows.Forms.Padding(0, 0, 0, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(23, 13);
            this.label2.TabIndex = 2;
            this.label2.Text = "עד";
            // 
            // numericUpDownA1
            // 
            this.numericUpDownA1.Enabled = false;
            this.numericUpDownA1.Location = new System.Drawing.Point(343, 7);
            this.numericUpDownA1.Margin = new System.Windows.Forms.Padding(0, 3, 0, 3);
            this.numericUpDownA1.Name = "numericUpDownA1";
            this.numericUpDownA1.Size = new System.Drawing.Size(28, 20);
            this.numericUpDownA1.TabIndex = 1;
            this.numericUpDownA1.ValueChanged += new System.EventHandler(this.numericUpDownA1_ValueChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.label1.ForeColor = System.Drawing.Color.Orange;
            this.label1.Location = new System.Drawing.Point(372, 9);
            this.label1.Margin = new System.Windows.Forms.Padding(0, 0, 3, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(42, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "בית א";
            // 
            // listPrivate
            // 
            this.listPrivate.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.listPrivate.Font = new System.Drawing.Font("Miriam Fixed", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.listPrivate.ItemHeight = 12;
            this.listPrivate.Location = new System.Drawing.Point(3, 308);
            this.listPrivate.Name = "listPrivate";
            this.listPrivate.Size = new System.Drawing.Size(410, 64);
            this.listPrivate.TabIndex = 3;
            this.listPrivate.SelectedIndexChanged += new System.EventHandler(this.listPrivate_SelectedIndexChanged);
            // 
            // listWeefs
            // 
            this.listWeefs.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.listWeefs.Font = new System.Drawing.Font("Miriam Fixed", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.listWeefs.ItemHeight = 12;
            this.listWeefs.Location = new System.Drawing.Point(3, 84);
            this.listWeefs.Name = "listWeefs";
            this.listWeefs.Size = new System.Drawing.Size(411, 160);
            this.listWeefs.TabIndex = 2;
            this.listWeefs.SelectedIndexChanged += new System.EventHandler(this.listWeefs_SelectedIndexChanged);
            // 
            // listBox2
            // 
            this.listBox2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.listBox2.Font = new System.Drawing.Font("Miriam Fixed", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.listBox2.ItemHeight = 12;
            this.listBox2.Location = new System.Drawing.Point(3, 250);
            this.listBox2.Name = "listBox2";
            this.listBox2.Size = new System.Drawing.Size(410, 52);
            this.listBox2.TabIndex = 1;
            this.listBox2.SelectedIndexChanged += new System.EventHandler(this.listBox2_SelectedIndexChanged);
            // 
            // listBox1
            // 
            this.listBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.listBox1.Font = new System.Drawing.Font("Miriam Fixed", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.listBox1.ItemHeight = 12;
            this.listBox1.Location = new System.Drawing.Point(4, 3);
            this.listBox1.Name = "listBox1";
            this.listBox1.Size = new System.Drawing.Size(411, 76);
            this.listBox1.TabIndex = 0;
            this.listBox1.SelectedIndexChanged += new System.EventHandler(this.listBox1_SelectedIndexChanged);
            // 
            // bClean
            // 
            this.bClean.BackColor = System.Drawing.Color.DarkGreen;
            this.bClean.ForeColor = System.Drawing.Color.White;
            this.bClean.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.bClean.Location = new System.Drawing.Point(712, 467);
            this.bClean.Name = "bClean";
            this.bClean.Size = new System.Drawing.Size(75, 23);
            this.bClean.TabIndex = 20;
            this.bClean.Text = "נקה";
            this.bClean.UseVisualStyleBackColor = false;
            this.bClean.Click += new System.EventHandler(this.bClean_Click);
            // 
            // button2
            // 
            this.button2.BackColor = System.Drawing.Color.DarkGreen;
            this.button2.ForeColor = System.Drawing.Color.White;
            this.button2.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.button2.Location = new System.Drawing.Point(631, 467);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(75, 23);
            this.button2.TabIndex = 21;
            this.button2.Text = "הדפס";
            this.button2.UseVisualStyleBackColor = false;
            this.button2.Click += new System.EventHandler(this.button2_Click);
            // 
            // lDisplay
            // 
            this.lDisplay.BackColor = System.Drawing.Color.DarkGreen;
            this.lDisplay.ForeColor = System.Drawing.Color.White;
            this.lDisplay.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lDisplay.Location = new System.Drawing.Point(548, 467);
            this.lDisplay.Name = "lDisplay";
            this.lDisplay.Size = new System.Drawing.Size(75, 23);
            this.lDisplay.TabIndex = 22;
            this.lDisplay.Text = "תצוגה";
            this.lDisplay.UseVisualStyleBackColor = false;
            this.lDisplay.Click += new System.EventHandler(this.lDisplay_Click);
            // 
            // bCheck
            // 
            this.bCheck.BackColor = System.Drawing.Color.DarkGreen;
            this.bCheck.ForeColor = System.Drawing.Color.White;
            this.bCheck.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.bCheck.Location = new System.Drawing.Point(452, 467);
            this.bCheck.Name = "bCheck";
            this.bCheck.Size = new System.Drawing.Size(87, 23);
            this.bCheck.TabIndex = 23;
            this.bCheck.Text = "בדיקת זכיות";
            this.bCheck.UseVisualStyleBackColor = false;
            this.bCheck.Click += new System.EventHandler(this.bCheck_Click);
            // 
            // printDialog1
            // 
            this.printDialog1.AllowPrintToFile = false;
            this.printDialog1.AllowSomePages = true;
            this.printDialog1.ShowNetwork = false;
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.Filter = "קבצי 50 מיליון|*.m50";
            this.openFileDialog1.RestoreDirectory = true;
            this.openFileDialog1.FileOk += new System.ComponentModel.CancelEventHandler(this.openFileDialog1_FileOk);
            // 
            // saveFileDialog1
            // 
            this.saveFileDialog1.Filter = "קבצי 50 מיליון|*.m50";
            this.saveFileDialog1.RestoreDirectory = true;
            this.saveFileDialog1.FileOk += new System.ComponentModel.CancelEventHandler(this.saveFileDialog1_FileOk);
            // 
            // mainMenu1
            // 
            this.mainMenu1.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.menuItem1,
            this.menuItem3,
            this.menuAdd2lib2,
            this.menuImport,
            this.menuReadCsv,
            this.menuItem2});
            // 
            // menuItem1
            // 
            this.menuItem1.Index = 0;
            this.menuItem1.Text = "מדפסת";
            this.menuItem1.Click += new System.EventHandler(this.itemPrinter_Click);
            // 
            // menuItem3
            // 
            this.menuItem3.Index = 1;
            this.menuItem3.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.menuRead,
            this.menuSave});
            this.menuItem3.Text = "קבצים";
            // 
            // menuRead
            // 
            this.menuRead.Index = 0;
            this.menuRead.Text = "קרא";
            this.menuRead.Click += new System.EventHandler(this.menuRead_Click);
            // 
            // menuSave
            // 
            this.menuSave.Index = 1;
            this.menuSave.Text = "שמור";
            this.menuSave.Click += new System.EventHandler(this.menuSave_Click);
            // 
            // menuAdd2lib2
            // 
            this.menuAdd2lib2.Index = 2;
            this.menuAdd2lib2.Text = "הוסף שיטה";
            this.menuAdd2lib2.Click += new System.EventHandler(this.menuAdd2lib2_Click);
            // 
            // menuImport
            // 
            this.menuImport.Index = 3;
            this.menuImport.Text = "יבוא טורים";
            this.menuImport.Click += new System.EventHandler(this.menuImport_Click);
            // 
            // menuReadCsv
            // 
            this.menuReadCsv.Index = 4;
            this.menuReadCsv.Text = "קרא CSV";
            this.menuReadCsv.Click += new System.EventHandler(this.menuReadCvv_Click);
            // 
            // menuItem2
            // 
            this.menuItem2.Index = 5;
            this.menuItem2.Text = "שמור CSV";
            this.menuItem2.Click += new System.EventHandler(this.menuItem2_Click);
            // 
            // openDatFileDialog
            // 
            this.openDatFileDialog.DefaultExt = "dat";
            this.openDatFileDialog.Filter = "קבצי DAT|*.DAT";
            this.openDatFileDialog.ReadOnlyChecked = true;
            this.openDatFileDialog.RestoreDirectory = true;
            this.openDatFileDialog.Title = "קבצי DAT";
            this.openDatFileDialog.FileOk += new System.ComponentModel.CancelEventHandler(this.openDatFileDialog_FileOk);
            // 
            // check1
            // 
            this.check1.AutoSize = true;
            this.check1.BackColor = System.Drawing.Color.DarkSlateGray;
            this.check1.ForeColor = System.Drawing.Color.White;
            this.check1.Location = new System.Drawing.Point(335, 471);
            this.check1.Name = "check1";
            this.check1.Size = new System.Drawing.Size(111, 17);
            this.check1.TabIndex = 6;
            this.check1.Text = "הדפס טור בטופס";
            this.check1.UseVisualStyleBackColor = false;
            this.check1.Visible = false;
            // 
            // openFileDialogCsv
            // 
            this.openFileDialogCsv.DefaultExt = "Csv";
            this.openFileDialogCsv.FileName = "openFileDialogCsv";
            this.openFileDialogCsv.Filter = "Csv Files|*.Csv";
            this.openFileDialogCsv.ReadOnlyChecked = true;
            this.openFileDialogCsv.RestoreDirectory = true;
            this.openFileDialogCsv.FileOk += new System.ComponentModel.CancelEventHandler(this.openFileDialogCvv_FileOk);
            // 
            // saveFileDialogCSVBriviza
            // 
            this.saveFileDialogCSVBriviza.DefaultExt = "Csv";
            this.saveFileDialogCSVBriviza.Filter = "Csv Files|*.Csv";
            this.saveFileDialogCSVBriviza.RestoreDirectory = true;
            this.saveFileDialogCSVBriviza.FileOk += new System.ComponentModel.CancelEventHandler(this.saveFileDialogCSVBriviza_FileOk);
            // 
            // FLoto
            // 
            this.ClientSize = new System.Drawing.Size(784, 581);
            this.Controls.Add(this.check1);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.pMaster);
            this.Controls.Add(this.pShita);
            this.Controls.Add(this.bCheck);
            this.Controls.Add(this.lDisplay);
            this.Controls.Add(this.bClean);
            this.Controls.Add(this.button2);
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(800, 620);
            this.Menu = this.mainMenu1;
            this.MinimumSize = new System.Drawing.Size(800, 620);
            this.Name = "FLoto";
            this.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.pMaster.ResumeLayout(false);
            this.pMaster.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupHazak.ResumeLayout(false);
            this.groupRavHagralot.ResumeLayout(false);
            this.pShita.ResumeLayout(false);
            this.pShita.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.groupBoxbatim.ResumeLayout(false);
            this.groupBoxbatim.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownC2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownC1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownB2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownB1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownA2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownA1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

		}
		#endregion

        /// <summary>
        /// Clears btfa after the base closing logic, dropping the list's references to the slip
        /// buttons.
        /// </summary>
        protected override void OnClosing(CancelEventArgs e)
        {
            base.OnClosing(e);
            btfa.Clear();
        }
        /// <summary>
        /// Polling loop on the background thread. Each second it copies three status checks from f1
        /// into plain fields that button2_Click reads; no lock is taken. connect is set when
        /// f1.isOk() returns false.
        /// </summary>
        private void zed()
        {
            
            while(!IsDisposed)
            {
                System.Threading.Thread.Sleep(1000);
                connect=!f1.isOk();
                ver=f1.clock.getV();
                // manoy is also set whenever stsrt.id is below 32*1000 = 32000.
                manoy=f1.clock.getN() || stsrt.id<32*1000;
           }
            
        }

        /// <summary>
        /// Resets every picked number and strong number. It walks seder and aHazak before zeroing
        /// maxSidori and hazakNum, since those counts bound the loops. It also nulls the static
        /// torim and hazakim, which affects every open window.
        /// </summary>
        internal void clean()
        {
            hazakim = null;
            torim = null;
            for (int i = 0; i < maxSidori; i++)
            {
                lb[seder[i]].k = false;
                lb[seder[i]].a = false;
                lb[seder[i]].b = false;
                lb[seder[i]].c = false;
                lb[seder[i]].sidori = 0;
                lb[seder[i]].Refresh();
            }
            maxSidori = 0;
            for (int i = 0; i < hazakNum; i++)
            {//הכי חזק
                hazak[aHazak[i]].sidori = 0;
                hazak[aHazak[i]].Refresh();
            }
            hazakNum = 0;
        }
        /// <summary>
        /// Two passes: it first copies the fixed numbers, in pick order, into a buffer sized
        /// maxSidori, then trims it to the count found. For picks 3, 9, 12 with only 9 fixed it
        /// returns {9}; with no fixed numbers it returns an empty array.
        /// </summary>
        internal byte[] getKArray()
        {
            byte[] k1 = new byte[maxSidori];
            int size = 0;
            for (int i = 0; i < maxSidori; i++)
            {
                if (lb[seder[i]].k)
                {
                    k1[size] = (byte)lb[seder[i]].num;
                    size++;
                }
            }
            byte[] ret = new byte[size];
            for (int i = 0; i < size; i++)
            {
                ret[i] = k1[i];
            }
            return ret;
        }
        /// <summary>
        /// Returns the picks that carry no fixed flag and no group flag, in pick order. For picks
        /// 4, 7, 2 where 7 is fixed and 2 is in group a, the result is {4}.
        /// </summary>
        internal byte[] getFreeArray()
        {
            byte[] a = new byte[maxSidori];
            int size = 0;
            for (int i = 0; i < maxSidori; i++)
            {//חדשים בלבד
                if ((!lb[seder[i]].k) && (!lb[seder[i]].a) && (!lb[seder[i]].b) && (!lb[seder[i]].c)   )
                {
                    a[size] = (byte)lb[seder[i]].num;
                    size++;
                }
            }
            byte[] ret = new byte[size];
            for (int i = 0; i < size; i++)
            {
                ret[i] = a[i];
            }
            return ret;
        }
        /// <summary>
        /// Counts fixed numbers among the picks only; flags on unpicked buttons are not counted.
        /// </summary>
        internal int getK()
        {//סופר קבועים
            int k = 0;
            for (int i = 0; i < maxSidori; i++)
            {
                if (lb[seder[i]].k)
                {
                    k++;
                }
            }
            return k;
        }
        /// <summary>
        /// Refills listBox1. The getBaytNum call also resets all six spinners to 0, so getTnSize
        /// returns 0 for the rest of this method.
        /// </summary>
        private void buildListBox1()
        {
            listBox1.Items.Clear();
            int n = getBaytNum() ;//מס מספרים בבתים
            // Adds a leading entry either when slip size 1 is chosen and there are more picks than
            // fixed plus condition numbers, or when picks minus fixed minus grouped numbers is at
            // least ident. Example: ident 6, 10 picks, 2 fixed and 1 grouped gives 7 ≥ 6, so the
            // entry is added.
            if ((maxSidori >= ident && currentTofes == 1 && maxSidori > (getK() + getTnSize())) || ((maxSidori - getK() - getBaytNum()) >= ident))
            {
                string item = (maxSidori - getK() - getTnSize()-n).ToString().PadRight(3) + "מספרים  תנאי "
                                + currentTofes + "  מובטח " + currentTofes+",  ב"+over.meal(maxSidori - getK()-getTnSize() -n, currentTofes)+"   "
                                + f1.laJola.retzef[ident];
                listBox1.Items.Add(item);
            }
            //לא כולל תנאי
            string[] st = f1.laJola.listRange(maxSidori - getK()-getTnSize()-n, currentTofes, 5, 1);
            listBox1.Items.AddRange(st);
        }
        /// <summary>
        /// Adds or removes a strong number using the same append-and-compact scheme that
        /// LButt_MouseUp uses for seder, with aHazak, hazakNum and each button's sidori.
        /// </summary>
        private void LHazak_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            LButt b = (LButt)sender;
            if (b.sidori == 0)
            {
                aHazak[hazakNum] = (byte)b.num;
                hazakNum++;
                b.sidori = hazakNum;
                b.Refresh();
            }
            else
            {//טור מסומן, מתבצעים שינויים
                // Closes the gap left by the removed number. With aHazak {3,5,1}, removing 5
                // (sidori 2) copies 1 into slot 1 and lowers its sidori from 3 to 2, and hazakNum
                // becomes 2.
                for (int i = b.sidori; i < hazakNum; i++)
                {//לחלאים מהמספר שבוטל, הסדר שלהם קטן ב 1
                    aHazak[i - 1] = aHazak[i];
                    hazak[aHazak[i-1]].sidori--;
                    hazak[aHazak[i-1]].Refresh();
                }
                hazakNum--;
                b.sidori = 0;
                b.k = false;
                b.tag = 0;
                b.Refresh();
            }
            // Only the 37-number game at slip size 7 prices by strong numbers, so only there does
            // a change of strong numbers need a price refresh.
            if(Name=="לוטו 37" && getShitaTofesSize()==7)
            {
                lCost0.Text=getCost();
                lTorim.Text = "" + getTorNum();
                lYachas0.Text=getYachasSt();
            }
        }

        /// <summary>
        /// Multiplies over.meal(count, first spinner value) for each non-empty group, so with no
        /// groups the result is 1. It computes in long and casts the result to int.
        /// </summary>
        internal int getTnTorim()
        {
            long tn=1;
            if (numA > 0)
            {
                tn = tn * over.meal(numA, (int)this.numericUpDownA1.Value);
            }
            if (numB > 0)
            {
                tn = tn * over.meal(numB, (int)this.numericUpDownB1.Value);
            }
            if (numC > 0)
            {
                tn = tn * over.meal(numC, (int)this.numericUpDownC1.Value);
            }
            return (int)tn;
        }

        /// <summary>
        /// Returns the numbers in group 1 (a), 2 (b) or 3 (c) in ascending order, or null for an
        /// empty group. The array is sized from numA, numB or numC, so those counts must be current
        /// from getBaytNum.
        /// </summary>
        internal byte[] buildBayt(byte x)
        {
            byte[] ret=null;
            if(x==1)
            {
                ret=new byte[this.numA];
            }
            if (x == 2)
            {
                ret = new byte[this.numB];
            }
            if (x == 3)
            {
                ret = new byte[this.numC];
            }
            if (ret.Length == 0) return null;
            int i = 0;
            for (byte b = 1; b < this.length + 1; b++)
            {
                if (x==1 && lb[b].a)
                {//בית א
                    ret[i] = b;
                    i++;
                }
                if (x == 2 && lb[b].b)
                {//בית ב
                    ret[i] = b;
                    i++;
                }
                if (x == 3 && lb[b].c)
                {//בית ג
                    ret[i] = b;
                    i++;
                }

            }
            return ret;
        }

        /// <summary>
        /// Recounts the three groups over the whole board, then sets each spinner pair's maximum
        /// before resetting its value to 0 and enabling it only for a non-empty group. It returns
        /// the total of grouped numbers.
        /// </summary>
        private int getBaytNum()
        {//מס מספרים בבתים
            numA = 0;
            numB = 0;
            numC = 0;
            for (int i = 1; i < this.length + 1; i++)
            {
                if (lb[i].a)
                {//בית א
                    numA++;
                }
                if (lb[i].b)
                {
                    numB++;
                }
                if (lb[i].c)
                {
                    numC++;
                }
            }
            this.numericUpDownA1.Maximum = numA;
            this.numericUpDownA2.Maximum = numA;
            this.numericUpDownB1.Maximum = numB;
            this.numericUpDownB2.Maximum = numB;
            this.numericUpDownC1.Maximum = numC;
            this.numericUpDownC2.Maximum = numC;
            // Writing Value raises each spinner's ValueChanged handler, which recomputes slip
            // size, price, lines and ratio.
            this.numericUpDownA1.Value = 0;
            this.numericUpDownA2.Value = 0;
            this.numericUpDownB1.Value =0;
            this.numericUpDownB2.Value = 0;
            this.numericUpDownC1.Value =0;
            this.numericUpDownC2.Value = 0;
            this.numericUpDownA1.Enabled = numA > 0;
            this.numericUpDownA2.Enabled = numA > 0;
            this.numericUpDownB1.Enabled = numB > 0;
            this.numericUpDownB2.Enabled = numB > 0;
            this.numericUpDownC1.Enabled = numC > 0;
            this.numericUpDownC2.Enabled = numC > 0;
            return numA + numB + numC;
        }

        /// <summary>
        /// Mouse handler for number buttons. A click in the top strip sets a group, a click in the
        /// bottom-right corner toggles the fixed flag, and a click anywhere else adds or removes
        /// the number. The summary and all four lists are then rebuilt.
        /// </summary>
        private void LButt_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            #region //מאתחל הדפסת טור
            // Any click discards imported lines and strong numbers, so sizing falls back to the
            // picks.
            torim = null;
            hazakim = null;
            #endregion

            LButt b = (LButt)sender;
            // Top 13 px strip: X ≤ 12 toggles group c, X ≤ 22 group b, X ≤ 32 group a. It acts
            // only on picked numbers. Turning a group on clears the other two and sets tag to 1, 2
            // or 3; turning it off leaves tag unchanged.
            if (e.Y < 13)
            {
                #region // לחצו על מסך ללא אזור אסור למספר, בדיקת לחיצה על הרלוונטי
                if (b.sidori > 0)
                {
                    if (e.X <= 12)
                    {
                        b.c = !b.c;
                        if (b.c)
                        {
                            b.b = false;
                            b.a = false;
                            b.tag = 3;
                        }
                        b.Refresh();
                    }
                    else if (e.X <= 22)
                    {
                        b.b = !b.b;
                        if (b.b)
                        {
                            b.a = false;
                            b.c = false;
                            b.tag = 2;
                        }
                        b.Refresh();
                    }
                    else if (e.X <= 32)
                    {
                        b.a = !b.a;
                        if (b.a)
                        {
                            b.b = false;
                            b.c = false;
                            b.tag = 1;
                        }
                        b.Refresh();
                    }
                }
                #endregion
            }
            else
            {

                #region//לחיצה רגילה
                // The bottom-right corner, the last 10 px of width and 12 px of height, toggles
                // the fixed flag, but only on a picked number whose button allows it (isK).
                if (
                    (b.isK)
                    &&
                    (e.X >= b.Size.Width - 10)
                    &&
                    e.Y >= b.Size.Height - 12
                   )
                {
                    //לחיצה על קבוע בהכנסה לקובייה
                    if (b.sidori > 0)
                    {
                        b.k = !b.k;
                        b.Refresh();
                    }
                }
                else
                {
                    // Appends the number to seder and gives it its 1-based position as sidori.
                    if (b.sidori == 0)
                    {//המספר לא קיים, מבצעים הכנסה          
                        seder[maxSidori] = (byte)b.num;
                        maxSidori++;
                        b.sidori = maxSidori;
                        b.Refresh();
                    }
                    else
                    {//טור מסומן, מתבצעים שינויים
                        // Removal shifts every later pick one slot left. For seder {4,7,2},
                        // removing 7 (sidori 2) moves 2 into slot 1 and lowers its sidori to 2,
                        // and maxSidori becomes 2. All flags on the removed button are cleared.
                        int i;
                        for (i = b.sidori; i < maxSidori; i++)
                        {//לחלאים מהמספר שבוטל, הסדר שלהם קטן ב 1
                            seder[i - 1] = seder[i];
                            lb[seder[i - 1]].sidori--;
                            lb[seder[i - 1]].Refresh();
                        }
                        maxSidori--;
                        b.sidori = 0;
                        b.k = false;
                        b.c = false;
                        b.b = false;
                        b.a = false;
                        b.tag = 0;
                        b.Refresh();
                    }
                }
                #endregion
            }

            #region //מעדכן סרגל בגבינג תיבות, נבחר או מסומן
            // The pick set changed, so the chosen method, slip size, price, line count and ratio
            // are blanked and shita.tofes is zeroed until a list entry is chosen again.
            this.lMark0.Text = maxSidori.ToString();
            this.lKvoeim0.Text = "" + getK();
            // Counts the grouped numbers and resets all spinners to 0; the lists below are built
            // for picks minus fixed minus grouped numbers.
            int numInBayt = getBaytNum();
            lComb0.Text = "" + over.meal(maxSidori, ident);
            lShita0.Text="";
            lTofes0.Text="";
            lCost0.Text="";
            lTorim.Text = "";
            lYachas0.Text="";
            listBox1.Items.Clear();
            shita.tofes=0;
            buildListBox1();
            string[] st = f1.laJola.listRange(maxSidori - getK() - numInBayt, currentTofes, 5, -1);
            listBox2.Items.Clear();
            listBox2.Items.AddRange(st);

            // Weefs tables are used only for slip sizes below 11.
            if (currentTofes < 11)
            {
                st = weefs.listRange(maxSidori - getK() - numInBayt, currentTofes, 5);
                listWeefs.Items.Clear();
                listWeefs.Items.AddRange(st);
            }
            st = myLib.getList(currentTofes, maxSidori - getK() - numInBayt);
            listPrivate.Items.Clear();
            listPrivate.Items.AddRange(st);
            #endregion
        }
        /// <summary>
        /// Builds the displayed price as a string with two decimals. Keno multiplies a size factor,
        /// a base price, a multi-draw multiplier and the line count. Other games use over.meal with
        /// the slip size from getTofesSize, then the strong-number rule and the double option.
        /// </summary>
        internal string getCost()
        {
            double cs=0.0;
            #region // החזר מחיר כמחרוזת
            // Multiplier from checkRavHagralot (1 when nothing is selected), base price from
            // checkedKeno0, and a factor per slip size from price. Example: size 8 → 8, base index
            // 2 → 5, multi-draw index 1 → 10, one line: 8*5*10*1 = 400.00. Any exception inside
            // the try returns "0.00".
            if (Name.Equals("קינו"))
            {
                int db=1;
                if(checkRavHagralot.SelectedIndex>-1)
                {
                    db=this.hagralotNum[checkRavHagralot.SelectedIndex];
                }
                int[] ema = { 2, 3, 5, 7 };
                int firstPrice = ema[checkedKeno0.SelectedIndex];
                costIdent = firstPrice;
                int[] price = {0,0,0,0,0,0,0,1,8,36,0,0,0};
                
                
                try
                {
                    int currentTofesPrice = getTofesSize();
                    int coster = 0;
                    if (currentTofesPrice < 13)
                        coster = price[currentTofesPrice];

                    // getTorNum(lShita0.Text) also refreshes the cached torNum that callers then
                    // show in lTorim.
                    return (coster * firstPrice * db * getTorNum(lShita0.Text)).ToString("f2");
                }
                catch { }
                return cs.ToString("f2");
            }
            else
            {
                // When the slip is smaller than ident it uses over.meal(length - size, ident -
                // size); otherwise over.meal(size, ident). Either result is multiplied by
                // costIdent and the line count. For "לוטו 37" at size 8: over.meal(8, 6) * 3 *
                // lines.
                if (getTofesSize() < ident)
                {
                    cs = over.meal(length - getTofesSize(), ident - getTofesSize()) * costIdent * getTorNum(lShita0.Text);
                }
                else
                {
                    cs = over.meal(getTofesSize(), ident) * costIdent * getTorNum(lShita0.Text);
                }
                // The 37-number game at slip size 7 prices by strong numbers instead: with 4
                // strong numbers and 1 line, 7*4*1*3 = 84.00. With 3 or fewer strong numbers the
                // price is 0.
                if (Name == "לוטו 37" && getTofesSize() == 7)
                {
                    if (hazakNum > 3)
                    {
                        cs = 7 * hazakNum * getTorNum(lShita0.Text) * costIdent;
                    }
                    else cs = 0;
                }
                if (checkDouble.Checked)
                {
                    cs = cs * 2;
                }
                return cs.ToString("f2");
            }
            #endregion
        }
        /// <summary>
        /// Same formulas as getCost but returns the raw double and sizes the slip with
        /// getShitaTofesSize, that is from shita rather than currentTofes. getYachasSt divides by
        /// this value. The keno branch has no try.
        /// </summary>
        internal double getCost0()
        {//מחיר גולמי - לצורך ידוא יחס
            double cs=0.0;
            #region
            if (Name.Equals("קינו"))
            {
                int[] ema = { 2, 3, 5, 7 };
                int db=1;
                if(checkRavHagralot.SelectedIndex>-1)
                {
                    db=this.hagralotNum[checkRavHagralot.SelectedIndex];
                }
                int firstPrice = ema[checkedKeno0.SelectedIndex];
                costIdent = firstPrice;
                int[] price = { 0, 0, 0, 0, 0, 0, 0, 1, 8, 36, 0, 0, 0 };
                int currentTofesPrice = getShitaTofesSize();
                int coster = 0;
                if (currentTofesPrice < 13)
                    coster = price[currentTofesPrice];

                return (coster * firstPrice * db * getTorNum(lShita0.Text)); 
            }
            if (getShitaTofesSize() < ident)
            {
                cs= over.meal(length - getShitaTofesSize(), ident - getShitaTofesSize()) * costIdent * getTorNum(lShita0.Text);
            }
            else
            {
                cs= over.meal(getShitaTofesSize(), ident) * costIdent * getTorNum(lShita0.Text);
            }
            if (Name == "לוטו 37" && getShitaTofesSize() == 7)
            {
                if(hazakNum>3)
                {
                    cs = 7 * hazakNum * getTorNum(lShita0.Text) * costIdent;
                }
                else cs=0;
            }

            if(checkDouble.Checked)
            {
                cs = cs * 2;
            }
            return cs ;
            #endregion
        }

        /// <summary>
        /// Switches slip size. weefs becomes null from size 11 up, so listWeefs stays empty there.
        /// The three method lists are refilled from the cached group counts (getTnLength) and the
        /// current method selection is cleared.
        /// </summary>
        private void buttonTf_Click(object sender, System.EventArgs e)
		{
            currentTofes = ((ButtonTf)sender).tofes;
            if (currentTofes < 11)
            {
                weefs = Weefs.weefs[currentTofes];
            }
            else weefs = null;
            this.buildListBox1();
            string[] st = f1.laJola.listRange(maxSidori - getK() - getTnLength(), ((ButtonTf)sender).tofes, 7, -1);
            listBox2.Items.Clear();
            listBox2.Items.AddRange(st);

            listWeefs.Items.Clear();
            if (weefs != null)
            {
                st = weefs.listRange(maxSidori - getK() - getTnLength(), ((ButtonTf)sender).tofes, 7);
                listWeefs.Items.AddRange(st);
            }
            st = myLib.getList(((ButtonTf)sender).tofes, maxSidori - getK() - getTnLength());
            listPrivate.Items.Clear();
            listPrivate.Items.AddRange(st);

            this.lShita0.Text = "";
            shita.tofes=0;
            this.lTofes0.Text="";
            this.lCost0.Text="";
            lTorim.Text = "";
            lYachas0.Text="";

		}

        /// <summary>
        /// Reads the digits that follow the second "ב" in a method's text and multiplies them by
        /// getTnTorim. In the listBox1 header the first "ב" falls inside "מובטח" and the second one
        /// precedes the count, so "..., ב28" with no groups gives 28. Empty text or no digits gives
        /// just getTnTorim.
        /// </summary>
        private int getTorNum(string st)
        {
            #region
            string y = "";
            if (st!="")
            {
                int i1 = st.IndexOf("ב") + 1;
                i1 = st.IndexOf("ב", i1) + 1;
                for (; st[i1] >= '0' && st[i1] <= '9'; i1++)
                {
                    y = y + st[i1];
                }
            }
            int i3 = this.getTnTorim();
            if (y != "")
            {
                torNum = Convert.ToInt32(y) * i3;
            }
            else
                torNum = i3;
            return torNum;
            #endregion
        }

        /// <summary>
        /// Returns the cached value only, so it is current only after a getTorNum(string) call,
        /// which getCost makes.
        /// </summary>
        internal int getTorNum()
        {
            return torNum;
        }

        /// <summary>
        /// Ratio text "1:x", where x = over.meal(maxSidori, ident) divided by getCost0()/costIdent.
        /// Example: 28 over 7 gives "1:4.00". For "לוטו 37" at size 7 the numerator is multiplied
        /// by hazakNum, and with 3 or fewer strong numbers the text is empty.
        /// </summary>
        private string getYachasSt()
        {
            #region //מחזיר יחס

            if(Name=="לוטו 37" && getShitaTofesSize()==7)
            {
                if (hazakNum > 3)
                {
                    return "1:" + ((double)((over.meal(maxSidori, ident)*hazakNum) / (getCost0() / costIdent))).ToString("f2");
                }
                return "";
            }
            return  "1:" + (((double)over.meal(maxSidori, ident)) / (getCost0() / costIdent)).ToString("f2");

            #endregion
        }

        /// <summary>
        /// Each of the four method lists clears the selection in the other three, so only one
        /// source is active at a time. Clearing raises SelectedIndexChanged on those lists with
        /// index -1, which the early return ignores.
        /// </summary>
        private void listPrivate_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            #region // מבטל בחירות באינדקסים אחרים
            if (listPrivate.SelectedIndex==-1) return;
			int i=listBox2.SelectedIndex;
			if(i>-1) {listBox2.SetSelected(i,false);}
			i=listBox1.SelectedIndex;
			if(i>-1) {listBox1.SetSelected(i,false);}
			i=listWeefs.SelectedIndex;
			if(i>-1) {listWeefs.SetSelected(i,false);}
			#endregion
			// getCost reads getTofesSize, which does not depend on shita, so it may run before
			// shita is filled. getYachasSt reads getShitaTofesSize and therefore runs last.
			lShita0.Text=(string)listPrivate.Items[listPrivate.SelectedIndex] ;
            int shitaTofesSize = getTofesSize();
            this.lTofes0.Text = "" + shitaTofesSize;
            string cst = getCost();
            lCost0.Text = cst+" שח";
            lTorim.Text = "" + getTorNum();
            #region
            shita.source="private";
			shita.n=maxSidori-getK()-getTnLength();
			// Stores the slip size net of fixed and condition numbers, so getShitaTofesSize adds
			// them back.
			shita.tofes=shitaTofesSize-getK()-getTnSize();
            // Only the first two values of the parsed method text are used, as movtach and tnay.
            int[] arr = LaJola.getXyz(lShita0.Text);
			shita.movtach=arr[0];
			shita.tnay=arr[1];
			#endregion
            lYachas0.Text=getYachasSt();
		}

        private void listWeefs_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (listWeefs.SelectedIndex == -1) return;
            #region // מבטל בחירות באינדקסים אחרים
            int i = listBox2.SelectedIndex;
			if(i>-1) {listBox2.SetSelected(i,false);}
			i=listBox1.SelectedIndex;
			if(i>-1) {listBox1.SetSelected(i,false);}
            i = listPrivate.SelectedIndex;
			if(i>-1) {listPrivate.SetSelected(i,false);}
			#endregion
			// For Weefs entries the slip size is the chosen currentTofes.
			lShita0.Text=(string)listWeefs.Items[listWeefs.SelectedIndex];
			shita.source="Weefs";
			shita.n=maxSidori-getK()-getTnLength();
			shita.tofes=currentTofes;
			int[] arr = LaJola.getXyz(lShita0.Text);
			shita.movtach=arr[0];
			shita.tnay=arr[1];
            int shitaTofesSize = getTofesSize();
            this.lTofes0.Text = "" + shitaTofesSize;
            string cst = getCost();
            lTorim.Text = "" + getTorNum();
            this.lCost0.Text = cst+" שח";
            lYachas0.Text=getYachasSt();
        }

        /// <summary>
        /// Selecting a listBox1 entry records the parsed first value as tnay and caps movtach at
        /// the slip size. When they are equal the source becomes "Tolaat". Example: slip 6 with a
        /// parsed value of 7 gives movtach 6 and source "Tolaat".
        /// </summary>
        private void listBox1_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (listBox1.SelectedIndex == -1) return;
            #region // מבטל בחירות באינדקסים אחרים
            int i = listBox2.SelectedIndex;
            if (i > -1) { listBox2.SetSelected(i, false); }
            i = listWeefs.SelectedIndex;
            if (i > -1) { listWeefs.SetSelected(i, false); }
            i = listPrivate.SelectedIndex;
            if (i > -1) { listPrivate.SetSelected(i, false); }
            #endregion
            lShita0.Text = (string)listBox1.Items[listBox1.SelectedIndex];
			shita.source="LaJola";
			shita.n=maxSidori-getK()-getTnLength();
			shita.tofes=currentTofes;
            int[] arr = LaJola.getXyz(lShita0.Text);
			shita.movtach=arr[0];
            shita.tnay = shita.movtach;
			if(shita.movtach>shita.tofes)
				shita.movtach=shita.tofes;
			if(shita.movtach==shita.tofes)
				shita.source="Tolaat";
            int shitaTofesSize = getTofesSize();
            this.lTofes0.Text = "" + shitaTofesSize;
            string cst = getCost();
            this.lCost0.Text = cst+" שח";
            lTorim.Text = "" + getTorNum();
            lYachas0.Text=getYachasSt();
        }

        /// <summary>
        /// For listBox2 entries the slip size itself comes from the parsed text, and movtach is set
        /// equal to it.
        /// </summary>
        private void listBox2_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (listBox2.SelectedIndex == -1) return;
            #region // מבטל בחירות באינדקסים אחרים
            int i = listBox1.SelectedIndex;
            if(i>-1) {listBox1.SetSelected(i,false);}
			i = listWeefs.SelectedIndex;
			if(i>-1) {listWeefs.SetSelected(i,false);}
            i = listPrivate.SelectedIndex;
			if(i>-1) {listPrivate.SetSelected(i,false);}
			#endregion
			lShita0.Text=(string)listBox2.Items[listBox2.SelectedIndex];
			shita.source="RLaJola";
			shita.n=maxSidori-getK()-getTnLength();
            int[] arr = LaJola.getXyz(lShita0.Text);
			shita.tofes=arr[0];
			shita.tnay=arr[1];
			shita.movtach=shita.tofes;
            int shitaTofesSize = getTofesSize();
            this.lTofes0.Text = "" + shitaTofesSize;
            string cst = getCost();
            this.lCost0.Text = cst+" שח";
            lTorim.Text = "" + getTorNum();
            lYachas0.Text=getYachasSt();
        }

        /// <summary>
        /// Resets picks, strong numbers, imports and summary labels. The double option is cleared
        /// through Checked, which does not raise its Click handler, so no recompute runs.
        /// </summary>
        private void bClean_Click(object sender, System.EventArgs e)
        {
            clean();
            this.lMark0.Text = maxSidori.ToString();
            this.lKvoeim0.Text = "" + getK();
            this.lShita0.Text = "";
            this.shita.tofes = 0;
            this.lCost0.Text = "";
            lTorim.Text = "";
            lYachas0.Text = "";
            this.lComb0.Text = "";
            this.lTofes0.Text = "";
            this.listBox1.Items.Clear();
            listBox2.Items.Clear();
            listWeefs.Items.Clear();
            checkDouble.Checked = false;
            checkRavHagralot.ClearSelected();
        }
        /// <summary>
        /// Both the display and the win-check windows open only when isTofesSizeOk accepts the
        /// current method's slip size.
        /// </summary>
        private void lDisplay_Click(object sender, System.EventArgs e)
        {
            if (!isTofesSizeOk())
            {
                MessageBox.Show("בחר שיטה תחילה");
                return;
            }
            new FDisplay(this).Show();
        }

        private void bCheck_Click(object sender, System.EventArgs e)
        {
            if (!isTofesSizeOk())
            {
                MessageBox.Show("בחר שיטה תחילה");
                return;
            }
            new FCheck(this).Show();
        }

        /// <summary>
        /// Sum of the first spinner of each group; it is 0 right after getBaytNum resets them.
        /// </summary>
        internal int getTnSize()
        {
            return (int)(this.numericUpDownA1.Value + this.numericUpDownB1.Value + this.numericUpDownC1.Value);
        }

        /// <summary>
        /// Uses the cached counts, so it can be stale if groups changed since the last getBaytNum.
        /// </summary>
        internal int getTnLength()
        {
            return numA + numB + numC;
        }

        /// <summary>
        /// Slip size from the chosen slip button plus fixed and condition numbers, or the imported
        /// column count when torim is set.
        /// </summary>
        private int getTofesSize()
        {
            if (torim == null) return currentTofes + getK() + getTnSize();
            else return torim.GetLength(1);
        }

        /// <summary>
        /// Like getTofesSize but based on the chosen method's shita.tofes, which is 0 until a
        /// method is picked or loaded.
        /// </summary>
        internal int getShitaTofesSize()
        {
            if (torim == null) return shita.tofes + getK() + getTnSize();
            else return torim.GetLength(1);
        }

        /// <summary>
        /// Lock-free subscription. Each add or remove retries Interlocked.CompareExchange until no
        /// other thread has swapped ih in between, so concurrent changes are not lost.
        /// </summary>
        internal event eventHandlers.logOnEventHandler lg
        {
            add
            {
                logOnEventHandler oldHandler;
                logOnEventHandler newHandler;
                do
                {
                    oldHandler = this.ih;
                    newHandler = (logOnEventHandler)logOnEventHandler.Combine(oldHandler, value);
                } while (System.Threading.Interlocked.CompareExchange(ref this.ih, newHandler, oldHandler) != oldHandler);
            }
            remove
            {
                logOnEventHandler oldHandler;
                logOnEventHandler newHandler;
                do
                {
                    oldHandler = this.ih;
                    newHandler = (logOnEventHandler)logOnEventHandler.Remove(oldHandler, value);
                } while (System.Threading.Interlocked.CompareExchange(ref this.ih, newHandler, oldHandler) != oldHandler);
            }
        }
        /// <summary>
        /// Calls the subscribers with this form as sender; it does nothing when there are none.
        /// </summary>
        protected virtual void OnLg(logOnArgs e)
        {
            if (ih != null) ih(this, e);
        }
        #region
        /// <summary>
        /// Valid slip sizes: 7 to 9 for 777 and keno, 5 to 12 for lotto 37, 4 to 12 for the
        /// 50-million lotto, 5 to 11 for the millionaire and tie games. Display, check and print
        /// stop at this gate.
        /// </summary>
        private bool isTofesSizeOk()
        {
            if (Name == "777")
            {//7-9
                if (getShitaTofesSize() > 6 && getShitaTofesSize() < 10) return true;
                return false;
            }
            if (Name == "קינו")
            {
                if (getShitaTofesSize() > 6 && getShitaTofesSize() < 10) return true;
                return false;
            }
            if (Name == "לוטו 37")
            {//5-12
                if (getShitaTofesSize() > 4 && getShitaTofesSize() < 13) return true;
                return false;
            }
            if (Name == "לוטו 50 מיליון")
            {//4-12
                if (getShitaTofesSize() > 3 && getShitaTofesSize() < 13) return true;
                return false;
            }
            if (Name == "מיליונר" || Name == "טוטו תיקו")
            {//5-11
                if (getShitaTofesSize() > 4 && getShitaTofesSize() < 12) return true;
                return false;
            }
            // Any other game name fails the gate.
            return false;
        }
        #endregion
        /// <summary>
        /// Print path. It checks the slip-size gate, then manoy, ver and connect in that order.
        /// Each flag raises lg with a different argument pattern and stops. Otherwise it calls the
        /// printer for the game; the millionaire game opens an FMilyoner dialog built from a Tofes
        /// over this form.
        /// </summary>
        private void button2_Click(object sender,System.EventArgs e)
        {
            if (!isTofesSizeOk())
            {
                MessageBox.Show("בחר שיטה תחילה");
                return;
            }
            if (manoy)
            {
                OnLg(new logOnArgs(true, false, false,false));
                return;
            }
            if (ver)
            {
                OnLg(new logOnArgs(false, false, true, false));
                return;
            }
            if (connect)
            {
                OnLg(new logOnArgs(false, true, false, false));
                return;
            }
            #region
            if (this.Name == "לוטו 50 מיליון")
            {
                new LPrint(this, ref printDialog1).print();
            }
            if (Name == "777")
            {//7-9
                if (getShitaTofesSize() > 6 && getShitaTofesSize() < 10)
                {
                    new LPrint777(this, ref printDialog1).print();
                }
                else MessageBox.Show("רק טפסי 7,8,9 ניתנים להדפסה");
            }
            if (Name == "קינו")
            {
                if (getShitaTofesSize() > 6 && getShitaTofesSize() < 10)
                {
                    new LPrintKeno(this, ref printDialog1).print();
                }
                else MessageBox.Show("רק טפסי 7,8,9 ניתנים להדפסה");
            }
            if (Name == "לוטו 37")
            {//5-12
                if (getShitaTofesSize() > 4 && getShitaTofesSize() < 13)
                {
                    new LPrint34(this, ref printDialog1).print();
                }
                else MessageBox.Show("רק טפסי 5-12 ניתנים להדפסה");
            }
            if (Name == "מיליונר")
            {//5-11 
                if (getShitaTofesSize() > 4 && getShitaTofesSize() < 12)
                {
                    new FMilyoner( f1.egu0, new Tofes(this), "miluner").ShowDialog();
                }
                else MessageBox.Show("רק טפסי 5-12 ניתנים להדפסה");
            }
            #endregion
        }

        /// <summary>
        /// Opens the printer settings form with the matching printer object for the four printable
        /// games.
        /// </summary>
        private void itemPrinter_Click(object sender,System.EventArgs e)
        {
            if (Name == "לוטו 50 מיליון")
            {
                new FPrintParam(this, new LPrint()).Show();
            }
            if (Name == "777")
            {
                new FPrintParam(this, new LPrint777()).Show();
            }
            if (Name == "קינו")
            {
                new FPrintParam(this, new LPrintKeno()).Show();
            }
            if (Name == "לוטו 37")
            {
                new FPrintParam(this, new LPrint34()).Show();
            }
        }

        /// <summary>
        /// Adjusts the open filter for keno, 777 and "לוטו 37"; the 50-million game keeps the
        /// designer's .m50 filter. Loading runs in openFileDialog1_FileOk.
        /// </summary>
        private void menuRead_Click(object sender,System.EventArgs e)
        {
        
            if (Name == "קינו")
            {
                openFileDialog1.DefaultExt = "keno";
                openFileDialog1.Filter = "קבצי קינו|*.kino";
            }
            if (Name == "777")
            {
                this.openFileDialog1.DefaultExt = "777";
                this.openFileDialog1.Filter = "קבצי 777|*.777";
            }
            if(this.Name=="לוטו 37")
            {
                this.openFileDialog1.DefaultExt="l37";
                this.openFileDialog1.Filter="קבצי לוטו|*.l37";
            }

            openFileDialog1.ShowDialog();
        }

        /// <summary>
        /// Mirrors menuRead_Click for saving; the write happens in saveFileDialog1_FileOk.
        /// </summary>
        private void menuSave_Click(object sender,System.EventArgs e)
        {
            if (Name == "קינו")
            {
                saveFileDialog1.DefaultExt = "keno";
                saveFileDialog1.Filter = "קבצי קינו|*.kino";
            }
            if (Name == "777")
            {
                saveFileDialog1.DefaultExt = "777";
                saveFileDialog1.Filter = "קבצי 777|*.777";
            }
            if(this.Name=="לוטו 37")
            {
                saveFileDialog1.DefaultExt="l37";
                saveFileDialog1.Filter="קבצי לוטו|*.l37";
            }
            saveFileDialog1.ShowDialog();
        }

        
        internal int getHazak(int torNum)
        {
            if(hazakim==null)
            {
                if (hazakNum == 0) return -1;
                return aHazak[torNum%hazakNum];
            }
            else return hazakim[torNum];
        }

        /// <summary>
        /// Reads the format written by save, field for field: seder (length+1 bytes), maxSidori,
        /// the fixed count and fixed numbers, method text, source, n, tofes, movtach, tnay, 11
        /// strong-number bytes, hazakNum and the keno index. Because seder's length is read as is,
        /// a file only fits a window with the same pool size.
        /// </summary>
        private void load(Stream stream)
        {
            // Clears the current marks with the old seder before it is overwritten.
            clean();
            BinaryReader reader = new BinaryReader(stream );
            seder=reader.ReadBytes(seder.Length);
            
            maxSidori=reader.ReadInt32();
            int k = reader.ReadInt32();
            
            byte[] ka=reader.ReadBytes(k);
            this.lShita0.Text=reader.ReadString();
            shita.source=reader.ReadString();
            shita.n=reader.ReadInt32();
            shita.tofes=reader.ReadInt32();
            shita.movtach=reader.ReadInt32();
            shita.tnay=reader.ReadInt32();
            
            this.aHazak=reader.ReadBytes(this.aHazak.Length);
            hazakNum=reader.ReadInt32();
            // Strong-number buttons exist only in the 37-number game, so only there are their
            // positions restored.
            if(Name=="לוטו 37")
            {
                for(int i=0;i<hazakNum;i++)
                {
                    hazak[aHazak[i]].sidori=i+1;
                    hazak[aHazak[i]].Refresh();
                }
            }
            
            int indexKeno=reader.ReadInt32();
            if(Name=="קינו")
            {
                this.checkedKeno0.SelectedIndex=indexKeno;
            }
            // Closing the BinaryReader also closes the stream it wraps.
            reader.Close();
            int i1;
            // Rebuilds each button's position from seder and then reapplies the fixed flags. Group
            // flags are not part of the file, so a loaded selection has none.
            for (i1 = 0; i1 < maxSidori; i1++)
            {
                lb[seder[i1]].sidori = i1 + 1;
                lb[seder[i1]].Refresh();
            }
            for (i1 = 0; i1 < k; i1++)
            {
                lb[ka[i1]].k = true;
                lb[ka[i1]].Refresh();
            }
            #region בניית שאר המסכים
            this.lMark0.Text = maxSidori.ToString();
            this.lKvoeim0.Text = "" + getK();
            lComb0.Text = "" + over.meal(maxSidori, ident);
            int shitaTofesSize = getTofesSize();
            this.lTofes0.Text = "" + shitaTofesSize;
            string cst = getCost();


            this.lCost0.Text=cst+" שח";
            lTorim.Text = "" + getTorNum();
            lYachas0.Text = getYachasSt();
            string[] st = f1.laJola.listRange(maxSidori - getK(), currentTofes, 7, 1);
            this.listBox1.Items.Clear();
            this.listBox1.Items.AddRange(st);
            st = f1.laJola.listRange(maxSidori - getK(), currentTofes, 7, -1);
            listBox2.Items.Clear();
            listBox2.Items.AddRange(st);
            if (this.weefs != null)
            {
                st = this.weefs.listRange(maxSidori - getK(), currentTofes, 7);
                listWeefs.Items.Clear();
                listWeefs.Items.AddRange(st);
            }
            #endregion
            
        }
        
        private void openFileDialog1_FileOk(object sender,CancelEventArgs e)
        {
            
                Stream stream=openFileDialog1.OpenFile();
                try
                {
                    load(stream);
                }
                finally
                {
                    stream.Close();
                }
            

        }

        /// <summary>
        /// Writes the fields in the exact order load reads them. The fixed numbers are written as
        /// getK() bytes taken from getKArray, preceded by their count.
        /// </summary>
        private void save(Stream stream)
        {
            BinaryWriter writer = new BinaryWriter(stream);
            writer.Write(seder, 0, seder.Length);

            writer.Write(maxSidori);
            writer.Write(getK());
            writer.Write(getKArray(), 0, getK());

            writer.Write(lShita0.Text);
            writer.Write(shita.source);
            writer.Write(shita.n);
            writer.Write(shita.tofes);
            writer.Write(shita.movtach);
            writer.Write(shita.tnay);
            writer.Write(aHazak, 0, aHazak.Length);
            writer.Write(hazakNum);
            // A keno index is stored for every game (0 outside keno), so each record ends with the
            // same field.
            int st=0;
            if(Name.Equals("קינו")) st=this.checkedKeno0.SelectedIndex;
            writer.Write(st);
            writer.Close();

        }

        private void saveFileDialog1_FileOk(object sender,CancelEventArgs e)
        {
           Stream stream=saveFileDialog1.OpenFile();
            save(stream);
            stream.Close();

        }

        /// <summary>
        /// Changing the keno base price is ignored until a method has been chosen.
        /// </summary>
        private void checkedKeno_SelectedIndexChanged_1(object sender, System.EventArgs e)
        {
            if(lShita0.Text=="") return;
            string cst=getCost();
            lCost0.Text=cst+" שח";
            lTorim.Text = "" + getTorNum();
            lYachas0.Text=getYachasSt();
        }

        /// <summary>
        /// Marks all seven strong numbers in order 1..7, replacing any earlier choice. Exceptions
        /// from the price refresh are swallowed.
        /// </summary>
        private void button1_Click(object sender,System.EventArgs e)
        {
            hazakNum=7;
            for(int i=0;i<hazakNum;i++)
            {
                aHazak[i]=(byte)(i+1);
                hazak[i+1].sidori = i + 1;
                hazak[i+1].Refresh();
            }
            if(Name=="לוטו 37" && getShitaTofesSize()==7)
            {
                try
                {
                    lCost0.Text=getCost();
                    lTorim.Text = "" + getTorNum();
                    lYachas0.Text = getYachasSt();
                }
                catch{}
            }
        }

        private void menuAdd2lib2_Click(object sender,System.EventArgs e)
        {
            new FAdd2Lib().Show();
        }

        /// <summary>
        /// Wired to Click in the designer. It reprices only when a method is chosen.
        /// </summary>
        private void checkDouble_CheckedChanged(object sender, System.EventArgs e)
        {
            if(this.lShita0.Text!="")
            {
                lCost0.Text=getCost()+" שח";
            }
            lTorim.Text = "" + getTorNum();
        }

        /// <summary>
        /// Random pick: clears everything, then selects SelectedIndex+1 distinct numbers.
        /// rnd.Next(length) yields 0..length-1, which maps to lb[k+1]. An already picked number
        /// makes i-- retry that draw.
        /// </summary>
        private void comboBox1_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            this.clean();
            // Seeds from the current clock ticks, cast to int and then divided, so each selection
            // gets a different sequence.
            Random rnd=new Random((int)DateTime.Now.Ticks/111111);
            for(int i=0;i<comboBox1.SelectedIndex+1;i++)
            {
                int k=rnd.Next(this.length);
                Console.WriteLine(k);
                if(this.lb[k+1].sidori==0)
                {
                    // A synthetic click at (14,14) has Y ≥ 13 and X below the 35-px button's
                    // fixed-corner edge at 25, so it takes the plain add path.
                    this.LButt_MouseUp(lb[k+1],new MouseEventArgs(MouseButtons.Left,0,14,14,0));
                }
                else i--;
            }
        }

        /// <summary>
        /// Numbers on a comma-separated line: commas plus one, with a trailing comma not counted.
        /// "1,2,3" and "1,2,3," both give 3, and a line with no comma gives 0.
        /// </summary>
        private int getLineLength(string st)
        {
            int ret=0;
            for(int i=0;i<st.Length;i++)
            {
                if(st[i]==',') 
                {
                    ret++; 
                    if(i==st.Length-1) ret--;
                }
            }
            if(ret>0) ret++;
            return ret;
        }

        /// <summary>
        /// Two-pass DAT import. The first pass counts non-blank lines, the first line included, to
        /// size torim. The stream is then rewound and each line parsed into lineLenth numbers. A
        /// "#" on the first line enables one strong number per line in hazakim.
        /// </summary>
        private void import (Stream stream)
        {
            this.clean();
            TextReader  tr=new StreamReader(stream);
            string st;
            try
            {
                st=tr.ReadLine();
            }
            catch
            {
                return;
            }
            int lineLenth=this.getLineLength(st);
            int count=1;
            while(true)
            {
                try
                {
                    string line=tr.ReadLine();
                    if(line==null) break;
                    if(line=="") continue;
                    count++;
                }
                catch
                {
                    break;
                }
            }
            // Whether hazakim exists is decided by the first line alone.
            if(st.Contains("#")) hazakim=new byte[count];
            torim=new byte[count,lineLenth];
            stream.Seek(0,SeekOrigin.Begin);
            
            int k=0;
            while(k<count)
            {
                try
                {
                    st=tr.ReadLine();
                    if(st=="") continue;
                }
                catch
                {
                    break;
                }
                // Takes one number per comma. The last field may carry a strong number after "#".
                // Example: "3,8,15#4" with lineLenth 3 gives 3, 8, 15 and strong number 4.
                for(int j=0;j<lineLenth;j++)
                {
                    if(st.IndexOf(',')>0)
                    {
                        string st0=st.Substring(0,st.IndexOf(','));
                        if(st.IndexOf(',')!=st.Length) st=st.Substring(st.IndexOf(',')+1);
                        else st="";
                        torim[k,j]=Convert.ToByte(st0); 
                    }
                    else
                    {
                        if(st.IndexOf('#')>0)
                        {
                            string st1=st.Substring(st.IndexOf('#')+1);
                            hazakim[k]=Convert.ToByte(st1);
                            st=st.Substring(0,st.IndexOf('#'));
                        }
                        torim[k,j]=Convert.ToByte(st);
                    }  
                }
                k++;
            }
            // Replaces shita with a fresh import marker. Combinations and price are computed as
            // lines times over.meal(lineLenth, ident), times costIdent for the price.
            this.shita=new LShita();
            shita.source="import";
            this.lShita0.Text="יבוא";
            this.lComb0.Text=""+(torim.GetLength(0)*over.meal(lineLenth,ident));
            this.lCost0.Text=""+(torim.GetLength(0)*over.meal(lineLenth,ident)*costIdent)+" שח";
            lTorim.Text = "" + torim.GetLength(0);
            

        }

        private void menuImport_Click(object sender, System.EventArgs e)
        {
            openDatFileDialog.ShowDialog();
        }

        /// <summary>
        /// Closes the file in finally, even if parsing throws.
        /// </summary>
        private void openDatFileDialog_FileOk(object sender, CancelEventArgs e)
        {
            Stream stream=this.openDatFileDialog.OpenFile();
            try
            {
                import(stream);
            }
            finally
            {
                stream.Close();
            }
        }

        /// <summary>
        /// Makes the multi-draw list act like single choice by unchecking every checked item other
        /// than the selected one, then reprices.
        /// </summary>
        private void checkRavHagralot_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            for(int i=0;i<checkRavHagralot.CheckedIndices.Count;i++)
            {
                if(checkRavHagralot.CheckedIndices[i]!=checkRavHagralot.SelectedIndex)
                {
                    checkRavHagralot.SetItemChecked(checkRavHagralot.CheckedIndices[i],false);
                }
            }
            string cst=getCost();
            lCost0.Text=cst+" שח";
            lTorim.Text = "" + getTorNum();
        }

        /// <summary>
        /// Each spinner pair mirrors its value. Setting the partner raises its handler, which then
        /// sees equal values and skips the copy, so the pair does not loop; both handlers recompute
        /// the summary.
        /// </summary>
        private void numericUpDownA1_ValueChanged(object sender, System.EventArgs e)
        {
            if(this.numericUpDownA1.Value!=this.numericUpDownA2.Value)
            {
                this.numericUpDownA2.Value=this.numericUpDownA1.Value;
            }
            int shitaTofesSize = getTofesSize();
            this.lTofes0.Text = "" + shitaTofesSize;
            string cst = getCost();
            this.lCost0.Text =cst+" שח";
            lTorim.Text = "" + getTorNum();
            lYachas0.Text = getYachasSt();
        }

        private void numericUpDownA2_ValueChanged(object sender, System.EventArgs e)
        {
            if(this.numericUpDownA1.Value!=this.numericUpDownA2.Value)
            {
                this.numericUpDownA1.Value=this.numericUpDownA2.Value;
            }
            int shitaTofesSize = getTofesSize();
            this.lTofes0.Text = "" + shitaTofesSize;
            string cst = getCost();
            this.lCost0.Text = cst+" שח";
            lTorim.Text = "" + getTorNum();
            lYachas0.Text = getYachasSt();
        }

        private void numericUpDownB1_ValueChanged(object sender, System.EventArgs e)
        {
            if(this.numericUpDownB1.Value!=this.numericUpDownB2.Value)
            {
                this.numericUpDownB2.Value=this.numericUpDownB1.Value;
            }
            int shitaTofesSize = getShitaTofesSize();
            this.lTofes0.Text = "" + shitaTofesSize;
            string cst = getCost();
            this.lCost0.Text =cst+" שח";
            lTorim.Text = "" + getTorNum();
            lYachas0.Text = getYachasSt();
        }

        private void numericUpDownB2_ValueChanged(object sender, System.EventArgs e)
        {
            if(this.numericUpDownB1.Value!=this.numericUpDownB2.Value)
            {
                this.numericUpDownB1.Value=this.numericUpDownB2.Value;
            }
            int shitaTofesSize = getShitaTofesSize();
            this.lTofes0.Text = "" + shitaTofesSize;
            string cst = getCost();
            this.lCost0.Text =cst+" שח";
            lTorim.Text = "" + getTorNum();
            lYachas0.Text = getYachasSt();
        }

        private void numericUpDownC1_ValueChanged(object sender, System.EventArgs e)
        {
            if(this.numericUpDownC1.Value!=this.numericUpDownC2.Value)
            {
                this.numericUpDownC2.Value=this.numericUpDownC1.Value;
            }
            int shitaTofesSize = getShitaTofesSize();
            this.lTofes0.Text = "" + shitaTofesSize;
            string cst = getCost();
            this.lCost0.Text = cst+" שח";
            lTorim.Text = "" + getTorNum();
            lYachas0.Text = getYachasSt();
        }

        private void numericUpDownC2_ValueChanged(object sender, System.EventArgs e)
        {
            if(this.numericUpDownC1.Value!=this.numericUpDownC2.Value)
            {
                this.numericUpDownC1.Value=this.numericUpDownC2.Value;
            }
            int shitaTofesSize = getShitaTofesSize();
            this.lTofes0.Text = "" + shitaTofesSize;
            string cst = getCost();
            this.lCost0.Text =cst+" שח";
            lTorim.Text = "" + getTorNum();
            lYachas0.Text = getYachasSt();

        }
        /// <summary>
        /// Counts the comma-separated numbers between the first and second double quote. For
        /// "\"1,2,3\"" the text is 1,2,3 and the result is 3.
        /// </summary>
        private int getLsize(string st0)
        {
            int ret = 0;
            st0 = st0.Substring(st0.IndexOf('"') + 1, st0.Length - st0.IndexOf('"') - 1);
            st0 = st0.Substring(0, st0.IndexOf('"'));

            for (int i = 0; i < st0.Length; i++)
            {
                if (st0[i] == ',')
                {
                    ret++;
                }
            }
            return ret + 1;
        }

        /// <summary>
        /// CSV import. The header line is read first and skipped; it also enables strong numbers
        /// when it contains "Strong Number" in the 37-number game. getLsize on the first data line
        /// sets the column count. The second pass mirrors import().
        /// </summary>
        private void importCvv(Stream stream)
        {//"Strong Number","34,Bonus,Lotto number,Lotto number,Lotto number,Lotto number,Lotto number,Lotto number"
         //""," 1, 7,10,13,27,33,34","
         //""," 1, 2, 4,11,12,18,25","
            bool gHazak = false;
            this.clean();
            TextReader tr = new StreamReader(stream);
            string st;
            try
            {
                st = tr.ReadLine();
                gHazak = st.Contains("Strong Number") && this.Name == ("לוטו 37");
            }
            catch
            {
                return;
            }
            int count = 0;
            int lineLength = 0;
            while (true)
            {
                try
                {
                    st = tr.ReadLine();
                    if (st == null) break;
                    if (st == "") continue;
                    if (count == 0) lineLength = this.getLsize(st);
                    count++;
                }
                catch
                {
                    break;
                }
            }
            if (gHazak) hazakim = new byte[count];
            torim = new byte[count, lineLength];
            stream.Seek(0, SeekOrigin.Begin);
            st = tr.ReadLine();

            int k = 0;
            while (k < count)
            {
                try
                {
                    st = tr.ReadLine();
                    if (st == "") continue;
                }
                catch
                {
                    break;
                }
                // Drops everything up to the first quote and turns the rest of the quotes into
                // spaces. Convert.ToByte accepts leading and trailing spaces, so " 1" parses as 1.
                st = st.Substring(st.IndexOf('"') + 1, st.Length - st.IndexOf('"') - 1);
                st = st.Replace('"', ' ');
                
                for (int j = 0; j < lineLength; j++)
                {
                    if (st.IndexOf(',') > 0)
                    {
                        string st0 = st.Substring(0, st.IndexOf(','));
                        if (st.IndexOf(',') != st.Length) st = st.Substring(st.IndexOf(',') + 1);
                        else st = "";
                        torim[k, j] = Convert.ToByte(st0);
                        
                    }
                    else
                    {
                        if (st.IndexOf('#') > 0)
                        {
                            string st1 = st.Substring(st.IndexOf('#') + 1);
                            hazakim[k] = Convert.ToByte(st1);
                            st = st.Substring(0, st.IndexOf('#'));
                            
                        }
                        torim[k, j] = Convert.ToByte(st);
                    }
                }
                // After the loop st holds the text left after the last parsed column, and the
                // value up to its next comma becomes the line's strong number.
                if (gHazak)
                {//הלוטו תמיד בעמודה ה 8 , לא חייב את הפריטי בעודף
                    st = st.Substring(0, st.IndexOf(','));
                    hazakim[k] = Convert.ToByte(st);
                }
                
                k++;
            }
            // Same import marker and totals as import().
            this.shita = new LShita();
            shita.source = "import";
            this.lShita0.Text = "יבוא";
            this.lComb0.Text = "" + (torim.GetLength(0) * over.meal(lineLength, ident));
            this.lCost0.Text = "" + (torim.GetLength(0) * over.meal(lineLength, ident) * costIdent) + " שח";
            lTorim.Text = "" + torim.GetLength(0);
        }

        private void menuReadCvv_Click(object sender, System.EventArgs e)
        {
            openFileDialogCsv.ShowDialog();
        }

        private void openFileDialogCvv_FileOk(object sender, CancelEventArgs e)
        {
            Stream stream = this.openFileDialogCsv.OpenFile();
            importCvv(stream);
            stream.Close();
        }

        private void menuItem2_Click(object sender, System.EventArgs e)
        {
            saveFileDialogCSVBriviza.ShowDialog();
        }

        /// <summary>
        /// CSV export. It walks the slips produced by a Tofes over this form and writes each line's
        /// numbers, each followed by a comma. When a strong number exists it is appended, looked up
        /// at index (tf.num - 1) * tf.getOnTofes() + i; for tf.num 2, 4 per slip and i 1 that is
        /// index 5.
        /// </summary>
        private void saveFileDialogCSVBriviza_FileOk(object sender, CancelEventArgs e)
        {
            StreamWriter tw = File.CreateText(saveFileDialogCSVBriviza.FileName);
            Tofes tf = new Tofes(this);
            while (tf.isNext())
            {
                byte[][] arrTrs = tf.nextTofes();
                for (int i = 0; i < arrTrs.Length; i++)
                {
                    string st = "";
                    for (int j = 0; j < arrTrs[i].Length; j++)
                    {
                        st = st + arrTrs[i][j] + ",";
                    }
                    int bbb = getHazak(((tf.num - 1) * tf.getOnTofes()) + i);
                    if (bbb > -1) st = st + "  " + bbb;
                    tw.WriteLine(st);
                }
            }
            tw.Flush();
            tw.Close();
        }
    }
}
