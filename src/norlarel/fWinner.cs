/*
 * Shows one betting round as a grid of games, lets the user mark outcomes, fixed games, groups and
 * anchors per game, builds a system from the marked games, and saves, loads, prints and sends it.
 * fillTableFromTemplate copies the still-open games from the main form's dw561 dataset into
 * dWinner1 and records how grid lines map to template and game ids. buildBoard then paints every
 * cell from its row's odds, result and team statistics. Clicks on odds and marker columns go
 * through oddsCilcked and the column branches of dataGridView1_CellContentClick, which keep the
 * order string and the row fields in step, and reflect recounts swinner's lists and the status
 * labels after each change. bRun_Click hands swinner to a ComboRun, and saveWFile and openFile
 * write and read the same sequence of objects, the latter through WnrBinder.
 */
using System;
using sideClasses;

namespace zennoLin.norlarel
{
	[System.Serializable()] 
	public class fWinner : System.Windows.Forms.Form
	{
		/// <summary>
		/// Price printed on the partner sheet by printDocument2, where the 25, 20, 15 and 10
		/// percent lines are integer divisions of it.
		/// </summary>
		internal int AvShekel;
		/// <summary>
		/// Percentage printed on the partner sheet; no calculation in this class reads it.
		/// </summary>
		internal int AvRate;
		public Lib lib;
		private FCheck_r fcr;
		private Tzoga tz;
		/// <summary>
		/// Indexed by a group's position in baytSt, so fixed games (index 0) draw black and groups
		/// א, ב and ג draw dark green, red and blue, the same colors as the three group status
		/// labels.
		/// </summary>
		public static System.Drawing.Color[] bTagColor = new System.Drawing.Color[]{System.Drawing.Color.Black, System.Drawing.Color.DarkGreen, System.Drawing.Color.Red, System.Drawing.Color.Blue};
		/// <summary>
		/// Upper bound for grid lines and game ids in the mapping arrays that fillTableFromTemplate
		/// allocates; a line or id at or above it would overrun them.
		/// </summary>
		internal static int maxLength=3000; 
		/// <summary>
		/// limits[template,id] holds the ids, within the same template, that marking game id
		/// blocks; it stays null when the game blocks nothing.
		/// </summary>
		private static int[,][] limits;
		/// <summary>
		/// grid2template_index[line,0] is a grid line's template id and [line,1] its game id; it is
		/// the inverse of template_index2grid.
		/// </summary>
		internal static int[,] grid2template_index;
		/// <summary>
		/// template_index2grid[template][id] gives the grid line of a game; entries 1 to 7 are
		/// allocated and entry 0 stays null because template ids start at 1.
		/// </summary>
		internal static int[][] template_index2grid;
		/// <summary>
		/// Indexed by template id minus one, it holds the first grid line of that template or -1
		/// when no open game of it is shown; it drives the template buttons and the start-up
		/// scroll.
		/// </summary>
		private int[] rowsByTemplate=new int[7];
		internal Form1 f;
		/// <summary>
		/// Built from the template, program and status of the source general row; openFile sets it
		/// instead from the loaded file's round number.
		/// </summary>
		internal static string machzor;
		/// <summary>
		/// A group letter's position in this string is the group index used by swinner.bayt,
		/// swinner.split and bTagColor; position 0 stands for fixed games.
		/// </summary>
		public static string baytSt="קאבג";

		/// <summary>
		/// State handed to ComboRun; its count-prefixed arrays (element 0 holds the count, entries
		/// follow) are rebuilt by reflect and bRun_Click.
		/// </summary>
		public sWinner swinner=new sWinner();
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label2;
		/// <summary>
		/// The built system; it is set to null whenever the marking changes, so the check, library,
		/// view and send buttons ask for a rebuild.
		/// </summary>
		public ComboRun cr;
		/// <summary>
		/// Each char's code is the grid row index of a marked game, in the order they were marked;
		/// a position plus one is the sequence number shown in the sidori column.
		/// </summary>
		public string order="";
		private System.Windows.Forms.SaveFileDialog saveFileDialog1;
		private System.Windows.Forms.OpenFileDialog openFileDialog1;
		private System.Windows.Forms.ToolTip toolTip1;
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Panel panel3;
		/// <summary>
		/// While true, finished, closed and blocked games can't be clicked; toolStripOnLine_Click
		/// flips it.
		/// </summary>
		private bool tyotaOn=true;
		private System.Windows.Forms.ToolStrip toolStrip1;
		private System.Windows.Forms.ToolStripButton toolStripBShita;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
		private System.Windows.Forms.ToolStripButton toolStripBSave;
		private System.Windows.Forms.ToolStripButton toolStripBOpen;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
		private System.Windows.Forms.ToolStripButton toolStripBTzoga;
		private System.Windows.Forms.ToolStripButton toolStripBCheck;
		private System.Windows.Forms.ToolStripButton toolStripBLib;
	
		internal System.Windows.Forms.StatusStrip statusStrip1;
		private System.Windows.Forms.DataGridView[] dGrids=new System.Windows.Forms.DataGridView[8];
		private bool tLook=false;
		internal System.Windows.Forms.ToolStripStatusLabel toolStripStatusBaytA;
		internal System.Windows.Forms.ToolStripStatusLabel toolStripStatusBaytB;
		internal System.Windows.Forms.ToolStripStatusLabel toolStripStatusBaytC;
		internal System.Windows.Forms.ToolStripStatusLabel toolStripStatusLMarked;
		internal System.Windows.Forms.ToolStripStatusLabel toolStripStatusKofel;
		internal System.Windows.Forms.ToolStripStatusLabel toolStripStatusOganim;
		internal System.Windows.Forms.ToolStripStatusLabel toolStripStatusZchiya;
		internal System.Windows.Forms.ToolStripStatusLabel toolStripStatusLCost;
		internal System.Windows.Forms.ToolStripStatusLabel toolStripStatusLTorim;
		private System.Windows.Forms.PrintDialog printDialog1;
		private System.Drawing.Printing.PrintDocument printDocument1;
		private System.Windows.Forms.PrintPreviewDialog printPreviewDialog1;
		internal System.Windows.Forms.PrintPreviewDialog printPreviewDialog2;
		internal System.Drawing.Printing.PrintDocument printDocument2;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
		internal System.Windows.Forms.ToolStripStatusLabel toolStripStatusKvoeim;
		private zennoLin.wBetBrain.DataSet1 betOdds=new zennoLin.wBetBrain.DataSet1();
		internal EyeData.DWinner dWinner1;
		private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem1;
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem7;
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem8;
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem9;
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem10;
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem11;
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem12;
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem13;
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem14;
		private System.Windows.Forms.ToolStripButton toolStripButton1;
		private TemplateCall.NewWinnerTemplates wTemplatesObject;
		private EyeData.DWinner wTemplates;
		private System.Windows.Forms.DataGridViewTextBoxColumn מספרDataGridViewTextBoxColumn;
		private System.Windows.Forms.DataGridViewTextBoxColumn מועדDataGridViewTextBoxColumn;
		private System.Windows.Forms.DataGridViewTextBoxColumn ליגהDataGridViewTextBoxColumn;
		private System.Windows.Forms.DataGridViewTextBoxColumn קבוצותDataGridViewTextBoxColumn;
		private System.Windows.Forms.DataGridViewTextBoxColumn מכפילביתDataGridViewTextBoxColumn;
		private System.Windows.Forms.DataGridViewTextBoxColumn מכפילתיקוDataGridViewTextBoxColumn;
		private System.Windows.Forms.DataGridViewTextBoxColumn מכפילחוץDataGridViewTextBoxColumn;
		private System.Windows.Forms.DataGridViewTextBoxColumn תוצאהDataGridViewTextBoxColumn;
		private System.Windows.Forms.DataGridViewTextBoxColumn הערהDataGridViewTextBoxColumn;
		private System.Windows.Forms.DataGridViewTextBoxColumn code0DataGridViewTextBoxColumn;
		private System.Windows.Forms.DataGridViewTextBoxColumn code1DataGridViewTextBoxColumn;
		private System.Windows.Forms.DataGridViewCheckBoxColumn checkHDataGridViewCheckBoxColumn;
		private System.Windows.Forms.DataGridViewCheckBoxColumn checkTDataGridViewCheckBoxColumn;
		private System.Windows.Forms.DataGridViewCheckBoxColumn checkADataGridViewCheckBoxColumn;
		private System.Windows.Forms.DataGridViewCheckBoxColumn kavoaDataGridViewCheckBoxColumn;
		private System.Windows.Forms.DataGridViewTextBoxColumn baytDataGridViewTextBoxColumn;
		private System.Windows.Forms.DataGridViewTextBoxColumn dBaseDataGridViewTextBoxColumn;
		private System.Windows.Forms.DataGridViewCheckBoxColumn ogenDataGridViewCheckBoxColumn;
		private System.Windows.Forms.DataGridViewTextBoxColumn basisDataGridViewTextBoxColumn;
		private System.Windows.Forms.DataGridViewTextBoxColumn bStateDataGridViewTextBoxColumn;
		private System.Windows.Forms.DataGridViewTextBoxColumn singleDataGridViewTextBoxColumn;
		private System.Windows.Forms.DataGridViewTextBoxColumn doblesDataGridViewTextBoxColumn;
		private System.Windows.Forms.DataGridViewTextBoxColumn resultDataGridViewTextBoxColumn;
		private System.Windows.Forms.DataGridViewTextBoxColumn resultStDataGridViewTextBoxColumn;
		private System.Windows.Forms.DataGridView dataGridView1;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator6;
		private System.Windows.Forms.ToolStripLabel lTemplate;
		private System.Windows.Forms.ToolStripButton t1;
		private System.Windows.Forms.ToolStripButton t2;
		private System.Windows.Forms.ToolStripButton t3;
		private System.Windows.Forms.ToolStripButton t4;
		private System.Windows.Forms.ToolStripButton t5;
		private System.Windows.Forms.ToolStripButton t6;
		private System.Windows.Forms.ToolStripButton t7;
		private System.Windows.Forms.ToolStripButton[] bTemplate=new System.Windows.Forms.ToolStripButton[7];
		private System.Windows.Forms.ToolStripButton[] bTyota=new System.Windows.Forms.ToolStripButton[7];
		private System.Windows.Forms.DataGridViewTextBoxColumn time;
		private System.Windows.Forms.DataGridViewLinkColumn leage;
		private System.Windows.Forms.DataGridViewLinkColumn teames;
		private System.Windows.Forms.DataGridViewTextBoxColumn remark;
		private System.Windows.Forms.DataGridViewTextBoxColumn ColumnPeriod;
		private System.Windows.Forms.DataGridViewTextBoxColumn spread1;
		private System.Windows.Forms.DataGridViewTextBoxColumn lsd;
		private System.Windows.Forms.DataGridViewButtonColumn ק;
		private System.Windows.Forms.DataGridViewButtonColumn ב;
		private System.Windows.Forms.DataGridViewButtonColumn דב;
		private System.Windows.Forms.DataGridViewTextBoxColumn sidori;
		private System.Windows.Forms.DataGridViewTextBoxColumn id_templateId;
		private System.Windows.Forms.DataGridViewTextBoxColumn num;
		private System.Windows.Forms.DataGridViewButtonColumn odds1;
		private System.Windows.Forms.DataGridViewButtonColumn oddsX;
		private System.Windows.Forms.DataGridViewButtonColumn odds2;
		private System.Windows.Forms.DataGridViewTextBoxColumn ColHechzer;
		private System.Windows.Forms.DataGridViewTextBoxColumn prob;
		private System.Windows.Forms.DataGridViewTextBoxColumn prob_in_1;
		private System.Windows.Forms.DataGridViewTextBoxColumn prob_in_x;
		private System.Windows.Forms.DataGridViewTextBoxColumn prob_in_2;
		private System.Windows.Forms.DataGridViewTextBoxColumn result;
		private System.Windows.Forms.DataGridViewTextBoxColumn stat1;
		private System.Windows.Forms.DataGridViewTextBoxColumn statX;
		private System.Windows.Forms.DataGridViewTextBoxColumn stat2;
		private System.Windows.Forms.DataGridViewTextBoxColumn betOdds1;
		private System.Windows.Forms.DataGridViewTextBoxColumn betOddsX;
		private System.Windows.Forms.DataGridViewTextBoxColumn betOdds2;
		private System.Windows.Forms.ToolStripButton toolStripBPitkit;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
		private System.Windows.Forms.ToolStripButton newToolStripButton;
		private System.Windows.Forms.ToolStripDropDownButton toolStripDropPrint;
		private System.Windows.Forms.DataGridViewTextBoxColumn mishkalDataGridViewTextBoxColumn;
		private System.Windows.Forms.OpenFileDialog openFileWarch;
		private System.Drawing.Printing.PrintDocument printDocumentTochnit;
		private System.Windows.Forms.PrintDialog printDialog2;
		private System.Windows.Forms.PrintPreviewDialog printPreviewDialog3;
		private System.Windows.Forms.PrintDialog printDTochnit;
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem15;
		private System.Windows.Forms.ToolStripButton toolStripOnLine;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
		/// <summary>
		/// Thread running zed; fWinner_FormClosing aborts it.
		/// </summary>
		private System.Threading.Thread z;

		/// <summary>
		/// InitializeComponent must run before bTemplate is filled, and bTemplate must be filled
		/// before fillTableFromTemplate, which enables and checks those buttons. Setting
		/// f.tyota561Updated to true forces this first fill, since fillTableFromTemplate does
		/// nothing while the flag is false. The swinner arrays are sized for 5000 lines and 255
		/// anchor or weight slots. bTyota is filled after the fill, which is enough because
		/// fWinner_Shown reads it only when the Shown event fires.
		/// </summary>
		public fWinner(Form1 f) {
			this.f=f;
			InitializeComponent();
			bTemplate[0]=t1;
			bTemplate[1]=t2;
			bTemplate[2]=t3;
			bTemplate[3]=t4;
			bTemplate[4]=t5;
			bTemplate[5]=t6;
			bTemplate[6]=t7;
			// Routes this form's lg event to the main form's handler; toolStripButton1_Click
			// raises it to report why sending was refused.
			lg+=new zennoLin.eventHandlers.logOnEventHandler(f.trnsJob_lg);
			z=new System.Threading.Thread(new System.Threading.ThreadStart(zed));
			// A background thread does not keep the process alive, so zed's endless loop never has
			// to finish.
			z.IsBackground=true;
			z.Start();
			lib=new Lib();
			lib.deSerialize();
			lib.buildWIn();
			swinner.bStyle=new byte[4];
			swinner.basis=new byte[5000];
			swinner.yetzia=new byte[5000];
			for(int i=0;i<4;i++)swinner.bStyle[i]=0;
			swinner.kBitoach=false;
			swinner.bayt=new int[4,5000];
			swinner.split=new int[4,5000];
			swinner.oganim=new int[255];
			swinner.kvoeim=new int[5000];
			swinner.mishkal=new int[255];
			// A missing or unreadable matches.xml sets betOdds to null; betBrainOdds treats that
			// the same as having no stored matches.
			try {
				betOdds.ReadXml("matches.xml");
			}
			catch{
				betOdds=null;
			}
			f.tyota561Updated=true;
			fillTableFromTemplate(0);
			checkTime();
			bTyota[0]=t1;
			bTyota[1]=t2;
			bTyota[2]=t3;
			bTyota[3]=t4;
			bTyota[4]=t5;
			bTyota[5]=t6;
			bTyota[6]=t7;
		}

		/// <summary>
		/// Reloads the board on a round change, but only when the main form has flagged new data.
		/// </summary>
		private void f_machzorChanged(object sender, System.EventArgs e) {
			fillTableFromTemplate(0);
		}

		/// <summary>
		/// Returns the left position for a control of width size: against the panel's right edge,
		/// or, with ctrl set, just left of the last control added to p.
		/// </summary>
		internal int getX(System.Windows.Forms.Panel p,int size,bool ctrl) {
			if(!ctrl)return p.Width-size;
			return p.Controls[p.Controls.Count-1].Left-size;
		}

		/// <summary>
		/// Always returns true, so the send path in toolStripButton1_Click goes ahead and its
		/// refusal branch is not reached.
		/// </summary>
		internal bool checkValid() {
			return true;
		}

		/// <summary>
		/// Always returns false; no caller uses the result.
		/// </summary>
		private bool checkTime() {
			return false;
		}

		/// <summary>
		/// Repaints every grid row from the dWinner1 row with the same index, which lines up after
		/// fillTableFromTemplate or openFile. With blocking on, a row gets Tag "f" when the game
		/// has a result, is marked "ט.נ" or has result -99, and Tag "t" otherwise;
		/// dataGridView1_CellContentClick returns early on "f". Computed columns get their text
		/// through Style.NullValue. tabIndex is not read.
		/// </summary>
		private void buildBoard(int tabIndex) {
			EyeData.DWinner dw=dWinner1;
			System.Windows.Forms.DataGridView grid=dataGridView1;
			for(int rowIndex=0;rowIndex<grid.Rows.Count;rowIndex++){
				EyeData.DWinner.winnerRow wr=(EyeData.DWinner.winnerRow)dw.winner.Rows[rowIndex];
				System.Windows.Forms.DataGridViewRow row=grid.Rows[rowIndex];
				bool newMatch=true;
				if(rowIndex>0){
					EyeData.DWinner.winnerRow prev=(EyeData.DWinner.winnerRow)dw.winner.Rows[rowIndex-1];
					// newMatch gates the team statistics lookup below; the first row always
					// performs it.
					newMatch=prev.code0!=wr.code0 && prev.code1!=wr.code1;
				}
				float won=0,teko=0,lost=0,played=0;
				if(newMatch && wr.מכפיל_בית!="ט.נ"){
					// Fetches the match's two team rows from the round dataset, sorted by atHome,
					// and merges their records: the first row's wins plus the second's losses,
					// over both played counts. Example: 6 wins and 4 losses over 12+8 games gives
					// (6+4)/20*100 = 50%.
					zennoLin.lantavioUpdate.DMachzor.teamRow[] teams=(zennoLin.lantavioUpdate.DMachzor.teamRow[])Form1.dMachzor1.team.Select("code1="+wr.code1.ToString()+" or code0="+wr.code0.ToString(),"atHome ASC");
					// With any count other than two team rows, played stays 0 and the stat columns
					// stay blank because they need played above 9.
					if(teams.Length==2){
						played=teams[0].played+teams[1].played;
						won=(teams[0].won+teams[1].lost)/played*100;
						teko=(teams[0].teko+teams[1].teko)/played*100;
						lost=(teams[0].lost+teams[1].won)/played*100;
					}
				}
				float[] fs=new float[3];
				for(int j=0;j<row.Cells.Count;j++){
					System.Windows.Forms.DataGridViewCell cell=row.Cells[j];
					System.Windows.Forms.DataGridViewColumn col=cell.OwningColumn;
					// Closed or finished rows: the odds buttons are flattened and greyed, and the
					// button of the actual result (0, 1, 2 for odds1, oddsX, odds2) is shaded
					// dark.
					if(tyotaOn && (wr.result>-1 || wr.מכפיל_בית=="ט.נ" || wr.result==-99)){
						row.Tag="f";
						if(col.Name=="DayOfWeak"){
							if(rowIndex%2==1) cell.Style.BackColor=System.Drawing.Color.PaleTurquoise;
							else              cell.Style.BackColor=System.Drawing.Color.LightCyan;
							cell.Value="שבת";
						}
						if(col.Name=="num"){
							cell.Style.BackColor=System.Drawing.SystemColors.ControlDark;
							cell.Style.ForeColor=System.Drawing.Color.White;
						}
						if(col.Name=="odds1" || col.Name=="oddsX" || col.Name=="odds2"){
							((System.Windows.Forms.DataGridViewButtonCell)cell).FlatStyle = System.Windows.Forms.FlatStyle.Flat;
							cell.Style.ForeColor=System.Drawing.SystemColors.ButtonShadow;
							cell.Style.SelectionForeColor=System.Drawing.SystemColors.ButtonShadow;
							cell.Style.BackColor=System.Drawing.Color.White;
							cell.Style.SelectionBackColor=System.Drawing.Color.White;
						}
						if((wr.result==0 && col.Name=="odds1") || (wr.result==1 && col.Name=="oddsX") || (wr.result==2 && col.Name=="odds2")){
							cell.Style.ForeColor=System.Drawing.Color.White;
							cell.Style.SelectionForeColor=System.Drawing.Color.White;
							cell.Style.BackColor=System.Drawing.SystemColors.ControlDark;
							cell.Style.SelectionBackColor=System.Drawing.SystemColors.ControlDark;
						}
					}else{
						// Open rows: the template column alternates color by template id parity
						// and shows the game id, and an odds of exactly "1.00" is greyed out;
						// clicks on such odds are ignored in dataGridView1_CellContentClick.
						row.Tag="t";
						if(col.Name=="num"){
							System.Drawing.Color color=System.Drawing.Color.DarkGreen;
							cell.Style.BackColor=color;
							cell.Style.ForeColor=System.Drawing.Color.White;
							cell.Style.SelectionBackColor=cell.Style.BackColor;
							cell.Style.SelectionForeColor=System.Drawing.Color.White;
						}
						if(col.Name=="id_templateId"){
							System.Drawing.Color color=System.Drawing.Color.DarkGreen;
							if(wr.template_id%2==0)color=System.Drawing.Color.SlateGray;
							cell.Style.BackColor=color;
							cell.Style.ForeColor=System.Drawing.Color.White;
							cell.Style.SelectionBackColor=cell.Style.BackColor;
							cell.Style.SelectionForeColor=System.Drawing.Color.White;
							cell.Style.NullValue=""+wr.id;
						}
						if(col.Name=="odds1" || col.Name=="oddsX" || col.Name=="odds2"){
							((System.Windows.Forms.DataGridViewButtonCell)cell).FlatStyle = System.Windows.Forms.FlatStyle.Standard;
							cell.Style.BackColor=System.Drawing.SystemColors.Info;
							cell.Style.SelectionBackColor=System.Drawing.Color.DarkSlateBlue;
							cell.Style.SelectionForeColor=System.Drawing.Color.White;
							if((col.Name=="odds1" && wr.מכפיל_בית=="1.00") || (col.Name=="oddsX" && wr.מכפיל_תיקו=="1.00") || (col.Name=="odds2" && wr.מכפיל_חוץ=="1.00")){
								cell.Style.ForeColor=System.Drawing.Color.LightGray;
								cell.Style.BackColor=System.Drawing.Color.LightGray;
							}
						}
					}
					// The odds are parsed again for each cell; fs, probs and hechzer feed the
					// prob, ColHechzer, stat and prob_in columns, and a parse failure, such as on
					// "ט.נ", only clears hasOdds.
					int[] probs=null;
					float hechzer=0;
					bool hasOdds=true;
					try {
						fs[0]=Convert.ToSingle(wr.מכפיל_בית);
						fs[1]=Convert.ToSingle(wr.מכפיל_תיקו);
						fs[2]=Convert.ToSingle(wr.מכפיל_חוץ);
						probs=OddsCalc.kofl2histabrot(fs);
						hechzer=OddsCalc.hechzer(fs);
					}catch{
						hasOdds=false;
					}
					if(col.Name=="result"){
						if(rowIndex%2==1) cell.Style.BackColor=System.Drawing.Color.PaleTurquoise;
						else              cell.Style.BackColor=System.Drawing.Color.LightCyan;
					}
					if(col.Name=="remark"){
						if(rowIndex%2==1) cell.Style.BackColor=System.Drawing.Color.Lavender;
						else              cell.Style.BackColor=System.Drawing.Color.LavenderBlush;
					}
					// The return is shown as a truncated percentage: hechzer 0.874 gives "87%",
					// and above 0.82 the cell turns green.
					if(col.Name=="ColHechzer"){
						if(hechzer>0.82)cell.Style.BackColor=System.Drawing.Color.SpringGreen;
						cell.Style.NullValue=(int)(hechzer*100)+"%";
					}
					if(col.Name=="lsd"){
						if(wr.dobles=="D"){
							cell.Style.NullValue="D";
							cell.Style.ForeColor=System.Drawing.Color.Blue;
						}
						if(wr.single=="S"){
							cell.Style.NullValue="S";
							cell.Style.ForeColor=System.Drawing.Color.Red;
						}
					}
					if(col.Name=="sidori")cell.Style.NullValue="";
					if(col.Name=="leage"){
						if(rowIndex%2==1) cell.Style.BackColor=System.Drawing.Color.PaleTurquoise;
						else              cell.Style.BackColor=System.Drawing.Color.LightCyan;
					}
					if(col.Name=="teames" || col.Name=="time"){
						if(rowIndex%2==1) cell.Style.BackColor=System.Drawing.Color.Lavender;
						else              cell.Style.BackColor=System.Drawing.Color.LavenderBlush;
					}
					if(col.Name=="prob"){
						if(rowIndex%2==1) cell.Style.BackColor=System.Drawing.Color.Lavender;
						else              cell.Style.BackColor=System.Drawing.Color.LavenderBlush;
						if(hasOdds)cell.Style.NullValue=probs[0]+"% "+probs[1]+"% "+probs[2]+"%";
					}
					// Gold marks an outcome whose historical percentage beats its implied one,
					// 1/odds*100 truncated: odds 2.50 imply 40, so a 45% home record turns stat1
					// gold. Nothing is shown with 9 or fewer games played.
					if(col.Name=="stat1" || col.Name=="statX" || col.Name=="stat2"){
						if(rowIndex%2==1) cell.Style.BackColor=System.Drawing.Color.Turquoise;
						else              cell.Style.BackColor=System.Drawing.Color.Cyan;
						if(played>9){
							if(col.Name=="stat1"){
								cell.Style.NullValue=won.ToString("f0")+"%";
								if(won>(int)(1f/fs[0]*100))cell.Style.BackColor=System.Drawing.Color.Gold;
							}
							if(col.Name=="statX"){
								if(teko>(int)(1f/fs[1]*100))cell.Style.BackColor=System.Drawing.Color.Gold;
								cell.Style.NullValue=teko.ToString("f0")+"%";
							}
							if(col.Name=="stat2"){
								if(lost>(int)(1f/fs[2]*100))cell.Style.BackColor=System.Drawing.Color.Gold;
								cell.Style.NullValue=lost.ToString("f0")+"%";
							}
						}
					}
					// Implied probability 1/odds as a truncated percentage: odds 3.20 give 31%.
					// These cells share the gold rule with the stat columns.
					if(col.Name=="prob_in_1" || col.Name=="prob_in_x" || col.Name=="prob_in_2"){
						if(rowIndex%2==1) cell.Style.BackColor=System.Drawing.Color.PaleTurquoise;
						else              cell.Style.BackColor=System.Drawing.Color.LightCyan;
						if(hasOdds){
							if(col.Name=="prob_in_1"){
								if(played>9 && won>(int)(1f/fs[0]*100))cell.Style.BackColor=System.Drawing.Color.Gold;
								cell.Style.NullValue=(int)(1f/fs[0]*100)+"%";
							}
							if(col.Name=="prob_in_x"){
								if(played>9 && teko>(int)(1f/fs[1]*100))cell.Style.BackColor=System.Drawing.Color.Gold;
								cell.Style.NullValue=(int)(1f/fs[1]*100)+"%";
							}
							if(col.Name=="prob_in_2"){
								if(played>9 && lost>(int)(1f/fs[2]*100))cell.Style.BackColor=System.Drawing.Color.Gold;
								cell.Style.NullValue=(int)(1f/fs[2]*100)+"%";
							}
						}
					}
					if(col.Name=="betOdds1" || col.Name=="betOddsX" || col.Name=="betOdds2"){
						if(rowIndex%2==1) cell.Style.BackColor=System.Drawing.Color.Aquamarine;
						else              cell.Style.BackColor=System.Drawing.Color.MintCream;
					}
					// Copying the colors into the selection colors keeps a selected cell looking
					// unselected; the odds buttons keep their own selection style set above.
					if(col.Name!="odds1" && col.Name!="oddsX" && col.Name!="odds2"){
						cell.Style.SelectionBackColor=cell.Style.BackColor;
						cell.Style.SelectionForeColor=cell.Style.ForeColor;
					}
				}
			}
		}

		/// <summary>
		/// Parses a comma-separated list of game ids into limits[template,index]. Only numbers
		/// followed by a comma are collected, so "4,9," gives {4,9}; an empty string leaves the
		/// entry null. x is not read.
		/// </summary>
		private void setBlocked(int x,int template,int index,string blocked) {
			if(blocked=="")return;
			System.Collections.ArrayList list=new System.Collections.ArrayList();
			while(blocked.IndexOf(",")>0){
				string s=blocked.Substring(0,blocked.IndexOf(","));
				blocked=blocked.Remove(0,blocked.IndexOf(",")+1);
				list.Add(Convert.ToInt32(s));
			}
			limits[template,index]=new int[list.Count];
			for(int i=0;i<list.Count;i++)
				limits[template,index][i]=(int)list[i];
		}

		/// <summary>
		/// Rebuilds dWinner1 and the grid from the main form's dw561 dataset. It returns at once
		/// unless f.tyota561Updated is set, and also when tabIndex is 0 and the general row's ticks
		/// equal the source's, so an unchanged source isn't reloaded. Games whose close time has
		/// passed are skipped, so grid lines are numbered densely and the mapping arrays record
		/// where each template game ended up. Any exception is shown in a message box.
		/// </summary>
		public void fillTableFromTemplate(int tabIndex) {
			if(!f.tyota561Updated)return;
			EyeData.DWinner dw=dWinner1;
			System.Windows.Forms.DataGridView grid=dataGridView1;
			try {
				if(dw.general.Rows.Count>0 && tabIndex==0 && dw.general[0].ticks==f.dw561.general[0].ticks)return;
				for(int i=0;i<rowsByTemplate.Length;i++){
					rowsByTemplate[i]=-1;
					bTemplate[i].Enabled=false;
					bTemplate[i].Checked=false;
					bTemplate[i].ToolTipText="";
				}
				// The mapping arrays are new on every fill; they are indexed by template id up to
				// 7 and game id below maxLength.
				limits=new int[8,maxLength][];
				template_index2grid=new int[8][];
				for(int i=1;i<8;i++)
					template_index2grid[i]=new int[maxLength];
				grid2template_index=new int[maxLength,2];
				dw.Clear();
				// Hidden while rows are added so the bound grid doesn't repaint for each row.
				grid.Visible=false;
				EyeData.DWinner.generalRow gr=(EyeData.DWinner.generalRow)f.dw561.general.Rows[0];
				machzor=gr.templete_id+"_"+gr.rpmProgram_id+"_"+gr.status;
				dw.general.AddgeneralRow(gr.machzor,gr.ticks,gr.templete_id,gr.rpmProgram_id,gr.openTime,gr.closeTime,gr.status);
				this.Text=" ווינר ליין. מחזור מספר"+machzor;
				int line=0;
				for(int h=0;h<f.dw561.winner.Rows.Count;h++){
					EyeData.DWinner.winnerRow wr=(EyeData.DWinner.winnerRow)f.dw561.winner.Rows[h];
					DateTime close=Convert.ToDateTime(wr.closeTime);
					// A game that has already closed gets no grid line.
					if(close.Ticks<DateTime.Now.Ticks)continue;
					setBlocked(line,wr.template_id,wr.id,wr.blocked);
					// Time column text: the weekday name padded to five chars, two spaces, then
					// hour and minute each padded to two digits, as in "09:05".
					DateTime date=Convert.ToDateTime(wr.מועד);
					string day="";
					if(date.DayOfWeek==DayOfWeek.Friday)day+="שישי";
					if(date.DayOfWeek==DayOfWeek.Thursday)day+="חמישי";
					if(date.DayOfWeek==DayOfWeek.Monday)day+="שני";
					if(date.DayOfWeek==DayOfWeek.Tuesday)day+="שלישי";
					if(date.DayOfWeek==DayOfWeek.Sunday)day+="ראשון";
					if(date.DayOfWeek==DayOfWeek.Wednesday)day+="רביעי";
					if(date.DayOfWeek==DayOfWeek.Saturday)day+="שבת";
					day=day.PadLeft(5);
					string minute=""+date.Minute;
					if(minute.Length==1)minute="0"+minute;
					string hour=""+date.Hour;
					if(hour.Length==1)hour="0"+hour;
					day=day+"  "+hour+":"+minute;
					// Both directions of the line to (template, id) mapping are written before
					// line advances.
					grid2template_index[line,0]=wr.template_id;
					grid2template_index[line,1]=wr.id;
					template_index2grid[wr.template_id][wr.id]=line;
					// line+1 is a 1-based line number; other methods index grid rows with מספר-1.
					dw.winner.AddwinnerRow((short)(line+1),day,wr.ליגה,wr.קבוצות,wr.spread1,wr.spreadX,wr.spread2,wr.מכפיל_בית,wr.מכפיל_תיקו,wr.מכפיל_חוץ,wr.תוצאה,wr.הערה,wr.period,wr.code0,wr.code1,wr.checkH,wr.checkT,wr.checkA,wr.kavoa,wr.bayt,wr.dBase,wr.ogen,wr.basis,wr.bState,wr.single,wr.dobles,wr.result,wr.resultSt,wr.mishkal,wr.id,wr.template_id,wr.eventCode,wr.roundnum,wr.closeTime,wr.blocked);
					// The first open game of each template sets that template's jump row and
					// enables its button; template ids must lie between 1 and 7 for rowsByTemplate
					// and bTemplate.
					if(rowsByTemplate[wr.template_id-1]==-1){
						rowsByTemplate[wr.template_id-1]=line;
						bTemplate[wr.template_id-1].Enabled=true;
						bTemplate[wr.template_id-1].Checked=true;
						bTemplate[wr.template_id-1].ToolTipText="דלג לתוכניה "+wr.template_id;
					}
					line++;
				}
				grid.Visible=true;
				buildBoard(tabIndex);
				// Cleared so later calls, from clear or a round change, do nothing until the main
				// form flags new data.
				f.tyota561Updated=false;
			}catch(Exception ex){
				System.Windows.Forms.MessageBox.Show(ex.ToString());
			}
		}

		protected override void Dispose(bool disposing) {
			if(disposing && components!=null)components.Dispose();
			base.Dispose(disposing);
		}

		private void InitializeComponent() {
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(fWinner));
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle9 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle10 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle11 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle12 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle13 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle14 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle15 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle16 = new System.Windows.Forms.DataGridViewCellStyle();
			this.label5 = new System.Windows.Forms.Label();
			this.label4 = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
			this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
			this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
			this.panel3 = new System.Windows.Forms.Panel();
			this.toolStrip1 = new System.Windows.Forms.ToolStrip();
			this.newToolStripButton = new System.Windows.Forms.ToolStripButton();
			this.toolStripBShita = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
			this.lTemplate = new System.Windows.Forms.ToolStripLabel();
			this.t1 = new System.Windows.Forms.ToolStripButton();
			this.t2 = new System.Windows.Forms.ToolStripButton();
			this.t3 = new System.Windows.Forms.ToolStripButton();
			this.t4 = new System.Windows.Forms.ToolStripButton();
			this.t5 = new System.Windows.Forms.ToolStripButton();
			this.t6 = new System.Windows.Forms.ToolStripButton();
			this.t7 = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
			this.toolStripOnLine = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
			this.toolStripBSave = new System.Windows.Forms.ToolStripButton();
			this.toolStripBOpen = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
			this.toolStripBTzoga = new System.Windows.Forms.ToolStripButton();
			this.toolStripBCheck = new System.Windows.Forms.ToolStripButton();
			this.toolStripBLib = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
			this.toolStripDropPrint = new System.Windows.Forms.ToolStripDropDownButton();
			this.toolStripBPitkit = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
			this.toolStripButton1 = new System.Windows.Forms.ToolStripButton();
			this.statusStrip1 = new System.Windows.Forms.StatusStrip();
			this.toolStripStatusLMarked = new System.Windows.Forms.ToolStripStatusLabel();
			this.toolStripStatusBaytA = new System.Windows.Forms.ToolStripStatusLabel();
			this.toolStripStatusBaytB = new System.Windows.Forms.ToolStripStatusLabel();
			this.toolStripStatusBaytC = new System.Windows.Forms.ToolStripStatusLabel();
			this.toolStripStatusKvoeim = new System.Windows.Forms.ToolStripStatusLabel();
			this.toolStripStatusOganim = new System.Windows.Forms.ToolStripStatusLabel();
			this.toolStripStatusKofel = new System.Windows.Forms.ToolStripStatusLabel();
			this.toolStripStatusZchiya = new System.Windows.Forms.ToolStripStatusLabel();
			this.toolStripStatusLCost = new System.Windows.Forms.ToolStripStatusLabel();
			this.toolStripStatusLTorim = new System.Windows.Forms.ToolStripStatusLabel();
			this.printDialog1 = new System.Windows.Forms.PrintDialog();
			this.printDocument1 = new System.Drawing.Printing.PrintDocument();
			this.printPreviewDialog1 = new System.Windows.Forms.PrintPreviewDialog();
			this.printPreviewDialog2 = new System.Windows.Forms.PrintPreviewDialog();
			this.printDocument2 = new System.Drawing.Printing.PrintDocument();
			this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem7 = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem8 = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem9 = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem10 = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem11 = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem12 = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem13 = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem14 = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem15 = new System.Windows.Forms.ToolStripMenuItem();
			this.openFileWarch = new System.Windows.Forms.OpenFileDialog();
			this.printDocumentTochnit = new System.Drawing.Printing.PrintDocument();
			this.printDialog2 = new System.Windows.Forms.PrintDialog();
			this.printPreviewDialog3 = new System.Windows.Forms.PrintPreviewDialog();
			this.printDTochnit = new System.Windows.Forms.PrintDialog();
			this.מספרDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.מועדDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.ליגהDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.קבוצותDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.מכפילביתDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.מכפילתיקוDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.מכפילחוץDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.תוצאהDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.הערהDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.code0DataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.code1DataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.checkHDataGridViewCheckBoxColumn = new System.Windows.Forms.DataGridViewCheckBoxColumn();
			this.checkTDataGridViewCheckBoxColumn = new System.Windows.Forms.DataGridViewCheckBoxColumn();
			this.checkADataGridViewCheckBoxColumn = new System.Windows.Forms.DataGridViewCheckBoxColumn();
			this.kavoaDataGridViewCheckBoxColumn = new System.Windows.Forms.DataGridViewCheckBoxColumn();
			this.baytDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.dBaseDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.ogenDataGridViewCheckBoxColumn = new System.Windows.Forms.DataGridViewCheckBoxColumn();
			this.basisDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.bStateDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.singleDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.doblesDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.resultDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.resultStDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.mishkalDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.dataGridView1 = new System.Windows.Forms.DataGridView();
			this.dWinner1 = new EyeData.DWinner();
			this.time = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.leage = new System.Windows.Forms.DataGridViewLinkColumn();
			this.teames = new System.Windows.Forms.DataGridViewLinkColumn();
			this.remark = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.ColumnPeriod = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.spread1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.lsd = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.ק = new System.Windows.Forms.DataGridViewButtonColumn();
			this.ב = new System.Windows.Forms.DataGridViewButtonColumn();
			this.דב = new System.Windows.Forms.DataGridViewButtonColumn();
			this.sidori = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.id_templateId = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.num = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.odds1 = new System.Windows.Forms.DataGridViewButtonColumn();
			this.oddsX = new System.Windows.Forms.DataGridViewButtonColumn();
			this.odds2 = new System.Windows.Forms.DataGridViewButtonColumn();
			this.ColHechzer = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.prob = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.prob_in_1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.prob_in_x = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.prob_in_2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.result = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.stat1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.statX = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.stat2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.betOdds1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.betOddsX = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.betOdds2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.panel3.SuspendLayout();
			this.toolStrip1.SuspendLayout();
			this.statusStrip1.SuspendLayout();
			this.contextMenuStrip1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dWinner1)).BeginInit();
			this.SuspendLayout();
			// 
			// label5
			// 
			this.label5.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
			this.label5.BackColor = System.Drawing.Color.Gold;
			this.label5.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.label5.Location = new System.Drawing.Point(104, 32);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(80, 25);
			this.label5.TabIndex = 15;
			this.label5.Text = "החזר נאיבי:";
			this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label4
			// 
			this.label4.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
			this.label4.BackColor = System.Drawing.Color.Gold;
			this.label4.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.label4.Location = new System.Drawing.Point(104, 8);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(80, 23);
			this.label4.TabIndex = 14;
			this.label4.Text = "החזר:";
			this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label3
			// 
			this.label3.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
			this.label3.BackColor = System.Drawing.Color.Gold;
			this.label3.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.label3.Location = new System.Drawing.Point(288, 32);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(64, 23);
			this.label3.TabIndex = 13;
			this.label3.Text = "הסתברויות:";
			this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label2
			// 
			this.label2.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
			this.label2.BackColor = System.Drawing.Color.Gold;
			this.label2.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.label2.Location = new System.Drawing.Point(288, 8);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(64, 23);
			this.label2.TabIndex = 12;
			this.label2.Text = "מכפילים:";
			this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// saveFileDialog1
			// 
			this.saveFileDialog1.DefaultExt = "wnr";
			this.saveFileDialog1.Filter = "Winner files|*.wnr";
			this.saveFileDialog1.InitialDirectory = "progs";
			this.saveFileDialog1.RestoreDirectory = true;
			this.saveFileDialog1.FileOk += new System.ComponentModel.CancelEventHandler(this.saveFileDialog1_FileOk);
			// 
			// openFileDialog1
			// 
			this.openFileDialog1.DefaultExt = "wnr";
			this.openFileDialog1.Filter = "Winner files|*.wnr";
			this.openFileDialog1.InitialDirectory = "progs";
			this.openFileDialog1.RestoreDirectory = true;
			this.openFileDialog1.Title = "קבצי ווינר";
			this.openFileDialog1.FileOk += new System.ComponentModel.CancelEventHandler(this.openFileDialog1_FileOk);
			// 
			// toolTip1
			// 
			this.toolTip1.ShowAlways = true;
			// 
			// panel3
			// 
			this.panel3.Controls.Add(this.toolStrip1);
			this.panel3.Dock = System.Windows.Forms.DockStyle.Top;
			this.panel3.Location = new System.Drawing.Point(0, 0);
			this.panel3.Name = "panel3";
			this.panel3.Size = new System.Drawing.Size(792, 27);
			this.panel3.TabIndex = 40;
			// 
			// toolStrip1
			// 
			this.toolStrip1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
				this.newToolStripButton,
				this.toolStripBShita,
				this.toolStripSeparator6,
				this.lTemplate,
				this.t1,
				this.t2,
				this.t3,
				this.t4,
				this.t5,
				this.t6,
				this.t7,
				this.toolStripSeparator1,
				this.toolStripOnLine,
				this.toolStripSeparator5,
				this.toolStripBSave,
				this.toolStripBOpen,
				this.toolStripSeparator3,
				this.toolStripBTzoga,
				this.toolStripBCheck,
				this.toolStripBLib,
				this.toolStripSeparator2,
				this.toolStripDropPrint,
				this.toolStripSeparator4,
				this.toolStripButton1});
			this.toolStrip1.Location = new System.Drawing.Point(0, 0);
			this.toolStrip1.Name = "toolStrip1";
			this.toolStrip1.Size = new System.Drawing.Size(792, 27);
			this.toolStrip1.TabIndex = 2;
			this.toolStrip1.Text = "toolStrip1";
			// 
			// newToolStripButton
			// 
			this.newToolStripButton.Image = ((System.Drawing.Image)(resources.GetObject("newToolStripButton.Image")));
			this.newToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.newToolStripButton.Name = "newToolStripButton";
			this.newToolStripButton.Size = new System.Drawing.Size(50, 24);
			this.newToolStripButton.Text = "חדש";
			this.newToolStripButton.Click += new System.EventHandler(this.clear);
			// 
			// toolStripBShita
			// 
			this.toolStripBShita.Image = ((System.Drawing.Image)(resources.GetObject("toolStripBShita.Image")));
			this.toolStripBShita.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolStripBShita.Name = "toolStripBShita";
			this.toolStripBShita.Size = new System.Drawing.Size(78, 24);
			this.toolStripBShita.Text = "בנה שיטה";
			this.toolStripBShita.Click += new System.EventHandler(this.toolStripBShita_Click);
			// 
			// toolStripSeparator6
			// 
			this.toolStripSeparator6.Name = "toolStripSeparator6";
			this.toolStripSeparator6.Size = new System.Drawing.Size(6, 27);
			// 
			// lTemplate
			// 
			this.lTemplate.Name = "lTemplate";
			this.lTemplate.Size = new System.Drawing.Size(45, 24);
			this.lTemplate.Text = "תוכניה:";
			this.lTemplate.ToolTipText = "בחר תוכניה";
			// 
			// t1
			// 
			this.t1.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
			this.t1.Image = ((System.Drawing.Image)(resources.GetObject("t1.Image")));
			this.t1.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.t1.Name = "t1";
			this.t1.Size = new System.Drawing.Size(23, 24);
			this.t1.Tag = "0";
			this.t1.Text = "1";
			this.t1.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
			this.t1.ToolTipText = "דלג לתוכניה 1";
			this.t1.Click += new System.EventHandler(this.t1_Click);
			// 
			// t2
			// 
			this.t2.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
			this.t2.Image = ((System.Drawing.Image)(resources.GetObject("t2.Image")));
			this.t2.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.t2.Name = "t2";
			this.t2.Size = new System.Drawing.Size(23, 24);
			this.t2.Tag = "1";
			this.t2.Text = "2";
			this.t2.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
			this.t2.ToolTipText = "דלג לתוכניה 2";
			this.t2.Click += new System.EventHandler(this.t1_Click);
			// 
			// t3
			// 
			this.t3.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
			this.t3.Image = ((System.Drawing.Image)(resources.GetObject("t3.Image")));
			this.t3.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.t3.Name = "t3";
			this.t3.Size = new System.Drawing.Size(23, 24);
			this.t3.Tag = "2";
			this.t3.Text = "3";
			this.t3.ToolTipText = "דלג לתוכניה 3";
			this.t3.Click += new System.EventHandler(this.t1_Click);
			// 
			// t4
			// 
			this.t4.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
			this.t4.Image = ((System.Drawing.Image)(resources.GetObject("t4.Image")));
			this.t4.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.t4.Name = "t4";
			this.t4.Size = new System.Drawing.Size(23, 24);
			this.t4.Tag = "3";
			this.t4.Text = "4";
			this.t4.ToolTipText = "דלג לתוכניה 4";
			this.t4.Click += new System.EventHandler(this.t1_Click);
			// 
			// t5
			// 
			this.t5.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
			this.t5.Image = ((System.Drawing.Image)(resources.GetObject("t5.Image")));
			this.t5.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.t5.Name = "t5";
			this.t5.Size = new System.Drawing.Size(23, 24);
			this.t5.Tag = "4";
			this.t5.Text = "5";
			this.t5.ToolTipText = "דלג לתוכניה 5";
			this.t5.Click += new System.EventHandler(this.t1_Click);
			// 
			// t6
			// 
			this.t6.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
			this.t6.Image = ((System.Drawing.Image)(resources.GetObject("t6.Image")));
			this.t6.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.t6.Name = "t6";
			this.t6.Size = new System.Drawing.Size(23, 24);
			this.t6.Tag = "5";
			this.t6.Text = "6";
			this.t6.ToolTipText = "דלג לתוכניה 6";
			this.t6.Click += new System.EventHandler(this.t1_Click);
			// 
			// t7
			// 
			this.t7.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
			this.t7.Image = ((System.Drawing.Image)(resources.GetObject("t7.Image")));
			this.t7.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.t7.Name = "t7";
			this.t7.Size = new System.Drawing.Size(23, 24);
			this.t7.Tag = "6";
			this.t7.Text = "7";
			this.t7.ToolTipText = "דלג לתוכניה 7";
			this.t7.Click += new System.EventHandler(this.t1_Click);
			// 
			// toolStripSeparator1
			// 
			this.toolStripSeparator1.Name = "toolStripSeparator1";
			this.toolStripSeparator1.Size = new System.Drawing.Size(6, 27);
			// 
			// toolStripOnLine
			// 
			this.toolStripOnLine.BackColor = System.Drawing.SystemColors.Control;
			this.toolStripOnLine.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
			this.toolStripOnLine.Image = ((System.Drawing.Image)(resources.GetObject("toolStripOnLine.Image")));
			this.toolStripOnLine.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolStripOnLine.Name = "toolStripOnLine";
			this.toolStripOnLine.Size = new System.Drawing.Size(84, 24);
			this.toolStripOnLine.Text = "שחרר חסימות";
			this.toolStripOnLine.ToolTipText = "שחרר חסימות";
			this.toolStripOnLine.Click += new System.EventHandler(this.toolStripOnLine_Click);
			// 
			// toolStripSeparator5
			// 
			this.toolStripSeparator5.Name = "toolStripSeparator5";
			this.toolStripSeparator5.Size = new System.Drawing.Size(6, 27);
			// 
			// toolStripBSave
			// 
			this.toolStripBSave.Image = ((System.Drawing.Image)(resources.GetObject("toolStripBSave.Image")));
			this.toolStripBSave.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolStripBSave.Name = "toolStripBSave";
			this.toolStripBSave.Size = new System.Drawing.Size(54, 24);
			this.toolStripBSave.Text = "שמור";
			this.toolStripBSave.Click += new System.EventHandler(this.bSaveFile_Click);
			// 
			// toolStripBOpen
			// 
			this.toolStripBOpen.Image = ((System.Drawing.Image)(resources.GetObject("toolStripBOpen.Image")));
			this.toolStripBOpen.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolStripBOpen.Name = "toolStripBOpen";
			this.toolStripBOpen.Size = new System.Drawing.Size(50, 24);
			this.toolStripBOpen.Text = "קרא";
			this.toolStripBOpen.Click += new System.EventHandler(this.bOpen_Click);
			// 
			// toolStripSeparator3
			// 
			this.toolStripSeparator3.Name = "toolStripSeparator3";
			this.toolStripSeparator3.Size = new System.Drawing.Size(6, 27);
			// 
			// toolStripBTzoga
			// 
			this.toolStripBTzoga.Image = ((System.Drawing.Image)(resources.GetObject("toolStripBTzoga.Image")));
			this.toolStripBTzoga.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolStripBTzoga.Name = "toolStripBTzoga";
			this.toolStripBTzoga.Size = new System.Drawing.Size(59, 24);
			this.toolStripBTzoga.Text = "תצוגה";
			this.toolStripBTzoga.Click += new System.EventHandler(this.bTzoga_Click);
			// 
			// toolStripBCheck
			// 
			this.toolStripBCheck.Image = ((System.Drawing.Image)(resources.GetObject("toolStripBCheck.Image")));
			this.toolStripBCheck.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolStripBCheck.Name = "toolStripBCheck";
			this.toolStripBCheck.Size = new System.Drawing.Size(89, 24);
			this.toolStripBCheck.Text = "בדיקת זכיות";
			this.toolStripBCheck.Click += new System.EventHandler(this.bCheck_Click);
			// 
			// toolStripBLib
			// 
			this.toolStripBLib.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
			this.toolStripBLib.Name = "toolStripBLib";
			this.toolStripBLib.Text = "שמור לספריה";
			this.toolStripBLib.Click += new System.EventHandler(this.bLib_Click);
			// 
			// toolStripSeparator2
			// 
			this.toolStripSeparator2.Name = "toolStripSeparator2";
			this.toolStripSeparator2.Size = new System.Drawing.Size(6, 27);
			// 
			// toolStripDropPrint
			// 
			this.toolStripDropPrint.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
				this.toolStripBPitkit});
			this.toolStripDropPrint.Image = ((System.Drawing.Image)(resources.GetObject("toolStripDropPrint.Image")));
			this.toolStripDropPrint.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.toolStripDropPrint.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolStripDropPrint.Name = "toolStripDropPrint";
			this.toolStripDropPrint.Size = new System.Drawing.Size(78, 20);
			this.toolStripDropPrint.Text = "הדפסות";
			this.toolStripDropPrint.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.toolStripDropPrint.ToolTipText = "הדפסות";
			// 
			// toolStripBPitkit
			// 
			this.toolStripBPitkit.Image = zennoLin.Properties.Resources.ic_printer;
			this.toolStripBPitkit.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
			this.toolStripBPitkit.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolStripBPitkit.Name = "toolStripBPitkit";
			this.toolStripBPitkit.Size = new System.Drawing.Size(94, 24);
			this.toolStripBPitkit.Text = "הדפס טיוטא";
			this.toolStripBPitkit.Click += new System.EventHandler(this.toolStripBPitkit_Click);
			// 
			// toolStripSeparator4
			// 
			this.toolStripSeparator4.Name = "toolStripSeparator4";
			this.toolStripSeparator4.Size = new System.Drawing.Size(6, 27);
			// 
			// toolStripButton1
			// 
			this.toolStripButton1.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton1.Image")));
			this.toolStripButton1.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolStripButton1.Name = "toolStripButton1";
			this.toolStripButton1.Size = new System.Drawing.Size(48, 20);
			this.toolStripButton1.Text = "שגר";
			this.toolStripButton1.Click += new System.EventHandler(this.toolStripButton1_Click);
			// 
			// statusStrip1
			// 
			this.statusStrip1.AutoSize = false;
			this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
				this.toolStripStatusLMarked,
				this.toolStripStatusBaytA,
				this.toolStripStatusBaytB,
				this.toolStripStatusBaytC,
				this.toolStripStatusKvoeim,
				this.toolStripStatusOganim,
				this.toolStripStatusKofel,
				this.toolStripStatusZchiya,
				this.toolStripStatusLCost,
				this.toolStripStatusLTorim});
			this.statusStrip1.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.Flow;
			this.statusStrip1.Location = new System.Drawing.Point(0, 534);
			this.statusStrip1.Name = "statusStrip1";
			this.statusStrip1.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
			this.statusStrip1.Size = new System.Drawing.Size(792, 23);
			this.statusStrip1.TabIndex = 41;
			// 
			// toolStripStatusLMarked
			// 
			this.toolStripStatusLMarked.AutoToolTip = true;
			this.toolStripStatusLMarked.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.All;
			this.toolStripStatusLMarked.BorderStyle = System.Windows.Forms.Border3DStyle.SunkenOuter;
			this.toolStripStatusLMarked.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
			this.toolStripStatusLMarked.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
			this.toolStripStatusLMarked.Name = "toolStripStatusLMarked";
			this.toolStripStatusLMarked.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
			this.toolStripStatusLMarked.Size = new System.Drawing.Size(55, 18);
			this.toolStripStatusLMarked.Text = "מסומנים";
			this.toolStripStatusLMarked.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// toolStripStatusBaytA
			// 
			this.toolStripStatusBaytA.AutoToolTip = true;
			this.toolStripStatusBaytA.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.All;
			this.toolStripStatusBaytA.BorderStyle = System.Windows.Forms.Border3DStyle.SunkenOuter;
			this.toolStripStatusBaytA.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
			this.toolStripStatusBaytA.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.toolStripStatusBaytA.ForeColor = System.Drawing.Color.DarkGreen;
			this.toolStripStatusBaytA.Name = "toolStripStatusBaytA";
			this.toolStripStatusBaytA.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
			this.toolStripStatusBaytA.Size = new System.Drawing.Size(15, 18);
			this.toolStripStatusBaytA.Text = " ";
			// 
			// toolStripStatusBaytB
			// 
			this.toolStripStatusBaytB.AutoToolTip = true;
			this.toolStripStatusBaytB.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.All;
			this.toolStripStatusBaytB.BorderStyle = System.Windows.Forms.Border3DStyle.SunkenOuter;
			this.toolStripStatusBaytB.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.toolStripStatusBaytB.ForeColor = System.Drawing.Color.Red;
			this.toolStripStatusBaytB.Name = "toolStripStatusBaytB";
			this.toolStripStatusBaytB.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
			this.toolStripStatusBaytB.Size = new System.Drawing.Size(15, 18);
			this.toolStripStatusBaytB.Text = " ";
			// 
			// toolStripStatusBaytC
			// 
			this.toolStripStatusBaytC.AutoToolTip = true;
			this.toolStripStatusBaytC.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.All;
			this.toolStripStatusBaytC.BorderStyle = System.Windows.Forms.Border3DStyle.SunkenOuter;
			this.toolStripStatusBaytC.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
			this.toolStripStatusBaytC.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.toolStripStatusBaytC.ForeColor = System.Drawing.Color.Blue;
			this.toolStripStatusBaytC.Name = "toolStripStatusBaytC";
			this.toolStripStatusBaytC.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
			this.toolStripStatusBaytC.Size = new System.Drawing.Size(15, 18);
			this.toolStripStatusBaytC.Text = " ";
			// 
			// toolStripStatusKvoeim
			// 
			this.toolStripStatusKvoeim.AutoToolTip = true;
			this.toolStripStatusKvoeim.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.All;
			this.toolStripStatusKvoeim.BorderStyle = System.Windows.Forms.Border3DStyle.SunkenOuter;
			this.toolStripStatusKvoeim.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
			this.toolStripStatusKvoeim.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.toolStripStatusKvoeim.Name = "toolStripStatusKvoeim";
			this.toolStripStatusKvoeim.Size = new System.Drawing.Size(15, 18);
			this.toolStripStatusKvoeim.Text = " ";
			// 
			// toolStripStatusOganim
			// 
			this.toolStripStatusOganim.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.All;
			this.toolStripStatusOganim.BorderStyle = System.Windows.Forms.Border3DStyle.SunkenOuter;
			this.toolStripStatusOganim.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
			this.toolStripStatusOganim.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.toolStripStatusOganim.Name = "toolStripStatusOganim";
			this.toolStripStatusOganim.Size = new System.Drawing.Size(15, 18);
			this.toolStripStatusOganim.Text = " ";
			// 
			// toolStripStatusKofel
			// 
			this.toolStripStatusKofel.AutoToolTip = true;
			this.toolStripStatusKofel.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.All;
			this.toolStripStatusKofel.BorderStyle = System.Windows.Forms.Border3DStyle.SunkenOuter;
			this.toolStripStatusKofel.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
			this.toolStripStatusKofel.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.toolStripStatusKofel.Name = "toolStripStatusKofel";
			this.toolStripStatusKofel.Size = new System.Drawing.Size(15, 18);
			this.toolStripStatusKofel.Text = " ";
			// 
			// toolStripStatusZchiya
			// 
			this.toolStripStatusZchiya.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.All;
			this.toolStripStatusZchiya.BorderStyle = System.Windows.Forms.Border3DStyle.SunkenOuter;
			this.toolStripStatusZchiya.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.toolStripStatusZchiya.Name = "toolStripStatusZchiya";
			this.toolStripStatusZchiya.Size = new System.Drawing.Size(15, 18);
			this.toolStripStatusZchiya.Text = " ";
			// 
			// toolStripStatusLCost
			// 
			this.toolStripStatusLCost.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.All;
			this.toolStripStatusLCost.BorderStyle = System.Windows.Forms.Border3DStyle.SunkenOuter;
			this.toolStripStatusLCost.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.toolStripStatusLCost.Name = "toolStripStatusLCost";
			this.toolStripStatusLCost.Size = new System.Drawing.Size(15, 18);
			this.toolStripStatusLCost.Text = " ";
			// 
			// toolStripStatusLTorim
			// 
			this.toolStripStatusLTorim.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.All;
			this.toolStripStatusLTorim.BorderStyle = System.Windows.Forms.Border3DStyle.SunkenOuter;
			this.toolStripStatusLTorim.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.toolStripStatusLTorim.Name = "toolStripStatusLTorim";
			this.toolStripStatusLTorim.Size = new System.Drawing.Size(15, 18);
			this.toolStripStatusLTorim.Text = " ";
			// 
			// printDialog1
			// 
			this.printDialog1.AllowPrintToFile = false;
			this.printDialog1.Document = this.printDocument1;
			// 
			// printDocument1
			// 
			this.printDocument1.DocumentName = "pitkit";
			this.printDocument1.PrintPage += new System.Drawing.Printing.PrintPageEventHandler(this.printDocument1_PrintPage);
			// 
			// printPreviewDialog1
			// 
			this.printPreviewDialog1.AutoScrollMargin = new System.Drawing.Size(0, 0);
			this.printPreviewDialog1.AutoScrollMinSize = new System.Drawing.Size(0, 0);
			this.printPreviewDialog1.ClientSize = new System.Drawing.Size(400, 300);
			this.printPreviewDialog1.Document = this.printDocument1;
			this.printPreviewDialog1.Enabled = true;
			this.printPreviewDialog1.Icon = ((System.Drawing.Icon)(resources.GetObject("printPreviewDialog1.Icon")));
			this.printPreviewDialog1.Name = "printPreviewDialog1";
			this.printPreviewDialog1.Visible = false;
			// 
			// printPreviewDialog2
			// 
			this.printPreviewDialog2.AutoScrollMargin = new System.Drawing.Size(0, 0);
			this.printPreviewDialog2.AutoScrollMinSize = new System.Drawing.Size(0, 0);
			this.printPreviewDialog2.ClientSize = new System.Drawing.Size(400, 300);
			this.printPreviewDialog2.Document = this.printDocument2;
			this.printPreviewDialog2.Enabled = true;
			this.printPreviewDialog2.Icon = ((System.Drawing.Icon)(resources.GetObject("printPreviewDialog2.Icon")));
			this.printPreviewDialog2.Name = "printPreviewDialog2";
			this.printPreviewDialog2.Visible = false;
			// 
			// printDocument2
			// 
			this.printDocument2.PrintPage += new System.Drawing.Printing.PrintPageEventHandler(this.printDocument2_PrintPage);
			// 
			// contextMenuStrip1
			// 
			this.contextMenuStrip1.AutoSize = false;
			this.contextMenuStrip1.BackColor = System.Drawing.Color.Lavender;
			this.contextMenuStrip1.DropShadowEnabled = false;
			this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
				this.toolStripMenuItem1,
				this.toolStripMenuItem7,
				this.toolStripMenuItem8,
				this.toolStripMenuItem9,
				this.toolStripMenuItem10,
				this.toolStripMenuItem11,
				this.toolStripMenuItem12,
				this.toolStripMenuItem13,
				this.toolStripMenuItem14,
				this.toolStripMenuItem15});
			this.contextMenuStrip1.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.HorizontalStackWithOverflow;
			this.contextMenuStrip1.Name = "contextMenuStrip1";
			this.contextMenuStrip1.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
			this.contextMenuStrip1.ShowImageMargin = false;
			this.contextMenuStrip1.Size = new System.Drawing.Size(48, 246);
			// 
			// toolStripMenuItem1
			// 
			this.toolStripMenuItem1.AutoSize = false;
			this.toolStripMenuItem1.Name = "toolStripMenuItem1";
			this.toolStripMenuItem1.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.toolStripMenuItem1.Size = new System.Drawing.Size(48, 22);
			this.toolStripMenuItem1.Text = "1";
			this.toolStripMenuItem1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.toolStripMenuItem1.Click += new System.EventHandler(this.toolStripMenuItem1_Click);
			// 
			// toolStripMenuItem7
			// 
			this.toolStripMenuItem7.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
			this.toolStripMenuItem7.AutoSize = false;
			this.toolStripMenuItem7.Name = "toolStripMenuItem7";
			this.toolStripMenuItem7.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.toolStripMenuItem7.Size = new System.Drawing.Size(48, 22);
			this.toolStripMenuItem7.Text = "2";
			this.toolStripMenuItem7.Click += new System.EventHandler(this.toolStripMenuItem1_Click);
			// 
			// toolStripMenuItem8
			// 
			this.toolStripMenuItem8.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
			this.toolStripMenuItem8.AutoSize = false;
			this.toolStripMenuItem8.Name = "toolStripMenuItem8";
			this.toolStripMenuItem8.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.toolStripMenuItem8.Size = new System.Drawing.Size(48, 22);
			this.toolStripMenuItem8.Text = "3";
			this.toolStripMenuItem8.Click += new System.EventHandler(this.toolStripMenuItem1_Click);
			// 
			// toolStripMenuItem9
			// 
			this.toolStripMenuItem9.AutoSize = false;
			this.toolStripMenuItem9.Name = "toolStripMenuItem9";
			this.toolStripMenuItem9.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.toolStripMenuItem9.Size = new System.Drawing.Size(48, 22);
			this.toolStripMenuItem9.Text = "4";
			this.toolStripMenuItem9.Click += new System.EventHandler(this.toolStripMenuItem1_Click);
			// 
			// toolStripMenuItem10
			// 
			this.toolStripMenuItem10.AutoSize = false;
			this.toolStripMenuItem10.Name = "toolStripMenuItem10";
			this.toolStripMenuItem10.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.toolStripMenuItem10.Size = new System.Drawing.Size(48, 22);
			this.toolStripMenuItem10.Text = "5";
			this.toolStripMenuItem10.Click += new System.EventHandler(this.toolStripMenuItem1_Click);
			// 
			// toolStripMenuItem11
			// 
			this.toolStripMenuItem11.AutoSize = false;
			this.toolStripMenuItem11.Name = "toolStripMenuItem11";
			this.toolStripMenuItem11.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.toolStripMenuItem11.Size = new System.Drawing.Size(48, 22);
			this.toolStripMenuItem11.Text = "6";
			this.toolStripMenuItem11.Click += new System.EventHandler(this.toolStripMenuItem1_Click);
			// 
			// toolStripMenuItem12
			// 
			this.toolStripMenuItem12.AutoSize = false;
			this.toolStripMenuItem12.Name = "toolStripMenuItem12";
			this.toolStripMenuItem12.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.toolStripMenuItem12.Size = new System.Drawing.Size(48, 22);
			this.toolStripMenuItem12.Text = "7";
			this.toolStripMenuItem12.Click += new System.EventHandler(this.toolStripMenuItem1_Click);
			// 
			// toolStripMenuItem13
			// 
			this.toolStripMenuItem13.AutoSize = false;
			this.toolStripMenuItem13.Name = "toolStripMenuItem13";
			this.toolStripMenuItem13.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.toolStripMenuItem13.Size = new System.Drawing.Size(48, 22);
			this.toolStripMenuItem13.Text = "8";
			this.toolStripMenuItem13.Click += new System.EventHandler(this.toolStripMenuItem1_Click);
			// 
			// toolStripMenuItem14
			// 
			this.toolStripMenuItem14.AutoSize = false;
			this.toolStripMenuItem14.Name = "toolStripMenuItem14";
			this.toolStripMenuItem14.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.toolStripMenuItem14.Size = new System.Drawing.Size(48, 22);
			this.toolStripMenuItem14.Text = "9";
			this.toolStripMenuItem14.Click += new System.EventHandler(this.toolStripMenuItem1_Click);
			// 
			// toolStripMenuItem15
			// 
			this.toolStripMenuItem15.AutoSize = false;
			this.toolStripMenuItem15.Name = "toolStripMenuItem15";
			this.toolStripMenuItem15.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.toolStripMenuItem15.Size = new System.Drawing.Size(48, 22);
			this.toolStripMenuItem15.Text = "10";
			this.toolStripMenuItem15.Click += new System.EventHandler(this.toolStripMenuItem1_Click);
			// 
			// openFileWarch
			// 
			this.openFileWarch.DefaultExt = "warch";
			this.openFileWarch.FileName = " ";
			this.openFileWarch.Filter = "קבצי משלוח ווינר|*.warch";
			this.openFileWarch.InitialDirectory = "archiv";
			this.openFileWarch.ReadOnlyChecked = true;
			this.openFileWarch.RestoreDirectory = true;
			this.openFileWarch.ShowReadOnly = true;
			this.openFileWarch.Title = "משלוחים ווינר";
			this.openFileWarch.FileOk += new System.ComponentModel.CancelEventHandler(this.openFileWarch_FileOk);
			// 
			// printDocumentTochnit
			// 
			this.printDocumentTochnit.PrintPage += new System.Drawing.Printing.PrintPageEventHandler(this.printDocumentTochnit_PrintPage);
			// 
			// printDialog2
			// 
			this.printDialog2.UseEXDialog = true;
			// 
			// printPreviewDialog3
			// 
			this.printPreviewDialog3.AutoScrollMargin = new System.Drawing.Size(0, 0);
			this.printPreviewDialog3.AutoScrollMinSize = new System.Drawing.Size(0, 0);
			this.printPreviewDialog3.ClientSize = new System.Drawing.Size(400, 300);
			this.printPreviewDialog3.Document = this.printDocumentTochnit;
			this.printPreviewDialog3.Enabled = true;
			this.printPreviewDialog3.Icon = ((System.Drawing.Icon)(resources.GetObject("printPreviewDialog3.Icon")));
			this.printPreviewDialog3.Name = "printPreviewDialog3";
			this.printPreviewDialog3.Visible = false;
			// 
			// printDTochnit
			// 
			this.printDTochnit.AllowPrintToFile = false;
			this.printDTochnit.Document = this.printDocumentTochnit;
			this.printDTochnit.UseEXDialog = true;
			// 
			// מספרDataGridViewTextBoxColumn
			// 
			this.מספרDataGridViewTextBoxColumn.DataPropertyName = "מספר";
			this.מספרDataGridViewTextBoxColumn.HeaderText = "מספר";
			this.מספרDataGridViewTextBoxColumn.Name = "מספרDataGridViewTextBoxColumn";
			// 
			// מועדDataGridViewTextBoxColumn
			// 
			this.מועדDataGridViewTextBoxColumn.DataPropertyName = "מועד";
			this.מועדDataGridViewTextBoxColumn.HeaderText = "מועד";
			this.מועדDataGridViewTextBoxColumn.Name = "מועדDataGridViewTextBoxColumn";
			// 
			// ליגהDataGridViewTextBoxColumn
			// 
			this.ליגהDataGridViewTextBoxColumn.DataPropertyName = "ליגה";
			this.ליגהDataGridViewTextBoxColumn.HeaderText = "ליגה";
			this.ליגהDataGridViewTextBoxColumn.Name = "ליגהDataGridViewTextBoxColumn";
			// 
			// קבוצותDataGridViewTextBoxColumn
			// 
			this.קבוצותDataGridViewTextBoxColumn.DataPropertyName = "קבוצות";
			this.קבוצותDataGridViewTextBoxColumn.HeaderText = "קבוצות";
			this.קבוצותDataGridViewTextBoxColumn.Name = "קבוצותDataGridViewTextBoxColumn";
			// 
			// מכפילביתDataGridViewTextBoxColumn
			// 
			this.מכפילביתDataGridViewTextBoxColumn.DataPropertyName = "מכפיל בית";
			this.מכפילביתDataGridViewTextBoxColumn.HeaderText = "מכפיל בית";
			this.מכפילביתDataGridViewTextBoxColumn.Name = "מכפילביתDataGridViewTextBoxColumn";
			// 
			// מכפילתיקוDataGridViewTextBoxColumn
			// 
			this.מכפילתיקוDataGridViewTextBoxColumn.DataPropertyName = "מכפיל תיקו";
			this.מכפילתיקוDataGridViewTextBoxColumn.HeaderText = "מכפיל תיקו";
			this.מכפילתיקוDataGridViewTextBoxColumn.Name = "מכפילתיקוDataGridViewTextBoxColumn";
			// 
			// מכפילחוץDataGridViewTextBoxColumn
			// 
			this.מכפילחוץDataGridViewTextBoxColumn.DataPropertyName = "מכפיל חוץ";
			this.מכפילחוץDataGridViewTextBoxColumn.HeaderText = "מכפיל חוץ";
			this.מכפילחוץDataGridViewTextBoxColumn.Name = "מכפילחוץDataGridViewTextBoxColumn";
			// 
			// תוצאהDataGridViewTextBoxColumn
			// 
			this.תוצאהDataGridViewTextBoxColumn.DataPropertyName = "תוצאה";
			this.תוצאהDataGridViewTextBoxColumn.HeaderText = "תוצאה";
			this.תוצאהDataGridViewTextBoxColumn.Name = "תוצאהDataGridViewTextBoxColumn";
			// 
			// הערהDataGridViewTextBoxColumn
			// 
			this.הערהDataGridViewTextBoxColumn.DataPropertyName = "הערה";
			this.הערהDataGridViewTextBoxColumn.HeaderText = "הערה";
			this.הערהDataGridViewTextBoxColumn.Name = "הערהDataGridViewTextBoxColumn";
			// 
			// code0DataGridViewTextBoxColumn
			// 
			this.code0DataGridViewTextBoxColumn.DataPropertyName = "code0";
			this.code0DataGridViewTextBoxColumn.HeaderText = "code0";
			this.code0DataGridViewTextBoxColumn.Name = "code0DataGridViewTextBoxColumn";
			// 
			// code1DataGridViewTextBoxColumn
			// 
			this.code1DataGridViewTextBoxColumn.DataPropertyName = "code1";
			this.code1DataGridViewTextBoxColumn.HeaderText = "code1";
			this.code1DataGridViewTextBoxColumn.Name = "code1DataGridViewTextBoxColumn";
			// 
			// checkHDataGridViewCheckBoxColumn
			// 
			this.checkHDataGridViewCheckBoxColumn.DataPropertyName = "checkH";
			this.checkHDataGridViewCheckBoxColumn.HeaderText = "checkH";
			this.checkHDataGridViewCheckBoxColumn.Name = "checkHDataGridViewCheckBoxColumn";
			// 
			// checkTDataGridViewCheckBoxColumn
			// 
			this.checkTDataGridViewCheckBoxColumn.DataPropertyName = "checkT";
			this.checkTDataGridViewCheckBoxColumn.HeaderText = "checkT";
			this.checkTDataGridViewCheckBoxColumn.Name = "checkTDataGridViewCheckBoxColumn";
			// 
			// checkADataGridViewCheckBoxColumn
			// 
			this.checkADataGridViewCheckBoxColumn.DataPropertyName = "checkA";
			this.checkADataGridViewCheckBoxColumn.HeaderText = "checkA";
			this.checkADataGridViewCheckBoxColumn.Name = "checkADataGridViewCheckBoxColumn";
			// 
			// kavoaDataGridViewCheckBoxColumn
			// 
			this.kavoaDataGridViewCheckBoxColumn.DataPropertyName = "kavoa";
			this.kavoaDataGridViewCheckBoxColumn.HeaderText = "kavoa";
			this.kavoaDataGridViewCheckBoxColumn.Name = "kavoaDataGridViewCheckBoxColumn";
			// 
			// baytDataGridViewTextBoxColumn
			// 
			this.baytDataGridViewTextBoxColumn.DataPropertyName = "bayt";
			this.baytDataGridViewTextBoxColumn.HeaderText = "bayt";
			this.baytDataGridViewTextBoxColumn.Name = "baytDataGridViewTextBoxColumn";
			// 
			// dBaseDataGridViewTextBoxColumn
			// 
			this.dBaseDataGridViewTextBoxColumn.DataPropertyName = "dBase";
			this.dBaseDataGridViewTextBoxColumn.HeaderText = "dBase";
			this.dBaseDataGridViewTextBoxColumn.Name = "dBaseDataGridViewTextBoxColumn";
			// 
			// ogenDataGridViewCheckBoxColumn
			// 
			this.ogenDataGridViewCheckBoxColumn.DataPropertyName = "ogen";
			this.ogenDataGridViewCheckBoxColumn.HeaderText = "ogen";
			this.ogenDataGridViewCheckBoxColumn.Name = "ogenDataGridViewCheckBoxColumn";
			// 
			// basisDataGridViewTextBoxColumn
			// 
			this.basisDataGridViewTextBoxColumn.DataPropertyName = "basis";
			this.basisDataGridViewTextBoxColumn.HeaderText = "basis";
			this.basisDataGridViewTextBoxColumn.Name = "basisDataGridViewTextBoxColumn";
			// 
			// bStateDataGridViewTextBoxColumn
			// 
			this.bStateDataGridViewTextBoxColumn.DataPropertyName = "bState";
			this.bStateDataGridViewTextBoxColumn.HeaderText = "bState";
			this.bStateDataGridViewTextBoxColumn.Name = "bStateDataGridViewTextBoxColumn";
			// 
			// singleDataGridViewTextBoxColumn
			// 
			this.singleDataGridViewTextBoxColumn.DataPropertyName = "single";
			this.singleDataGridViewTextBoxColumn.HeaderText = "single";
			this.singleDataGridViewTextBoxColumn.Name = "singleDataGridViewTextBoxColumn";
			// 
			// doblesDataGridViewTextBoxColumn
			// 
			this.doblesDataGridViewTextBoxColumn.DataPropertyName = "dobles";
			this.doblesDataGridViewTextBoxColumn.HeaderText = "dobles";
			this.doblesDataGridViewTextBoxColumn.Name = "doblesDataGridViewTextBoxColumn";
			// 
			// resultDataGridViewTextBoxColumn
			// 
			this.resultDataGridViewTextBoxColumn.DataPropertyName = "result";
			this.resultDataGridViewTextBoxColumn.HeaderText = "result";
			this.resultDataGridViewTextBoxColumn.Name = "resultDataGridViewTextBoxColumn";
			// 
			// resultStDataGridViewTextBoxColumn
			// 
			this.resultStDataGridViewTextBoxColumn.DataPropertyName = "resultSt";
			this.resultStDataGridViewTextBoxColumn.HeaderText = "resultSt";
			this.resultStDataGridViewTextBoxColumn.Name = "resultStDataGridViewTextBoxColumn";
			// 
			// mishkalDataGridViewTextBoxColumn
			// 
			this.mishkalDataGridViewTextBoxColumn.DataPropertyName = "mishkal";
			this.mishkalDataGridViewTextBoxColumn.HeaderText = "mishkal";
			this.mishkalDataGridViewTextBoxColumn.Name = "mishkalDataGridViewTextBoxColumn";
			// 
			// dataGridView1
			// 
			this.dataGridView1.AllowUserToAddRows = false;
			this.dataGridView1.AllowUserToDeleteRows = false;
			this.dataGridView1.AllowUserToResizeColumns = false;
			this.dataGridView1.AllowUserToResizeRows = false;
			dataGridViewCellStyle1.SelectionBackColor = System.Drawing.Color.Lavender;
			dataGridViewCellStyle1.SelectionForeColor = System.Drawing.Color.Black;
			this.dataGridView1.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
			this.dataGridView1.AutoGenerateColumns = false;
			this.dataGridView1.BackgroundColor = System.Drawing.Color.AliceBlue;
			this.dataGridView1.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.dataGridView1.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.Raised;
			this.dataGridView1.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.Disable;
			dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
			dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Control;
			dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
			dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
			dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
			dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
			dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
			this.dataGridView1.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
			this.dataGridView1.ColumnHeadersHeight = 72;
			this.dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
			this.dataGridView1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
				this.time,
				this.leage,
				this.teames,
				this.remark,
				this.ColumnPeriod,
				this.spread1,
				this.lsd,
				this.ק,
				this.ב,
				this.דב,
				this.sidori,
				this.id_templateId,
				this.num,
				this.odds1,
				this.oddsX,
				this.odds2,
				this.ColHechzer,
				this.prob,
				this.prob_in_1,
				this.prob_in_x,
				this.prob_in_2,
				this.result,
				this.stat1,
				this.statX,
				this.stat2,
				this.betOdds1,
				this.betOddsX,
				this.betOdds2});
			this.dataGridView1.DataMember = "winner";
			this.dataGridView1.DataSource = this.dWinner1;
			dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
			dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Window;
			dataGridViewCellStyle3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
			dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.ControlText;
			dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
			dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
			dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
			this.dataGridView1.DefaultCellStyle = dataGridViewCellStyle3;
			this.dataGridView1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.dataGridView1.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
			this.dataGridView1.GridColor = System.Drawing.SystemColors.Control;
			this.dataGridView1.Location = new System.Drawing.Point(0, 27);
			this.dataGridView1.MultiSelect = false;
			this.dataGridView1.Name = "dataGridView1";
			this.dataGridView1.ReadOnly = true;
			this.dataGridView1.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
			this.dataGridView1.RowHeadersVisible = false;
			this.dataGridView1.RowHeadersWidth = 24;
			dataGridViewCellStyle4.SelectionBackColor = System.Drawing.Color.Lavender;
			dataGridViewCellStyle4.SelectionForeColor = System.Drawing.Color.Black;
			this.dataGridView1.RowsDefaultCellStyle = dataGridViewCellStyle4;
			this.dataGridView1.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
			this.dataGridView1.ShowCellErrors = false;
			this.dataGridView1.ShowCellToolTips = false;
			this.dataGridView1.ShowEditingIcon = false;
			this.dataGridView1.ShowRowErrors = false;
			this.dataGridView1.Size = new System.Drawing.Size(792, 507);
			this.dataGridView1.TabIndex = 44;
			this.dataGridView1.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView1_CellContentClick);
			this.dataGridView1.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.dataGridView1_CellFormatting);
			// 
			// dWinner1
			// 
			this.dWinner1.DataSetName = "DWinner";
			this.dWinner1.Locale = new System.Globalization.CultureInfo("he-IL");
			this.dWinner1.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
			// 
			// time
			// 
			this.time.DataPropertyName = "מועד";
			dataGridViewCellStyle5.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
			dataGridViewCellStyle5.ForeColor = System.Drawing.Color.Black;
			this.time.DefaultCellStyle = dataGridViewCellStyle5;
			this.time.HeaderText = "מועד";
			this.time.Name = "time";
			this.time.ReadOnly = true;
			this.time.Resizable = System.Windows.Forms.DataGridViewTriState.False;
			this.time.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			this.time.Width = 84;
			// 
			// leage
			// 
			this.leage.DataPropertyName = "ליגה";
			this.leage.HeaderText = "ליגה";
			this.leage.MinimumWidth = 50;
			this.leage.Name = "leage";
			this.leage.ReadOnly = true;
			this.leage.Resizable = System.Windows.Forms.DataGridViewTriState.True;
			this.leage.Width = 96;
			// 
			// teames
			// 
			this.teames.DataPropertyName = "קבוצות";
			this.teames.HeaderText = "קבוצות";
			this.teames.MinimumWidth = 100;
			this.teames.Name = "teames";
			this.teames.ReadOnly = true;
			this.teames.Resizable = System.Windows.Forms.DataGridViewTriState.True;
			this.teames.Width = 211;
			// 
			// remark
			// 
			this.remark.DataPropertyName = "הערה";
			this.remark.HeaderText = "הערה";
			this.remark.Name = "remark";
			this.remark.ReadOnly = true;
			this.remark.Resizable = System.Windows.Forms.DataGridViewTriState.True;
			this.remark.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			// 
			// ColumnPeriod
			// 
			this.ColumnPeriod.DataPropertyName = "period";
			this.ColumnPeriod.HeaderText = "זמן";
			this.ColumnPeriod.Name = "ColumnPeriod";
			this.ColumnPeriod.ReadOnly = true;
			this.ColumnPeriod.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			this.ColumnPeriod.Width = 50;
			// 
			// spread1
			// 
			this.spread1.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
			this.spread1.DataPropertyName = "spread1";
			dataGridViewCellStyle6.Format = "N2";
			dataGridViewCellStyle6.NullValue = null;
			this.spread1.DefaultCellStyle = dataGridViewCellStyle6;
			this.spread1.HeaderText = "הפרש";
			this.spread1.Name = "spread1";
			this.spread1.ReadOnly = true;
			this.spread1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			this.spread1.Width = 50;
			// 
			// lsd
			// 
			dataGridViewCellStyle7.BackColor = System.Drawing.SystemColors.Control;
			dataGridViewCellStyle7.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
			dataGridViewCellStyle7.ForeColor = System.Drawing.Color.DarkOrange;
			dataGridViewCellStyle7.SelectionBackColor = System.Drawing.SystemColors.Control;
			dataGridViewCellStyle7.SelectionForeColor = System.Drawing.Color.DarkOrange;
			this.lsd.DefaultCellStyle = dataGridViewCellStyle7;
			this.lsd.HeaderText = " ";
			this.lsd.Name = "lsd";
			this.lsd.ReadOnly = true;
			this.lsd.Resizable = System.Windows.Forms.DataGridViewTriState.False;
			this.lsd.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			this.lsd.Width = 18;
			// 
			// ק
			// 
			dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
			dataGridViewCellStyle8.BackColor = System.Drawing.SystemColors.Control;
			dataGridViewCellStyle8.ForeColor = System.Drawing.SystemColors.ButtonShadow;
			dataGridViewCellStyle8.SelectionBackColor = System.Drawing.SystemColors.Control;
			dataGridViewCellStyle8.SelectionForeColor = System.Drawing.SystemColors.ButtonShadow;
			this.ק.DefaultCellStyle = dataGridViewCellStyle8;
			this.ק.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.ק.HeaderText = "ק ב ו ע  ";
			this.ק.Name = "ק";
			this.ק.ReadOnly = true;
			this.ק.Resizable = System.Windows.Forms.DataGridViewTriState.False;
			this.ק.Text = "ק";
			this.ק.UseColumnTextForButtonValue = true;
			this.ק.Width = 22;
			// 
			// ב
			// 
			this.ב.DataPropertyName = "bayt";
			dataGridViewCellStyle9.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
			dataGridViewCellStyle9.BackColor = System.Drawing.SystemColors.Control;
			dataGridViewCellStyle9.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
			dataGridViewCellStyle9.ForeColor = System.Drawing.SystemColors.ButtonShadow;
			dataGridViewCellStyle9.SelectionBackColor = System.Drawing.SystemColors.Control;
			dataGridViewCellStyle9.SelectionForeColor = System.Drawing.SystemColors.ButtonShadow;
			dataGridViewCellStyle9.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
			this.ב.DefaultCellStyle = dataGridViewCellStyle9;
			this.ב.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.ב.HeaderText = "ב י ת       ";
			this.ב.Name = "ב";
			this.ב.ReadOnly = true;
			this.ב.Resizable = System.Windows.Forms.DataGridViewTriState.False;
			this.ב.Width = 22;
			// 
			// דב
			// 
			this.דב.DataPropertyName = "dBase";
			dataGridViewCellStyle10.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
			dataGridViewCellStyle10.BackColor = System.Drawing.SystemColors.Control;
			dataGridViewCellStyle10.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
			dataGridViewCellStyle10.ForeColor = System.Drawing.SystemColors.ButtonShadow;
			dataGridViewCellStyle10.SelectionBackColor = System.Drawing.SystemColors.Control;
			dataGridViewCellStyle10.SelectionForeColor = System.Drawing.SystemColors.ButtonShadow;
			this.דב.DefaultCellStyle = dataGridViewCellStyle10;
			this.דב.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.דב.HeaderText = "ב   ס   י   ס           ";
			this.דב.Name = "דב";
			this.דב.ReadOnly = true;
			this.דב.Resizable = System.Windows.Forms.DataGridViewTriState.False;
			this.דב.Width = 32;
			// 
			// sidori
			// 
			dataGridViewCellStyle11.BackColor = System.Drawing.SystemColors.Control;
			dataGridViewCellStyle11.ForeColor = System.Drawing.Color.DarkGreen;
			dataGridViewCellStyle11.SelectionBackColor = System.Drawing.SystemColors.Control;
			dataGridViewCellStyle11.SelectionForeColor = System.Drawing.Color.DarkGreen;
			this.sidori.DefaultCellStyle = dataGridViewCellStyle11;
			this.sidori.HeaderText = " ";
			this.sidori.Name = "sidori";
			this.sidori.ReadOnly = true;
			this.sidori.Resizable = System.Windows.Forms.DataGridViewTriState.False;
			this.sidori.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			this.sidori.Width = 22;
			// 
			// id_templateId
			// 
			this.id_templateId.DataPropertyName = "template_id";
			this.id_templateId.HeaderText = "ת כ נ י ה";
			this.id_templateId.Name = "id_templateId";
			this.id_templateId.ReadOnly = true;
			this.id_templateId.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			this.id_templateId.Width = 22;
			// 
			// num
			// 
			this.num.DataPropertyName = "id";
			dataGridViewCellStyle12.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
			dataGridViewCellStyle12.BackColor = System.Drawing.Color.DarkGreen;
			dataGridViewCellStyle12.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
			dataGridViewCellStyle12.ForeColor = System.Drawing.Color.White;
			dataGridViewCellStyle12.SelectionBackColor = System.Drawing.Color.DarkGreen;
			this.num.DefaultCellStyle = dataGridViewCellStyle12;
			this.num.HeaderText = "א     נ      ד      ק     ס    ";
			this.num.Name = "num";
			this.num.ReadOnly = true;
			this.num.Resizable = System.Windows.Forms.DataGridViewTriState.False;
			this.num.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			this.num.Width = 36;
			// 
			// odds1
			// 
			this.odds1.DataPropertyName = "מכפיל בית";
			dataGridViewCellStyle13.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
			dataGridViewCellStyle13.BackColor = System.Drawing.SystemColors.Info;
			dataGridViewCellStyle13.ForeColor = System.Drawing.Color.Black;
			this.odds1.DefaultCellStyle = dataGridViewCellStyle13;
			this.odds1.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.odds1.HeaderText = "1";
			this.odds1.Name = "odds1";
			this.odds1.ReadOnly = true;
			this.odds1.Resizable = System.Windows.Forms.DataGridViewTriState.False;
			this.odds1.Width = 36;
			// 
			// oddsX
			// 
			this.oddsX.DataPropertyName = "מכפיל תיקו";
			dataGridViewCellStyle14.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
			dataGridViewCellStyle14.BackColor = System.Drawing.SystemColors.Info;
			dataGridViewCellStyle14.ForeColor = System.Drawing.Color.Black;
			this.oddsX.DefaultCellStyle = dataGridViewCellStyle14;
			this.oddsX.HeaderText = "X";
			this.oddsX.Name = "oddsX";
			this.oddsX.ReadOnly = true;
			this.oddsX.Resizable = System.Windows.Forms.DataGridViewTriState.False;
			this.oddsX.Width = 36;
			// 
			// odds2
			// 
			this.odds2.DataPropertyName = "מכפיל חוץ";
			dataGridViewCellStyle15.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
			dataGridViewCellStyle15.BackColor = System.Drawing.SystemColors.Info;
			dataGridViewCellStyle15.ForeColor = System.Drawing.Color.Black;
			this.odds2.DefaultCellStyle = dataGridViewCellStyle15;
			this.odds2.HeaderText = "2";
			this.odds2.Name = "odds2";
			this.odds2.ReadOnly = true;
			this.odds2.Resizable = System.Windows.Forms.DataGridViewTriState.False;
			this.odds2.Width = 36;
			// 
			// ColHechzer
			// 
			dataGridViewCellStyle16.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
			this.ColHechzer.DefaultCellStyle = dataGridViewCellStyle16;
			this.ColHechzer.HeaderText = "ה   ח   ז    ר       ";
			this.ColHechzer.Name = "ColHechzer";
			this.ColHechzer.ReadOnly = true;
			this.ColHechzer.Width = 30;
			// 
			// prob
			// 
			this.prob.HeaderText = "הסתברויות המועצה";
			this.prob.Name = "prob";
			this.prob.ReadOnly = true;
			this.prob.Resizable = System.Windows.Forms.DataGridViewTriState.False;
			this.prob.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			this.prob.Width = 76;
			// 
			// prob_in_1
			// 
			this.prob_in_1.HeaderText = "הסת' כניסה 1";
			this.prob_in_1.Name = "prob_in_1";
			this.prob_in_1.ReadOnly = true;
			this.prob_in_1.Resizable = System.Windows.Forms.DataGridViewTriState.False;
			this.prob_in_1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			this.prob_in_1.Width = 35;
			// 
			// prob_in_x
			// 
			this.prob_in_x.HeaderText = "הסת' כניסה X";
			this.prob_in_x.Name = "prob_in_x";
			this.prob_in_x.ReadOnly = true;
			this.prob_in_x.Resizable = System.Windows.Forms.DataGridViewTriState.False;
			this.prob_in_x.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			this.prob_in_x.Width = 35;
			// 
			// prob_in_2
			// 
			this.prob_in_2.HeaderText = "הסת' כניסה 2";
			this.prob_in_2.Name = "prob_in_2";
			this.prob_in_2.ReadOnly = true;
			this.prob_in_2.Resizable = System.Windows.Forms.DataGridViewTriState.False;
			this.prob_in_2.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			this.prob_in_2.Width = 35;
			// 
			// result
			// 
			this.result.DataPropertyName = "תוצאה";
			this.result.HeaderText = "תוצאה";
			this.result.Name = "result";
			this.result.ReadOnly = true;
			this.result.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			this.result.Width = 40;
			// 
			// stat1
			// 
			this.stat1.HeaderText = "סטט 1";
			this.stat1.Name = "stat1";
			this.stat1.ReadOnly = true;
			this.stat1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			this.stat1.Width = 34;
			// 
			// statX
			// 
			this.statX.HeaderText = "סטט X";
			this.statX.Name = "statX";
			this.statX.ReadOnly = true;
			this.statX.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			this.statX.Width = 34;
			// 
			// stat2
			// 
			this.stat2.HeaderText = "סטט 2";
			this.stat2.Name = "stat2";
			this.stat2.ReadOnly = true;
			this.stat2.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			this.stat2.Width = 34;
			// 
			// betOdds1
			// 
			this.betOdds1.HeaderText = "הסת' 1 ברשת";
			this.betOdds1.Name = "betOdds1";
			this.betOdds1.ReadOnly = true;
			this.betOdds1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			this.betOdds1.Width = 34;
			// 
			// betOddsX
			// 
			this.betOddsX.HeaderText = "הסת' X ברשת";
			this.betOddsX.Name = "betOddsX";
			this.betOddsX.ReadOnly = true;
			this.betOddsX.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			this.betOddsX.Width = 34;
			// 
			// betOdds2
			// 
			this.betOdds2.HeaderText = "הסת' 2 ברשת";
			this.betOdds2.Name = "betOdds2";
			this.betOdds2.ReadOnly = true;
			this.betOdds2.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			this.betOdds2.Width = 34;
			// 
			// fWinner
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(792, 557);
			this.Controls.Add(this.dataGridView1);
			this.Controls.Add(this.panel3);
			this.Controls.Add(this.statusStrip1);
			this.MinimumSize = new System.Drawing.Size(800, 565);
			this.Name = "fWinner";
			this.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "ווינר ליין";
			this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
			this.Closing += new System.ComponentModel.CancelEventHandler(this.fWinner_Closing);
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.fWinner_FormClosing);
			this.Load += new System.EventHandler(this.fWinner_Load);
			this.Shown += new System.EventHandler(this.fWinner_Shown);
			this.panel3.ResumeLayout(false);
			this.panel3.PerformLayout();
			this.toolStrip1.ResumeLayout(false);
			this.toolStrip1.PerformLayout();
			this.statusStrip1.ResumeLayout(false);
			this.statusStrip1.PerformLayout();
			this.contextMenuStrip1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dWinner1)).EndInit();
			this.ResumeLayout(false);
		}

		/// <summary>
		/// Toolbar handler for a new system; clear() does the work.
		/// </summary>
		public void clear(object sender,System.EventArgs e) { 
			clear();
		}
		/// <summary>
		/// Disposes the view and check windows and clears the main form's reference to this form.
		/// </summary>
		private void fWinner_Closing(object sender, System.ComponentModel.CancelEventArgs e) {
			if(tz!=null)tz.Dispose();
			if(fcr!=null) fcr.Dispose();
			f.fw=null;
		}

		/// <summary>
		/// The check window needs a built system, so without cr it only tells the user to build
		/// one; an already open check window is replaced.
		/// </summary>
		private void bCheck_Click(object sender, System.EventArgs e)
		{
			if(cr==null){
				System.Windows.Forms.MessageBox.Show("תחילה בנה שיטה");
				return;
			}
			if(fcr!=null)fcr.Dispose();
			fcr=new FCheck_r(this);
			fcr.Show();
		} 

		/// <summary>
		/// Opens the library window for the current system; refused when none is built.
		/// </summary>
		private void bLib_Click(object sender, System.EventArgs e)
		{
			if(cr==null){
				System.Windows.Forms.MessageBox.Show("תחילה בנה שיטה");
				return;
			}
			new FLib(this).Show();
		}

		/// <summary>
		/// Row that the weight menu was opened for; toolStripMenuItem1_Click writes the chosen
		/// weight into it.
		/// </summary>
		private EyeData.DWinner.winnerRow wr0=null;
		/// <summary>
		/// Repaints marked rows after a file is loaded: group color on the marker columns, the
		/// sequence number i+1 in sidori for games without a result, and the checked outcomes
		/// shaded dark.
		/// </summary>
		private void showShita() { 
			for(int i=0;i<order.Length;i++){
				EyeData.DWinner.winnerRow wr=(EyeData.DWinner.winnerRow)dWinner1.winner.Rows[order[i]];
				// Group index from the row's group letter; fixed games use index 0 and draw black.
				int bayt=baytSt.IndexOf(wr.bayt);
				if(wr.kavoa) bayt=0;
				System.Windows.Forms.DataGridViewRow r= dataGridView1.Rows[order[i]];
				for(int j=0;j<r.Cells.Count;j++){
					System.Windows.Forms.DataGridViewCell c= r.Cells[j];
					string name=c.OwningColumn.Name;
					if(wr.result==-1&&wr.resultSt==""){ // no result yet
						if(name=="משקל" || name=="ק" || name=="sidori" || name=="ע" || name=="ב" || name=="דב"){
							c.Style.BackColor=System.Drawing.Color.White;
							c.Style.ForeColor=bTagColor[bayt];
							if(name=="sidori")c.Style.NullValue=(i+1).ToString();
						}
					}
					if((name=="odds2" && wr.checkA) || (name=="odds1" && wr.checkH) || (name=="oddsX" && wr.checkT)  ){
						((System.Windows.Forms.DataGridViewButtonCell)c).FlatStyle = System.Windows.Forms.FlatStyle.Flat;
						c.Style.BackColor=System.Drawing.Color.DarkSlateBlue;
						c.Style.ForeColor=System.Drawing.Color.White;
					}
					if(name=="num")c.Style.BackColor=bTagColor[bayt];
					c.Style.SelectionBackColor=c.Style.BackColor;
					c.Style.SelectionForeColor=c.Style.ForeColor;
				}
			}
		}
		private void toolStripBwarch_Click(object sender, System.EventArgs e) {
			openFileWarch.ShowDialog();
		}
		/// <summary>
		/// Reads a .wnr file in exactly the order saveWFile writes it: dataset, swinner, order,
		/// rowsByTemplate, limits, both mapping arrays, a flag byte with an optional ComboRun, then
		/// a weekday and ten status texts. A change to one of the two methods needs the same change
		/// in the other.
		/// </summary>
		private void openFile(string fileName){
			System.IO.Stream f1=System.IO.File.OpenRead(fileName);
			System.Runtime.Serialization.IFormatter formatter = new
				System.Runtime.Serialization.Formatters.Binary.BinaryFormatter();
			// Deserialized types are limited to WnrBinder's list.
			formatter.Binder=new WnrBinder();
			// The grid is unbound before dWinner1 is replaced and rebound afterwards, so it shows
			// the loaded dataset's winner table.
			dataGridView1.DataMember="";
			dataGridView1.DataSource=null;
			dWinner1=(EyeData.DWinner) formatter.Deserialize(f1);
			dataGridView1.DataSource=dWinner1;
			dataGridView1.DataMember="winner";
			this.Text=" ווינר ליין. מחזור מספר"+((EyeData.DWinner.generalRow)dWinner1.general.Rows[0]).machzor;
			machzor=((EyeData.DWinner.generalRow)dWinner1.general.Rows[0]).machzor;

			swinner=(sWinner) formatter.Deserialize(f1);
			order=(string) formatter.Deserialize(f1);

			rowsByTemplate=(int[]) formatter.Deserialize(f1); 
			limits=(int[,][])  formatter.Deserialize(f1); 
			template_index2grid=(int[][])  formatter.Deserialize(f1); 
			grid2template_index=(int[,])  formatter.Deserialize(f1); 
			// Copies results into the loaded rows when the file's round is the main form's current
			// one, before painting.
			loadResults();

			// A 1 means a ComboRun follows in the stream and a 0 means none was built; ReadByte's
			// -1 at end of stream also skips it.
			if(f1.ReadByte()>0){
				cr=new ComboRun(this,swinner);
				cr.load(f1,formatter);
			}
			reflect(false);
			System.IO.BinaryReader binReader=new System.IO.BinaryReader(f1);
			// The saved weekday is read only to advance the stream.
			int day=binReader.ReadInt32();
			toolStripStatusLMarked.Text=binReader.ReadString();
			toolStripStatusKvoeim.Text=binReader.ReadString();
			toolStripStatusBaytA.Text=binReader.ReadString();
			toolStripStatusBaytB.Text=binReader.ReadString();
			toolStripStatusBaytC.Text=binReader.ReadString();
			toolStripStatusKofel.Text=binReader.ReadString();
			toolStripStatusOganim.Text=binReader.ReadString();
			toolStripStatusLTorim.Text=binReader.ReadString();
			toolStripStatusLCost.Text=binReader.ReadString();
			toolStripStatusZchiya.Text=binReader.ReadString();
			binReader.Close();
			f1.Close();
			// Painting order matters: buildBoard resets every row, fWinner_Shown scrolls to
			// today's template, showShita overlays the marking and showLimits greys out rows
			// blocked by marked games.
			buildBoard(0);
			fWinner_Shown(this,new System.EventArgs());
			showShita();
			showLimits();
		}
		private void openFileWarch_FileOk(object sender, System.ComponentModel.CancelEventArgs e) {
			openFile(openFileWarch.FileName);
		}

		private void openFileDialog1_FileOk(object sender, System.ComponentModel.CancelEventArgs e) {
			openFile(openFileDialog1.FileName);
		}

		private void bOpen_Click(object sender, System.EventArgs e) {
			openFileDialog1.ShowDialog(this);
		}
		/// <summary>
		/// Writes the form's state with BinaryFormatter, then the flag byte and optional ComboRun,
		/// then the weekday and the ten status label texts, which BinaryWriter stores
		/// length-prefixed for BinaryReader.ReadString in openFile.
		/// </summary>
		internal void saveWFile(string fileName){
			System.IO.Stream f1=System.IO.File.Create(fileName);
			System.Runtime.Serialization.IFormatter formatter = new
				System.Runtime.Serialization.Formatters.Binary.BinaryFormatter();
			
			formatter.Serialize(f1, dWinner1);
			formatter.Serialize(f1, swinner);
			formatter.Serialize(f1, order);
			formatter.Serialize(f1, rowsByTemplate);
			formatter.Serialize(f1, limits);
			formatter.Serialize(f1, template_index2grid);
			formatter.Serialize(f1, grid2template_index);

			if(cr==null) f1.WriteByte(0);
			else{
				f1.WriteByte(1);
				cr.save(f1,formatter);
			}
			System.IO.BinaryWriter binWriter=new System.IO.BinaryWriter(f1);
			// DayOfWeek as a number, 0 for Sunday; openFile reads it and discards it.
			int day=(int)DateTime.Now.DayOfWeek;
			binWriter.Write(day);
			binWriter.Write(toolStripStatusLMarked.Text);
			binWriter.Write(toolStripStatusKvoeim.Text);
			binWriter.Write(toolStripStatusBaytA.Text);
			binWriter.Write(toolStripStatusBaytB.Text);
			binWriter.Write(toolStripStatusBaytC.Text);
			binWriter.Write(toolStripStatusKofel.Text);
			binWriter.Write(toolStripStatusOganim.Text);
			binWriter.Write(toolStripStatusLTorim.Text);
			binWriter.Write(toolStripStatusLCost.Text);
			binWriter.Write(toolStripStatusZchiya.Text);
			f1.Flush();
			f1.Close();
		}
		private void saveFileDialog1_FileOk(object sender, System.ComponentModel.CancelEventArgs e) {
			saveWFile(saveFileDialog1.FileName);
		}
		private void bSaveFile_Click(object sender, System.EventArgs e) {
			saveFileDialog1.ShowDialog(this);		
		}

		/// <summary>
		/// The view window needs a built system; an open one is replaced and shown with cr.
		/// </summary>
		internal void bTzoga_Click(object sender, System.EventArgs e) {
			if(cr==null){
				System.Windows.Forms.MessageBox.Show("תחילה בנה שיטה");
				return;
			}
			if(tz!=null)tz.Dispose();
			tz=new Tzoga(this);
			tz.Show();
			tz.display(cr);
		}
		/// <summary>
		/// Turns a row's outcome strings into bit masks with 1, X and 2 weighted 1, 2 and 4. yetzia
		/// gets the mask of every char in basis, and swinner.basis gets the mask of the first
		/// bs[bState] chars of dBase. Example: basis "1X2" with bState 5 (dBase "12") gives yetzia
		/// 7 and basis 1+4 = 5.
		/// </summary>
		private void fixYetzia(EyeData.DWinner.winnerRow wr) {
			string s="1X2";
			byte[] yet={1,2,4};
			// bs[k] is the number of set bits in k, which is the length of dBase for bState k.
			int [] bs={0,1,1,2,1,2,2,3};

			swinner.yetzia[wr.מספר-1]=0;
			for(int i=0;i<wr.basis.Length;i++)
				swinner.yetzia[wr.מספר-1]+=yet[s.IndexOf(wr.basis[i])];

			swinner.basis[wr.מספר-1]=0;
			for(int i=0;i<bs[wr.bState];i++)
				swinner.basis[wr.מספר-1]+=yet[s.IndexOf(wr.dBase[i])];
		}
		/// <summary>
		/// Marks every game in order as fixed, recounts and builds. swinner.bShita is reset first,
		/// so the only entry is the fixed-games one that bRun_Click inserts, and since every game
		/// is then fixed that entry lets the build run.
		/// </summary>
		internal void bHay_Click(object sender, System.EventArgs e) {
			if(order.Length==0){
				System.Windows.Forms.MessageBox.Show("תחילה יש לסמן משחקים");
				return;
			}
			swinner.bShita=new System.Collections.ArrayList();
			for(int i=0;i<order.Length;i++){
				EyeData.DWinner.winnerRow wr=(EyeData.DWinner.winnerRow)dWinner1.winner.Rows[order[i]];
				wr.kavoa=true;
			}
			reflect(false);
			bRun_Click();
		}

		/// <summary>
		/// Sets weights for anchored games from their chosen odds, and weight 1 for the others; it
		/// does nothing without anchors. yetzia must already be set for every game, which
		/// bRun_Click does first.
		/// </summary>
		private void setMishkalOganim() { 
			if(swinner.oganim[0]==0)return;
			// stands[0] collects the product of the anchors' chosen odds and stands[1] the product
			// for all other games.
			float[] stands=new float[]{1,1};
			for(int i=0;i<order.Length;i++){
				EyeData.DWinner.winnerRow wr=(EyeData.DWinner.winnerRow)dWinner1.winner.Rows[order[i]];
				int yet=swinner.yetzia[wr.מספר-1];
				float k=0;
				if(wr.מכפיל_בית!="ט.נ"){
					if(yet==1)k=Convert.ToSingle(wr.מכפיל_בית);
					if(yet==2)k=Convert.ToSingle(wr.מכפיל_תיקו);
					if(yet==4)k=Convert.ToSingle(wr.מכפיל_חוץ);
					if(wr.ogen)
						stands[0]*=k;
					else
						stands[1]*=k;
				}
			}
			// m1 is the ratio of the others' product to the anchors' product, plus one, capped at
			// 10.
			int m1=(int)(stands[1]/stands[0])+1;
			if(m1>10)m1=10;
			int sum1=0;
			for(int i=0;i<order.Length;i++){
				EyeData.DWinner.winnerRow wr=(EyeData.DWinner.winnerRow)dWinner1.winner.Rows[order[i]];
				if(wr.מכפיל_בית!="ט.נ"){
					if(wr.ogen){
						int yet=swinner.yetzia[wr.מספר-1];
						float k=0;
						if(yet==1)k=Convert.ToSingle(wr.מכפיל_בית);
						if(yet==2)k=Convert.ToSingle(wr.מכפיל_תיקו);
						if(yet==4)k=Convert.ToSingle(wr.מכפיל_חוץ);
						// Weight per anchor: m1 times the anchor count, divided by the anchors'
						// product over this anchor's odds, clamped to 1 to 10. Example: anchors at
						// 2.0 and 4.0 (product 8) and others' product 16 give m1 = 3; the 2.0 game
						// gets 3*2/4 = 1.5, so 1, and the 4.0 game 3*2/2 = 3.
						wr.mishkal=(int)( (m1*swinner.oganim[0]) / (stands[0]/k));
						if(wr.mishkal>10)wr.mishkal=10;
						if(wr.mishkal<1)wr.mishkal=1;
						sum1+=wr.mishkal;
					}else{
						wr.mishkal=1;
					}
				}
			}
			// sum1 becomes the average weight rounded up: (1+3)/2 gives 2.
			sum1=(int)Math.Ceiling((1.0*sum1)/swinner.oganim[0]);
			for(int i=0;i<order.Length;i++){
				EyeData.DWinner.winnerRow wr=(EyeData.DWinner.winnerRow)dWinner1.winner.Rows[order[i]];
				if(wr.ogen && wr.מכפיל_בית!="ט.נ"){
					// Weights are mirrored around that average, 2+(2-1) = 3 and 2+(2-3) = 1, so
					// the anchor with the lower odds ends up with the higher weight; capped at 10.
					wr.mishkal= sum1+(sum1-wr.mishkal);
					if(wr.mishkal>10)wr.mishkal=10;
				}
			}
		}
		private void reflectMishkalim() {
		}
		/// <summary>
		/// Reorders order so anchored games come first, in swinner.oganim's order, and the rest
		/// keep their relative order: rows 3, 5, 7 with anchors 7 then 3 become 7, 3, 5. oganim
		/// must already be filled by reflect, which is called again afterwards.
		/// </summary>
		private void fixOganimFirst() { 
			if(swinner.oganim[0]==0){
				return;
			}
			string o="";
			for(int i=1;i<=swinner.oganim[0];i++)
				o+=(char)swinner.oganim[i];
				for(int i=0;i<order.Length;i++)
					if(o.IndexOf(order[i])<0)
						o+=order[i];
				order=o;
				reflect(false);
		}
		/// <summary>
		/// Builds the system from the marking. znif counts the method entries already in
		/// swinner.bShita, and index 0 is then taken for fixed games, holding a Shita over all of
		/// them (one fewer needed when kBitoach is set) or null. When every marked game is fixed
		/// that entry counts too; with no entries the user is asked to choose a method.
		/// </summary>
		internal void bRun_Click() {
			int znif=0;
			if(order.Length==0){
				System.Windows.Forms.MessageBox.Show("תחילה יש לסמן משחקים");
				return;
			}
			znif=swinner.bShita.Count;
			if(swinner.bayt[0,0]>0){
				int s0=swinner.bayt[0,0];
				if(swinner.kBitoach)s0=(swinner.bayt[0,0]-1);
				Shita sh=new Shita(s0,s0,swinner.bayt[0,0]);
				swinner.bShita.Insert(0,sh);
				if(swinner.bayt[0,0]==order.Length)znif++;
			}else{
				swinner.bShita.Insert(0,null);
			}
			if(znif>0){
				// The per-group lists of games whose base differs from their chosen outcomes are
				// rebuilt from zero; fixYetzia must run for each game first because the comparison
				// reads its masks.
				swinner.split[1,0]=swinner.split[2,0]=swinner.split[3,0]=0;
				for(int i=0;i<order.Length;i++){  
					EyeData.DWinner.winnerRow wr=(EyeData.DWinner.winnerRow)dWinner1.winner.Rows[order[i]];
					fixYetzia(wr);
					// swinner.basis and yetzia are indexed here by the row index from order, the
					// same value as the מספר-1 used in fixYetzia.
					if(swinner.basis[order[i]]!=swinner.yetzia[order[i]] && !wr.bayt.Equals("")){
						int nn=baytSt.IndexOf(wr.bayt[0]);
						swinner.split[nn,0]++;
						swinner.split[nn,swinner.split[nn,0]]=order[i];
					}
				}
				// Weights need every game's yetzia, so they are set after the loop.
				setMishkalOganim();
				swinner.length=order.Length;
				cr=new ComboRun(this,swinner);
				cr.run();
			}else{
				System.Windows.Forms.MessageBox.Show("בחר תחילה שיטה");
			}
		}
		/// <summary>
		/// For every marked game, greys out each grid row listed in its blocked ids and tags it
		/// "f", mapping the ids through template_index2grid of the same template; clicks on those
		/// rows are then ignored. Does nothing while blocking is off.
		/// </summary>
		private void showLimits(){
			if(!tyotaOn)return;
			for(int i=0;i<order.Length;i++){
				short grInx=(short)order[i];
				int templateInx=grid2template_index[grInx,0];
				int wInx=grid2template_index[grInx,1];
				if(limits[templateInx,wInx]!=null){
					for(int j=0;j<limits[templateInx,wInx].Length;j++) {
						System.Windows.Forms.DataGridViewRow row= dataGridView1.Rows[template_index2grid[templateInx][limits[templateInx,wInx][j]]];
						row.Tag="f";
						for(int ii=0;ii<row.Cells.Count;ii++){
							System.Windows.Forms.DataGridViewCell c= row.Cells[ii];
							if(c.OwningColumn.Name=="num"){
								c.Style.BackColor=System.Drawing.SystemColors.ControlDark;
								c.Style.SelectionBackColor=c.Style.BackColor;
							}
							if(c.OwningColumn.Name=="odds1" || c.OwningColumn.Name=="oddsX" ||c.OwningColumn.Name=="odds2")  {
								((System.Windows.Forms.DataGridViewButtonCell)c).FlatStyle = System.Windows.Forms.FlatStyle.Flat;
								c.Style.BackColor=System.Drawing.SystemColors.Control;
								c.Style.SelectionBackColor=System.Drawing.SystemColors.Control;
								c.Style.ForeColor= System.Drawing.SystemColors.ButtonShadow;
								c.Style.SelectionForeColor=c.Style.ForeColor;
							}
						}

					}
				}
			}
		}
		/// <summary>
		/// The same treatment for the blocked rows of a single game.
		/// </summary>
		private void showLimits(int template,int index){
			if(!tyotaOn)return;
			if(limits[template,index]==null)return;
			for(int j=0;j<limits[template,index].Length;j++) {
				System.Windows.Forms.DataGridViewRow row= dataGridView1.Rows[template_index2grid[template][limits[template,index][j]]];
				row.Tag="f";
				for(int i=0;i<row.Cells.Count;i++){
					System.Windows.Forms.DataGridViewCell c= row.Cells[i];
					if(c.OwningColumn.Name=="num"){
						c.Style.BackColor=System.Drawing.SystemColors.ControlDark;
						c.Style.SelectionBackColor=c.Style.BackColor;
					}
					if(c.OwningColumn.Name=="odds1" || c.OwningColumn.Name=="oddsX" ||c.OwningColumn.Name=="odds2")  {
						((System.Windows.Forms.DataGridViewButtonCell)c).FlatStyle = System.Windows.Forms.FlatStyle.Flat;
						c.Style.BackColor=System.Drawing.SystemColors.Control;
						c.Style.SelectionBackColor=System.Drawing.SystemColors.Control;
						c.Style.ForeColor= System.Drawing.SystemColors.ButtonShadow;
						c.Style.SelectionForeColor=c.Style.ForeColor;
					}
				}

			}
		}
		/// <summary>
		/// Restores a game's blocked rows to the open look and Tag "t" and deselects their cells.
		/// Rows also blocked by another marked game are released as well, which is why oddsCilcked
		/// calls showLimits afterwards.
		/// </summary>
		private void freeLimits(int template_id,int index){
			if(!tyotaOn)return;
			if(limits[template_id,index]==null)return;
			for(int j=0;j<limits[template_id,index].Length;j++) {
				System.Windows.Forms.DataGridViewRow row= dataGridView1.Rows[template_index2grid[template_id][limits[template_id,index][j]]];
				row.Tag="t";
				for(int i=0;i<row.Cells.Count;i++){
					System.Windows.Forms.DataGridViewCell c= row.Cells[i];
					if(c.OwningColumn.Name=="num"){
						System.Drawing.Color color=System.Drawing.Color.DarkGreen;
						c.Style.BackColor=color;
						c.Style.SelectionBackColor=c.Style.BackColor;
						c.Selected=false;
					}
					if(c.OwningColumn.Name=="odds1" || c.OwningColumn.Name=="oddsX" ||c.OwningColumn.Name=="odds2")  {
						((System.Windows.Forms.DataGridViewButtonCell)c).FlatStyle = System.Windows.Forms.FlatStyle.Standard;
						c.Style.BackColor=System.Drawing.SystemColors.Info;
						c.Style.SelectionBackColor=System.Drawing.Color.DarkSlateBlue;
						c.Style.SelectionForeColor=System.Drawing.Color.White;
						c.Selected=false;
					}
				}

			}
		}

		/// <summary>
		/// Average odds of the checked outcomes, used by reflect as this game's factor: 1 and X
		/// checked at 2.10 and 3.30 give 2.70. Rows marked "ט.נ" count as 1, and the last return
		/// covers 2 checked alone.
		/// </summary>
		private double getMaxKofel(EyeData.DWinner.winnerRow wr){
			if(wr.מכפיל_בית=="ט.נ")return 1;
			double h=System.Convert.ToDouble(wr.מכפיל_בית), t=System.Convert.ToDouble(wr.מכפיל_תיקו), a=System.Convert.ToDouble(wr.מכפיל_חוץ);
			if(wr.checkA && wr.checkH && wr.checkT)return (h+t+a)/3;
			if(wr.checkH && wr.checkT)return (h+t)/2;
			if(wr.checkH && wr.checkA)return (h+a)/2;
			if(wr.checkT && wr.checkA)return (t+a)/2;
			if(wr.checkH)return h;
			if(wr.checkT)return t;
			return a;
		}

		/// <summary>
		/// Colors the row's num cell black for a fixed game or in its group color otherwise, then
		/// stops at that first num cell.
		/// </summary>
		private void showKavoa(EyeData.DWinner.winnerRow wr) {
			System.Windows.Forms.DataGridViewRow row=dataGridView1.Rows[wr.מספר-1];
			for(int i=0;i<row.Cells.Count;i++){
				System.Windows.Forms.DataGridViewColumn c=row.Cells[i].OwningColumn;
				if(c.Name=="num"){
					if(wr.kavoa) row.Cells[i].Style.BackColor=bTagColor[0];
					else         row.Cells[i].Style.BackColor=bTagColor[baytSt.IndexOf(wr.bayt)];
					row.Cells[i].Style.SelectionBackColor=row.Cells[i].Style.BackColor;
					return;
				}

			}
		}
		/// <summary>
		/// Recounts every swinner list from order from scratch, so it can follow any change:
		/// anchors go into oganim, fixed games into kvoeim and bayt[0] (unless hay, which puts them
		/// in their group instead), and other games into their group. Each list keeps its count at
		/// index 0. The factor r is the product of getMaxKofel over the marked games: 2.70 and 1.80
		/// show as "4.9". toolStripStatusZchiya, toolStripStatusLTorim and toolStripStatusLCost are
		/// emptied on every recount.
		/// </summary>
		public void reflect(bool hay) {
			swinner.kvoeim[0]=0;
			swinner.oganim[0]=0;
			swinner.bayt[0,0]=0;
			swinner.bayt[1,0]=0;
			swinner.bayt[2,0]=0;
			swinner.bayt[3,0]=0;
			double r=1;
			for(int i=0;i<order.Length;i++){
				EyeData.DWinner.winnerRow wr=(EyeData.DWinner.winnerRow)dWinner1.winner.Rows[order[i]];
				// mishkal is indexed by position in order, while the other lists hold row indexes.
				swinner.mishkal[i]=wr.mishkal;
				if(wr.ogen){ 
					swinner.oganim[0]++;
					swinner.oganim[swinner.oganim[0]]=order[i];
				}
				if(hay==false && wr.kavoa){
					swinner.kvoeim[0]++;
					swinner.kvoeim[swinner.kvoeim[0]]=order[i];
					swinner.bayt[0,0]++;
					swinner.bayt[0,swinner.bayt[0,0]]=order[i];
				}else{
					if(!wr.bayt.Equals("")){
						// Group index 1 to 3 from the first letter of bayt; an empty bayt puts the
						// game in no group.
						int nn=baytSt.IndexOf(wr.bayt[0]);
						swinner.bayt[nn,0]++;
						swinner.bayt[nn,swinner.bayt[nn,0]]=order[i];
					}
				}

				r*=getMaxKofel(wr);
			}
			toolStripStatusLMarked.Text="מסומנים "+order.Length;
			if(swinner.kvoeim[0]>0) toolStripStatusKvoeim.Text="קבועים "+swinner.kvoeim[0];
			else                    toolStripStatusKvoeim.Text="";

			if(swinner.bayt[1,0]>0) toolStripStatusBaytA.Text="בית א "+swinner.bayt[1,0];
			else                    toolStripStatusBaytA.Text="";

			if(swinner.bayt[2,0]>0) toolStripStatusBaytB.Text="בית ב "+swinner.bayt[2,0];
			else                    toolStripStatusBaytB.Text="";

			if(swinner.bayt[3,0]>0) toolStripStatusBaytC.Text="בית ג "+swinner.bayt[3,0];
			else                    toolStripStatusBaytC.Text="";

			if(swinner.oganim[0]>0) toolStripStatusOganim.Text="עוגנים "+swinner.oganim[0];
			else                     toolStripStatusOganim.Text="";

			if(order.Length>0)      toolStripStatusKofel.Text="כופל "+r.ToString("f1");
			else                    toolStripStatusKofel.Text="";

			toolStripStatusZchiya.Text="";
			toolStripStatusLTorim.Text="";
			toolStripStatusLCost.Text="";
		}

		/// <summary>
		/// Toggles ch in basis, copies basis to dBase and sets bState to the mask selecting all of
		/// it (lengths 1, 2 and 3 give 1, 3 and 7): basis "1" plus 'X' gives "1X" and bState 3.
		/// Returns false and changes nothing when all three odds strings are empty. When basis
		/// becomes empty, bState is reset by oddsCilcked as the game leaves order.
		/// </summary>
		private bool fixBase(ref EyeData.DWinner.winnerRow wr, char ch) { // add or remove ch
			if(wr.מכפיל_בית+ wr.מכפיל_חוץ+wr.מכפיל_תיקו=="")return false;
			int i=wr.basis.IndexOf(ch);
			if(i<0)wr.basis+=ch;
			else wr.basis=wr.basis.Remove(i,1);

			wr.dBase=wr.basis;
			if(wr.dBase.Length==1)wr.bState=1;
			if(wr.dBase.Length==2)wr.bState=3;
			if(wr.dBase.Length==3)wr.bState=7;
			return true;
		}
		/// <summary>
		/// Toggles row ch in order. Adding appends it and returns true; removing clears its
		/// sequence number, renumbers the remaining rows 1 to n and returns false.
		/// </summary>
		private bool fixOrder(char ch) { // add or remove ch
			EyeData.DWinner.winnerRow wr1=(EyeData.DWinner.winnerRow)dWinner1.winner.Rows[ch];
			int org=wr1.id;
			int i=order.IndexOf(ch);
			if(i<0){
				order+=ch;
				return true;
			}else{
				System.Windows.Forms.DataGridViewRow row1=dataGridView1.Rows[ch];
				for(int ii=0;ii<row1.Cells.Count;ii++){
					System.Windows.Forms.DataGridViewColumn c=row1.Cells[ii].OwningColumn;
					if(c.Name=="sidori") row1.Cells[ii].Style.NullValue="";
				}
				order=order.Remove(i,1);
				for(int j=0;j<order.Length;j++){
					System.Windows.Forms.DataGridViewRow row0=dataGridView1.Rows[order[j]];
					for(int ii=0;ii<row0.Cells.Count;ii++){
						System.Windows.Forms.DataGridViewColumn c=row0.Cells[ii].OwningColumn;
						if(c.Name=="sidori") row0.Cells[ii].Style.NullValue=(j+1).ToString();
					}
				}
			}
			return false;
		}
		/// <summary>
		/// Resets the whole marking. Blocked rows are freed while order still lists the marked
		/// games, then each marked row's look and fields are restored, the table is reloaded if the
		/// main form flagged new data, and order is emptied and recounted. cr is dropped first, so
		/// no earlier system remains.
		/// </summary>
		private void clear(){
			cr=null;

			for(int i=0;i<order.Length;i++){
				EyeData.DWinner.winnerRow wr1=(EyeData.DWinner.winnerRow)dWinner1.winner.Rows[order[i]];
				freeLimits(wr1.template_id,wr1.id);
			}


			string s=order;
			for(int i=0;i<s.Length;i++){
				EyeData.DWinner.winnerRow wr=(EyeData.DWinner.winnerRow)dWinner1.winner.Rows[s[i]];
				System.Windows.Forms.DataGridViewRow row=dataGridView1.Rows[wr.מספר-1];
				wr.checkA=false;	
				wr.checkH=false;	
				wr.checkT=false;	
				for(int j=0;j<row.Cells.Count;j++){
					System.Windows.Forms.DataGridViewCell c= row.Cells[j];
					string name=c.OwningColumn.Name;
					if(name=="num"){
						System.Drawing.Color color=System.Drawing.Color.DarkGreen;
						c.Style.BackColor=color;
						c.Style.ForeColor=System.Drawing.Color.White;
						c.Style.SelectionBackColor=c.Style.BackColor;
						c.Style.SelectionForeColor=System.Drawing.Color.White;
					}
					if(name=="sidori") c.Style.NullValue="";
					// Paints the num cell in group א's color.
					if(name=="ב")markNumBTag(wr.מספר-1,"א");
					if(name.Equals("odds1") || name.Equals("oddsX") || name.Equals("odds2"))  {
						((System.Windows.Forms.DataGridViewButtonCell)c).FlatStyle = System.Windows.Forms.FlatStyle.Standard;
						c.Style.BackColor=System.Drawing.SystemColors.Info;
						c.Style.ForeColor=System.Drawing.Color.Black;
						if((name.Equals("odds1") && wr.מכפיל_בית=="1.00")  || (name.Equals("oddsX") && wr.מכפיל_תיקו=="1.00") || (name.Equals("odds2") && wr.מכפיל_חוץ=="1.00"))
							c.Style.ForeColor= System.Drawing.Color.LightGray;
					}
				}
				hiLightRow(wr,false);
				wr.ogen=false;	
				wr.kavoa=false;
				wr.bayt="א";
				wr.bState=0;
				wr.mishkal=1;
				wr.basis="";
				wr.dBase="";
			}
			fillTableFromTemplate(0);
			checkTime();
			order="";
			reflect(false);
			for(int i=0;i<3;i++)swinner.bStyle[i]=0;
			swinner.kBitoach=false;
		}
		/// <summary>
		/// Whether row index num0 is marked, since order's chars are row indexes.
		/// </summary>
		internal bool inOrder(byte num0) {
			return order.IndexOf((char)num0)>-1;
		}
		/// <summary>
		/// Highlights (on) or dims a row's marker columns; when on, the sidori cell shows
		/// order.Length, which is this game's number right after it was appended.
		/// </summary>
		internal void hiLightRow(EyeData.DWinner.winnerRow wr,bool on) {
			System.Windows.Forms.DataGridViewRow row=dataGridView1.Rows[wr.מספר-1];
			int bayt=baytSt.IndexOf(wr.bayt);
			if(wr.kavoa) bayt=0;
			for(int i=0;i<row.Cells.Count;i++){
				System.Windows.Forms.DataGridViewCell c= row.Cells[i];
				string name=c.OwningColumn.Name;
				if(name=="משקל" || name=="ק" ||name=="sidori"||name=="ע" ||name=="ב" ||name=="דב"){
					if(on){
						c.Style.BackColor=System.Drawing.Color.White;
						c.Style.ForeColor=bTagColor[bayt];
						if(name=="sidori")c.Style.NullValue=order.Length.ToString();
					}else {
						c.Style.BackColor=System.Drawing.SystemColors.Control;
						c.Style.ForeColor=System.Drawing.SystemColors.ButtonShadow;
					}
					c.Style.SelectionBackColor=c.Style.BackColor;
					c.Style.SelectionForeColor=c.Style.ForeColor;
				}
			}
		}
		/// <summary>
		/// Toggles one outcome of a game and keeps order in step. pre and post tell whether the
		/// game was marked before and after; only when they differ is it added and highlighted, or
		/// removed with its fields reset and its blocked rows freed, after which showLimits greys
		/// again every row still blocked by another marked game. reflect recounts in every case.
		/// </summary>
		private void oddsCilcked(int num0,char cNum,System.Windows.Forms.DataGridViewCell cell) {
			EyeData.DWinner.winnerRow wr=(EyeData.DWinner.winnerRow)dWinner1.winner.Rows[num0];
			// With blocking on, a game that already has a result is only repainted.
			if(tyotaOn && wr.result!=-1 ){
				buildBoard(0);
				return;
			}
			bool pre=order.IndexOf((char)num0)>-1;
			bool post;
			switch(cNum){
			case '1': 
				// fixBase runs before the flag toggles, so basis and the check flags change
				// together.
				if(!fixBase(ref wr,'1'))return;
				if(wr.מכפיל_בית=="1.00")return;
				wr.checkH=!wr.checkH;
				if(wr.checkH){
					((System.Windows.Forms.DataGridViewButtonCell)cell).FlatStyle = System.Windows.Forms.FlatStyle.Flat;
					cell.Style.BackColor=System.Drawing.Color.DarkSlateBlue;
					cell.Style.ForeColor=System.Drawing.Color.White;
				}else{
					((System.Windows.Forms.DataGridViewButtonCell)cell).FlatStyle = System.Windows.Forms.FlatStyle.Standard;
					cell.Style.BackColor=System.Drawing.SystemColors.Info;
					cell.Style.ForeColor=System.Drawing.Color.Black;
				}
				break; 
			case 'X': 
				if(!fixBase(ref wr,'X'))return;
				if(wr.מכפיל_תיקו=="1.00")return;
				wr.checkT=!wr.checkT;
				if(wr.checkT){
					((System.Windows.Forms.DataGridViewButtonCell)cell).FlatStyle = System.Windows.Forms.FlatStyle.Flat;
					cell.Style.BackColor=System.Drawing.Color.DarkSlateBlue;
					cell.Style.ForeColor=System.Drawing.Color.White;
				}else{
					((System.Windows.Forms.DataGridViewButtonCell)cell).FlatStyle = System.Windows.Forms.FlatStyle.Standard;
					cell.Style.BackColor=System.Drawing.SystemColors.Info;
					cell.Style.ForeColor=System.Drawing.Color.Black;
				}
				break; 
			case '2': 
				if(!fixBase(ref wr,'2'))return;
				if(wr.מכפיל_חוץ=="1.00")return;
				wr.checkA=!wr.checkA;
				if(wr.checkA){
					((System.Windows.Forms.DataGridViewButtonCell)cell).FlatStyle = System.Windows.Forms.FlatStyle.Flat;
					cell.Style.BackColor=System.Drawing.Color.DarkSlateBlue;
					cell.Style.ForeColor=System.Drawing.Color.White;
					hiLightRow(wr,true);

				}else{
					((System.Windows.Forms.DataGridViewButtonCell)cell).FlatStyle = System.Windows.Forms.FlatStyle.Standard;
					cell.Style.BackColor=System.Drawing.SystemColors.Info;
					cell.Style.ForeColor=System.Drawing.Color.Black;
				}
				break; 
			}
			cell.Style.SelectionBackColor=cell.Style.BackColor;
			cell.Style.SelectionForeColor=cell.Style.ForeColor;

			post=(wr.checkH || wr.checkT || wr.checkA);
			if(pre!=post){
				if(fixOrder((char)num0)){
					hiLightRow(wr,true);
				}else{
					hiLightRow(wr,false);
					wr.ogen=false;	
					wr.kavoa=false;
					wr.bayt="א";
					wr.bState=0;
					wr.mishkal=1;
					wr.basis="";
					wr.dBase="";
					freeLimits(wr.template_id,wr.id);
				}
				showLimits();
			}
			reflect(false);
		} 
		private void tLink_clicked(int num) {
		}
		/// <summary>
		/// Building needs at least one marked game, and a single game only when its single field is
		/// "S"; the builder opens modally.
		/// </summary>
		private void toolStripBShita_Click(object sender, System.EventArgs e) {
			if(order.Length==0){
				System.Windows.Forms.MessageBox.Show("תחילה יש לסמן משחקים");
				return ;
			}
			if(order.Length==1){
				EyeData.DWinner.winnerRow wr=(EyeData.DWinner.winnerRow)dWinner1.winner.Rows[order[0]];
				if(wr.single!="S"){
					System.Windows.Forms.MessageBox.Show("תחילה יש לסמן משחקים");
					return ;
				}
			}
			fshita=new fShita(this);
			fshita.ShowDialog();
		}

		/// <summary>
		/// Prints the draft: one 23-pixel line per marked game in order, laid out right to left by
		/// subtracting each string's measured width from a fixed right edge. Long team and remark
		/// texts are cut one char at a time until they fit 240 and 80 pixels. x is the right edge
		/// of the sequence numbers and anchors the footer.
		/// </summary>
		private void printDocument1_PrintPage(object sender, System.Drawing.Printing.PrintPageEventArgs e) { 
			int y=50;
			System.Drawing.Pen pen=new System.Drawing.Pen(System.Drawing.Color.Black,2);
			System.Drawing.Font bFont=new System.Drawing.Font("Microsoft Sans Serif",11,System.Drawing.FontStyle.Bold,System.Drawing.GraphicsUnit.Point, ((byte)(177)));
			System.Drawing.Font hFont=new System.Drawing.Font("Microsoft Sans Serif",12,System.Drawing.FontStyle.Bold,System.Drawing.GraphicsUnit.Point, ((byte)(177)));
			int x=740+e.Graphics.MeasureString("."+order.Length, bFont).ToSize().Width;
			e.Graphics.DrawString("www.LantaVio.example",new  System.Drawing.Font("Microsoft Sans Serif",20,System.Drawing.FontStyle.Bold,System.Drawing.GraphicsUnit.Point, ((byte)(177))),System.Drawing.Brushes.Black,30,3);
			e.Graphics.DrawString(this.Text,hFont,System.Drawing.Brushes.Black,780-e.Graphics.MeasureString(this.Text,hFont).ToSize().Width,y);
			e.Graphics.DrawString(System.DateTime.Now.ToString(),hFont,System.Drawing.Brushes.Black,30,y);
			System.Drawing.Font pFont=new System.Drawing.Font("Microsoft Sans Serif",16,System.Drawing.FontStyle.Bold,System.Drawing.GraphicsUnit.Point, ((byte)(177)));
			e.Graphics.DrawString(f.pirsomSt,pFont,System.Drawing.Brushes.Black,780-e.Graphics.MeasureString(f.pirsomSt,pFont).ToSize().Width,y+30);
			y+=20;
			for(int i=0;i<order.Length;i++){
				EyeData.DWinner.winnerRow wr=(EyeData.DWinner.winnerRow)dWinner1.winner.Rows[order[i]];
				string s="";
				s+=i+1;
				e.Graphics.DrawString("."+(i+1),bFont,System.Drawing.Brushes.Black,740,y+100+i*23);
				s=wr.קבוצות;
				while(e.Graphics.MeasureString(s, bFont).ToSize().Width>240) s=s.Substring(0,s.Length-1);
				e.Graphics.DrawString(s, bFont,System.Drawing.Brushes.Black,720-e.Graphics.MeasureString(s, bFont,240).ToSize().Width,y+100+i*23);
				s=wr.הערה;
				while(e.Graphics.MeasureString(s, bFont).ToSize().Width>80) s=s.Substring(0,s.Length-1);
				e.Graphics.DrawString(s, bFont,System.Drawing.Brushes.Black,480-e.Graphics.MeasureString(s, bFont,80).ToSize().Width,y+100+i*23);
				// A trailing minus moves to the front: "1.5-" prints as "-1.5".
				s=wr.spread1;
				if(s.EndsWith("-")){
					s=s.Substring(0,s.Length-1);
					s="-"+s;
				}
				while(e.Graphics.MeasureString(s, bFont).ToSize().Width>40) s=s.Substring(0,s.Length-1);
				e.Graphics.DrawString(s, bFont,System.Drawing.Brushes.Black,390-e.Graphics.MeasureString(s, bFont,40).ToSize().Width,y+100+i*23);
				e.Graphics.DrawString(wr.bayt, bFont,System.Drawing.Brushes.Black,330-e.Graphics.MeasureString(wr.bayt, bFont,30).ToSize().Width,y+100+i*23);
				// The template reference prints as game id, a dot, then template id.
				e.Graphics.DrawString(":"+grid2template_index[wr.מספר-1,1]+"."+grid2template_index[wr.מספר-1,0], bFont,System.Drawing.Brushes.Black,280-e.Graphics.MeasureString(grid2template_index[wr.מספר-1,1]+"."+grid2template_index[wr.מספר-1,0], bFont,20).ToSize().Width,y+100+i*23);
				// dv becomes the average odds of the checked outcomes; oddsCilcked only keeps a
				// game in order while one of its outcomes is checked.
				double dv=0;
				int devc=0;
				string ss="";
				if(wr.checkH){
					dv+=Convert.ToDouble(wr.מכפיל_בית);
					devc++;
					ss+="1";
				}
				if(wr.checkT){
					dv+=Convert.ToDouble(wr.מכפיל_תיקו);
					devc++;
					ss+="X";
				}
				if(wr.checkA){
					dv+=Convert.ToDouble(wr.מכפיל_חוץ);
					devc++;
					ss+="2";
				}
				e.Graphics.DrawString(ss, bFont,System.Drawing.Brushes.Black,260-e.Graphics.MeasureString(ss, bFont,60).ToSize().Width,y+100+i*23);
				e.Graphics.DrawString(wr.basis, bFont,System.Drawing.Brushes.Black,210-e.Graphics.MeasureString(wr.basis, bFont,60).ToSize().Width,y+100+i*23);
				dv/=devc;
				e.Graphics.DrawString(dv.ToString("f2"), bFont,System.Drawing.Brushes.Black,110-e.Graphics.MeasureString(dv.ToString("f2"), bFont,60).ToSize().Width,y+100+i*23);
				ss="";
				if(wr.kavoa)ss="ק";
				else ss="" ;
				e.Graphics.DrawString(ss, bFont,System.Drawing.Brushes.Black,50-e.Graphics.MeasureString(ss, bFont,30).ToSize().Width,y+100+i*23);

			}
			// Footer under the last line: the factor, the three group counts, then the marked,
			// Torim, cost and win labels, each placed further left by the widths of those before
			// it.
			int yy=y+108+ order.Length*23;
			e.Graphics.DrawLine(pen,new System.Drawing.Point(90-e.Graphics.MeasureString("1", bFont,30).ToSize().Width,y+108+ order.Length*23),new System.Drawing.Point(x,yy));
			e.Graphics.DrawString(toolStripStatusKofel.Text, bFont,System.Drawing.Brushes.Black,210-e.Graphics.MeasureString("3.33", bFont).ToSize().Width,yy+6);
			e.Graphics.DrawString(toolStripStatusBaytA.Text, bFont,System.Drawing.Brushes.Black,x-e.Graphics.MeasureString(toolStripStatusBaytA.Text, bFont).ToSize().Width,yy+30);
			e.Graphics.DrawString(toolStripStatusBaytB.Text, bFont,System.Drawing.Brushes.Black,x-e.Graphics.MeasureString(toolStripStatusBaytB.Text, bFont).ToSize().Width,yy+58);
			e.Graphics.DrawString(toolStripStatusBaytC.Text, bFont,System.Drawing.Brushes.Black,x-e.Graphics.MeasureString(toolStripStatusBaytC.Text, bFont).ToSize().Width,yy+86);

			e.Graphics.DrawString(toolStripStatusLMarked.Text, bFont,System.Drawing.Brushes.Black,x-e.Graphics.MeasureString(toolStripStatusLMarked.Text, bFont).ToSize().Width,yy+130);
			e.Graphics.DrawString(toolStripStatusLTorim.Text, bFont,System.Drawing.Brushes.Black,x-e.Graphics.MeasureString(toolStripStatusLMarked.Text, bFont).ToSize().Width-e.Graphics.MeasureString(toolStripStatusLTorim.Text, bFont).ToSize().Width-50,yy+130);
			e.Graphics.DrawString(toolStripStatusLCost.Text, bFont,System.Drawing.Brushes.Black,x-e.Graphics.MeasureString(toolStripStatusLMarked.Text, bFont).ToSize().Width-e.Graphics.MeasureString(toolStripStatusLTorim.Text, bFont).ToSize().Width-e.Graphics.MeasureString(toolStripStatusLCost.Text, bFont).ToSize().Width-100,yy+130);
			e.Graphics.DrawString(toolStripStatusZchiya.Text, bFont,System.Drawing.Brushes.Black,x-e.Graphics.MeasureString(toolStripStatusLMarked.Text, bFont).ToSize().Width-e.Graphics.MeasureString(toolStripStatusLTorim.Text, bFont).ToSize().Width-e.Graphics.MeasureString(toolStripStatusLCost.Text, bFont).ToSize().Width-e.Graphics.MeasureString(toolStripStatusZchiya.Text, bFont).ToSize().Width-150,yy+130);
		}

		/// <summary>
		/// Prints straight away with the default printer settings, without a dialog.
		/// </summary>
		private void toolStripBPitkit_Click(object sender, System.EventArgs e) {
			printDocument1.Print();
		}

		private void toolStripBAvP_Click(object sender, System.EventArgs e) {
		}

		/// <summary>
		/// Partner sheet: larger font, anchor and weight columns, and a price block. The prices use
		/// integer division, so AvShekel 110 gives 27, 22, 15 and 11 for the 25, 20, 15 and 10
		/// percent lines; the 15% line is AvShekel/20*3.
		/// </summary>
		private void printDocument2_PrintPage(object sender, System.Drawing.Printing.PrintPageEventArgs e) { 
			int y=50;
			System.Drawing.Pen pen=new System.Drawing.Pen(System.Drawing.Color.Black,2);
			System.Drawing.Font bFont=new System.Drawing.Font("Microsoft Sans Serif",14,System.Drawing.FontStyle.Bold,System.Drawing.GraphicsUnit.Point, ((byte)(177)));
			System.Drawing.Font hFont=new System.Drawing.Font("Microsoft Sans Serif",12,System.Drawing.FontStyle.Bold,System.Drawing.GraphicsUnit.Point, ((byte)(177)));
			int x=740+e.Graphics.MeasureString("."+order.Length, bFont).ToSize().Width;
			e.Graphics.DrawString("www.LantaVio.example",new  System.Drawing.Font("Microsoft Sans Serif",20,System.Drawing.FontStyle.Bold,System.Drawing.GraphicsUnit.Point, ((byte)(177))),System.Drawing.Brushes.Black,30,3);
			e.Graphics.DrawString(this.Text,hFont,System.Drawing.Brushes.Black,790-e.Graphics.MeasureString(this.Text,hFont).ToSize().Width,y);
			e.Graphics.DrawString(System.DateTime.Now.ToString(),hFont,System.Drawing.Brushes.Black,30,y);
			System.Drawing.Font pFont=new System.Drawing.Font("Microsoft Sans Serif",16,System.Drawing.FontStyle.Bold,System.Drawing.GraphicsUnit.Point, ((byte)(177)));
			e.Graphics.DrawString(f.pirsomSt,pFont,System.Drawing.Brushes.Black,790-e.Graphics.MeasureString(f.pirsomSt,pFont).ToSize().Width,y+30);
			y+=20;
			for(int i=0;i<order.Length;i++){
				EyeData.DWinner.winnerRow wr=(EyeData.DWinner.winnerRow)dWinner1.winner.Rows[order[i]];
				string s="";
				s+=i+1;
				e.Graphics.DrawString("."+(i+1),bFont,System.Drawing.Brushes.Black,740,y+100+i*23);
				s=wr.קבוצות;
				while(e.Graphics.MeasureString(s, bFont).ToSize().Width>300) s=s.Substring(0,s.Length-1);
				e.Graphics.DrawString(s, bFont,System.Drawing.Brushes.Black,720-e.Graphics.MeasureString(s, bFont,300).ToSize().Width,y+100+i*23);
				e.Graphics.DrawString(wr.bayt, bFont,System.Drawing.Brushes.Black,410-e.Graphics.MeasureString(wr.bayt, bFont,30).ToSize().Width,y+100+i*23);
				e.Graphics.DrawString(":"+grid2template_index[wr.מספר-1,1]+"."+grid2template_index[wr.מספר-1,0], bFont,System.Drawing.Brushes.Black,360-e.Graphics.MeasureString(grid2template_index[wr.מספר-1,1]+"."+grid2template_index[wr.מספר-1,0], bFont,20).ToSize().Width,y+100+i*23);
				double dv=0;
				int devc=0;
				string ss="";
				if(wr.checkH){
					dv+=Convert.ToDouble(wr.מכפיל_בית);
					devc++;
					ss+="1";
				}
				if(wr.checkT){
					dv+=Convert.ToDouble(wr.מכפיל_תיקו);
					devc++;
					ss+="X";
				}
				if(wr.checkA){
					dv+=Convert.ToDouble(wr.מכפיל_חוץ);
					devc++;
					ss+="2";
				}
				e.Graphics.DrawString(ss, bFont,System.Drawing.Brushes.Black,340-e.Graphics.MeasureString(ss, bFont,60).ToSize().Width,y+100+i*23);
				e.Graphics.DrawString(wr.basis, bFont,System.Drawing.Brushes.Black,290-e.Graphics.MeasureString(wr.basis, bFont,60).ToSize().Width,y+100+i*23);
				dv/=devc;
				e.Graphics.DrawString(dv.ToString("f2"), bFont,System.Drawing.Brushes.Black,210-e.Graphics.MeasureString(dv.ToString("f2"), bFont,60).ToSize().Width,y+100+i*23);
				ss="";
				if(wr.kavoa)ss="ק";
				else ss="";
				e.Graphics.DrawString(ss, bFont,System.Drawing.Brushes.Black,150-e.Graphics.MeasureString(ss, bFont,30).ToSize().Width,y+100+i*23);
				if(wr.ogen)ss="ע";
				else ss="";
				e.Graphics.DrawString(ss, bFont,System.Drawing.Brushes.Black,120-e.Graphics.MeasureString(ss, bFont,30).ToSize().Width,y+100+i*23);
				ss=wr.mishkal+"";
				e.Graphics.DrawString(ss, bFont,System.Drawing.Brushes.Black,90-e.Graphics.MeasureString(ss, bFont,30).ToSize().Width,y+100+i*23);

			}
			int yy=y+108+ order.Length*23;
			e.Graphics.DrawLine(pen,new System.Drawing.Point(90-e.Graphics.MeasureString("1", bFont,30).ToSize().Width,y+108+ order.Length*23),new System.Drawing.Point(x,yy));
			e.Graphics.DrawString(toolStripStatusKofel.Text, bFont,System.Drawing.Brushes.Black,210-e.Graphics.MeasureString("3.33", bFont).ToSize().Width,yy+6);
			string str="מחיר השיטה:  "+AvShekel+" שח";
			e.Graphics.DrawString(str, bFont,System.Drawing.Brushes.Black,x-e.Graphics.MeasureString(str, bFont).ToSize().Width,yy+50);
			e.Graphics.DrawLine(pen, new System.Drawing.Point(x-e.Graphics.MeasureString(str, bFont).ToSize().Width,yy+72),new System.Drawing.Point(x,yy+74));
			str="מחיר 25% = "+(AvShekel/4) +" שח ";
			e.Graphics.DrawString(str, bFont,System.Drawing.Brushes.Black,x-4-e.Graphics.MeasureString(str, bFont).ToSize().Width,yy+80);
			str="מחיר 20% = "+(AvShekel/5) +" שח ";
			e.Graphics.DrawString(str, bFont,System.Drawing.Brushes.Black,x-4-e.Graphics.MeasureString(str, bFont).ToSize().Width,yy+110);
			str="מחיר 15% = "+(AvShekel/20*3) +" שח ";
			e.Graphics.DrawString(str, bFont,System.Drawing.Brushes.Black,x-4-e.Graphics.MeasureString(str, bFont).ToSize().Width,yy+140);
			str="מחיר 10% = "+ (AvShekel/10) +" שח ";
			e.Graphics.DrawString(str, bFont,System.Drawing.Brushes.Black,x-4-e.Graphics.MeasureString(str, bFont).ToSize().Width,yy+170);
			
			e.Graphics.DrawString(toolStripStatusLMarked.Text, bFont,System.Drawing.Brushes.Black,x-e.Graphics.MeasureString(toolStripStatusLMarked.Text, bFont).ToSize().Width,yy+220);
			e.Graphics.DrawString(toolStripStatusLTorim.Text, bFont,System.Drawing.Brushes.Black,x-e.Graphics.MeasureString(toolStripStatusLMarked.Text, bFont).ToSize().Width-e.Graphics.MeasureString(toolStripStatusLTorim.Text, bFont).ToSize().Width-50,yy+220);
			e.Graphics.DrawString(toolStripStatusZchiya.Text, bFont,System.Drawing.Brushes.Black,x-e.Graphics.MeasureString(toolStripStatusLMarked.Text, bFont).ToSize().Width-e.Graphics.MeasureString(toolStripStatusLTorim.Text, bFont).ToSize().Width-e.Graphics.MeasureString(toolStripStatusZchiya.Text, bFont).ToSize().Width-100,yy+220);
			str="בבניית השיטה הושקע ידע רב, וניסיון של שנים בבניית שיטות";
            e.Graphics.DrawString(str, bFont,System.Drawing.Brushes.Black,x-e.Graphics.MeasureString(str, bFont).ToSize().Width-60,yy+270);
			str="לבוני השיטה מופרשים "+AvRate+"% מהרווח של הזכיות, לאחר ניכוי עלות השיטה";
            e.Graphics.DrawString(str, bFont,System.Drawing.Brushes.Black,x-e.Graphics.MeasureString(str, bFont).ToSize().Width-60,yy+300);
			str="שם: ____________________     שותף ב: % ________      מחיר : ___________שח";
            e.Graphics.DrawString(str, bFont,System.Drawing.Brushes.Black,x-e.Graphics.MeasureString(str, bFont).ToSize().Width,yy+350);
		}

		/// <summary>
		/// Colors the num cell of grid line line in the color of group letter bayt and stops at the
		/// first num cell.
		/// </summary>
		internal void markNumBTag(int line,string bayt) {
			for(int i=0;i<dataGridView1.Rows[line].Cells.Count;i++){
				System.Windows.Forms.DataGridViewCell c=dataGridView1.Rows[line].Cells[i];
				if(c.OwningColumn.Name=="num"){
					c.Style.BackColor=bTagColor[baytSt.IndexOf(bayt)];
					c.Style.SelectionBackColor=bTagColor[baytSt.IndexOf(bayt)];
					return;
				}
			}
		}
			
		/// <summary>
		/// Endless loop for a worker thread. Every 15 minutes it asks the service whether matches
		/// newer than the stored ticks exist (0 when nothing is stored); if so it fetches them,
		/// caches them in matches.xml, which the constructor reads, and fills the odds columns. Any
		/// exception is swallowed and the loop waits for the next round.
		/// </summary>
		private void betBrainOdds() { 
			zennoLin.wBetBrain.Service bb=new zennoLin.wBetBrain.Service();
			while(true){
				try {
					if(betOdds==null || betOdds.time.Rows.Count==0){
						if(bb.isNewMatches(0)){
							betOdds=bb.getMatches();
							betOdds.WriteXml("matches.xml");
							showBetOdds();
						}
					}else 
						if(bb.isNewMatches(((wBetBrain.DataSet1.timeRow)betOdds.time.Rows[0]).ticks)){
							betOdds=bb.getMatches();
							betOdds.WriteXml("matches.xml");
							showBetOdds();
						}
				}
				catch{}
				System.Threading.Thread.Sleep(15*60*1000);
			}
		}

		/// <summary>
		/// Copies results from the main round dataset into dWinner1 when the round numbers match
		/// and both tables have the same row count; source rows are matched by מספר-1. Results 0, 1
		/// and 2 become "1", "X" and "2", and a negative one leaves the text empty. AcceptChanges
		/// keeps the copied values from counting as edits.
		/// </summary>
		private void loadResults() { 
			EyeData.DWinner dw=dWinner1;
			zennoLin.lantavioUpdate.DMachzor.generalRow gr2=(zennoLin.lantavioUpdate.DMachzor.generalRow)Form1.dMachzor1.general.Rows[0];

			if(((EyeData.DWinner.generalRow)dw.general.Rows[0]).machzor!=gr2.wMachzor)return;

			string wiinCode="1X2";
			if(Form1.dMachzor1.winnerr.Rows.Count!=dw.winner.Rows.Count) return;
			try{
				System.Collections.IEnumerator myEnumerator = Form1.dMachzor1.winnerr.GetEnumerator(); 
				myEnumerator.Reset(); 
				while(myEnumerator.MoveNext()){
					zennoLin.lantavioUpdate.DMachzor.winnerrRow mr2=(zennoLin.lantavioUpdate.DMachzor.winnerrRow)myEnumerator.Current;

					EyeData.DWinner.winnerRow wr=(EyeData.DWinner.winnerRow)dw.winner.Rows[mr2.מספר-1];
					string wiin="";
					if(mr2.result>=0)wiin=wiinCode[mr2.result].ToString();

					wr.result=mr2.result;
					wr.resultSt=wiin;
					wr.AcceptChanges();
				}
			}catch(Exception e){
				System.Windows.Forms.MessageBox.Show(e.ToString());
			}
		}
		/// <summary>
		/// Writes the service's percentages into the betOdds columns. Rows of the main round
		/// dataset are matched to grid lines by index, and a lookup runs only when the team codes
		/// differ from the previous row's, so only the first of consecutive rows with the same
		/// codes gets cells. betOdds must not be null, and a match with odds1 of -1 is skipped.
		/// </summary>
		private void showBetOdds(){ 
			int lastcode0=0,lastcode1=0;
			for(int i=0;i<dWinner1.winner.Rows.Count;i++){
				zennoLin.lantavioUpdate.DMachzor.winnerrRow w= (zennoLin.lantavioUpdate.DMachzor.winnerrRow)Form1.dMachzor1.winnerr.Rows[i];
				if(w.code0!=lastcode0 || w.code1!=lastcode1 ){
					lastcode0=w.code0;lastcode1=w.code1;
					zennoLin.wBetBrain.DataSet1.matchRow[] ms=(zennoLin.wBetBrain.DataSet1.matchRow[])betOdds.match.Select("code0="+w.code0+" and code1="+w.code1) ;
					if(ms!=null && ms.Length>0 && ms[0].odds1>-1){
						System.Windows.Forms.DataGridViewRow row=dataGridView1.Rows[i];
						for(int j=0;j<row.Cells.Count;j++){
							System.Windows.Forms.DataGridViewCell cell=row.Cells[j];
							if(cell.OwningColumn.Name=="betOdds1")cell.Style.NullValue=ms[0].odds1+"%";
							if(cell.OwningColumn.Name=="betOddsX")cell.Style.NullValue=ms[0].oddsX+"%";
							if(cell.OwningColumn.Name=="betOdds2")cell.Style.NullValue=ms[0].odds2+"%";
						}
					}
				}
			}
		}

		// The computed columns (return, chances, statistics, order) show their cell's NullValue;
		// Mono shows a cell without a value as empty text unless it is formatted here.
		private void dataGridView1_CellFormatting(object sender, System.Windows.Forms.DataGridViewCellFormattingEventArgs e) {
			if(e.Value==null && e.CellStyle.NullValue!=null){
				e.Value=e.CellStyle.NullValue;
				e.FormattingApplied=true;
			}
		}

		/// <summary>
		/// Dispatches clicks on the grid. League and team cells open a web page in the browser.
		/// Otherwise rows tagged "f" and, with blocking on, rows with a result text are ignored,
		/// and any built system is dropped. Odds buttons go to oddsCilcked, and the marker columns
		/// act only on games that have a base (bState above 0); reflect recounts after them.
		/// </summary>
		private void dataGridView1_CellContentClick(object sender, System.Windows.Forms.DataGridViewCellEventArgs e) {
			if(e.RowIndex<0)return;
			lock(this){
			System.Windows.Forms.DataGridViewCell cell=dataGridView1.Rows[e.RowIndex].Cells[e.ColumnIndex];
			System.Windows.Forms.DataGridViewColumn column=cell.OwningColumn;
			if(column.HeaderText=="קבוצות"){
				System.Diagnostics.Process.Start( "iexplore.exe", "http://stats.betradar.com/s4/?clientid=CLIENT_ID#2_1" );
				return;
			}
			if(column.HeaderText=="ליגה"){
				System.Diagnostics.Process.Start( "iexplore.exe", "http://stats.betradar.com/s4/?clientid=CLIENT_ID#2_1" );
				return;
			}
			if((string)dataGridView1.Rows[e.RowIndex].Tag=="f")return ;
			EyeData.DWinner.winnerRow wr=(EyeData.DWinner.winnerRow)dWinner1.winner.Rows[e.RowIndex];
			if(tyotaOn && wr.תוצאה!="")return ;
			if(cr!=null){
				cr=null;
			}
			if(column.HeaderText == "1" && wr.מכפיל_בית!="1.00") oddsCilcked(e.RowIndex,'1',cell);
			if(column.HeaderText == "X" && wr.מכפיל_תיקו!="1.00") oddsCilcked(e.RowIndex,'X',cell);
			if(column.HeaderText == "2" && wr.מכפיל_חוץ!="1.00") oddsCilcked(e.RowIndex,'2',cell);
			if(wr.bState>0){
				if(column.Name=="משקל"){
					int h=dataGridView1.ColumnHeadersHeight;
					int i=0;
					for(;i<dataGridView1.Rows.Count;i++)
						if(dataGridView1.Rows[i].Displayed)break;
					h+=(e.RowIndex-i)*cell.OwningRow.Height;
					int w=dataGridView1.Right+dataGridView1.HorizontalScrollingOffset;
					for(i=0;i<cell.OwningRow.Cells.Count;i++){
						w-=cell.OwningRow.Cells[i].OwningColumn.Width;
						if(cell.OwningRow.Cells[i].OwningColumn.Name=="משקל")break;
					}
					wr0=wr;
					contextMenuStrip1.Show(dataGridView1,new System.Drawing.Point(w,h));
				}
				// Cycles dBase through subsets of basis chosen by bState's bits (1 first char, 2
				// second, 4 third): length 2 cycles 1, 2, 3 and length 3 runs 1 to 7, so basis
				// "1X2" at bState 5 gives "12". A one-char base can't change.
				if(column.Name=="דב"){ 
					int ln=wr.basis.Length;
					if(ln==1)return ;
					switch(ln){
						case 2:wr.bState++; if(wr.bState==4)wr.bState=1; break;
						case 3:wr.bState++; if(wr.bState==8)wr.bState=1; break;
					}
					switch(wr.bState){
						case 1:	wr.dBase=wr.basis.Substring(0,1);break;
						case 2:	wr.dBase=wr.basis.Substring(1,1);break;
						case 3:	wr.dBase=wr.basis.Substring(0,2);break;
						case 4:	wr.dBase=wr.basis.Substring(2,1);break;
						case 5:	wr.dBase=wr.basis[0]+""+wr.basis[2];break;
						case 6:	wr.dBase=wr.basis.Substring(1,2);break;
						case 7:	wr.dBase=wr.basis;break;
					} 
				}         
				// Group cycles א, ב, ג and back to א; fixed games keep theirs.
				if(column.Name=="ב"){             
					if(wr.kavoa)return;
					if(wr.bayt=="א")		wr.bayt="ב";
					else if(wr.bayt=="ב")	wr.bayt="ג";
					else if(wr.bayt=="ג")	wr.bayt="א";
					hiLightRow(wr,true);
					markNumBTag(e.RowIndex,wr.bayt);
				}
				// Toggles the fixed flag; a fixed game's num cell and this button turn black.
				if(column.Name=="ק"){
					wr.kavoa=!wr.kavoa;
					hiLightRow(wr,true);
					showKavoa(wr);
					if(wr.kavoa){
						cell.Style.BackColor=fWinner.bTagColor[0];
						cell.Style.ForeColor=System.Drawing.Color.White;
					}
					cell.Style.SelectionBackColor=cell.Style.BackColor;
					cell.Style.SelectionForeColor=cell.Style.ForeColor;
				}
				if(column.Name=="ע"){
					wr.ogen=!wr.ogen;
				}
				reflect(false);
			}
			}
		}
		/// <summary>
		/// Text for an outcome mask with 1, X and 2 weighted 1, 2 and 4: index 5 is "12" and 7 is
		/// "1X2".
		/// </summary>
		public static string[] To1x2 = new string[]{ "", "1", "X", "1X", "2", "12", "X2", "1X2"};

		private void fWinner_Load(object sender, System.EventArgs e) {
			buildBoard(0);

		}

		/// <summary>
		/// The menu items' texts, "1" to "10", are the weight written into wr0.
		/// </summary>
		private void toolStripMenuItem1_Click(object sender, System.EventArgs e) { 
			if(wr0==null)return;
			int i=Convert.ToInt32(((System.Windows.Forms.ToolStripMenuItem)sender).Text);
			wr0.mishkal=i;
		}

		/// <summary>
		/// Refreshed each second by zed and checked by toolStripButton1_Click in the order manoy,
		/// ver, connect before sending.
		/// </summary>
		internal bool ver;
		internal bool connect=false;
		internal bool manoy=false;
		internal void setM(bool m){ manoy=m;}
		internal void setC(bool c){ connect=c;}
		internal void setV(bool v){ ver=v;}
		/// <summary>
		/// Loop for thread z: each second it sets connect when the main form reports not OK, ver
		/// from the main form's clock, and manoy when the clock reports errors or stsrt.id is below
		/// 32000.
		/// </summary>
		private void zed(){
			while(true){
				System.Threading.Thread.Sleep(1000);
				connect=!f.isOk();
				ver=f.clock.getV();
				this.manoy=f.clock.getErr()>0 || stsrt.id<32000;
				if(f.clock.getjPlus1() || f.clock.getErr()>0 || stsrt.id<32000 || (f.isOk() && f.clock.getV()==false))continue; 
			}
		}

		/// <summary>
		/// Raised through OnLg; the constructor subscribes the main form's trnsJob_lg handler.
		/// </summary>
		internal event zennoLin.eventHandlers.logOnEventHandler lg;
		protected internal virtual void OnLg(zennoLin.eventHandlers.logOnArgs e)
		{
			if (lg != null) lg(this, e);
		}

		/// <summary>
		/// Sends the built system, and opens the builder instead when there is none or it has no
		/// count. Each failing condition raises lg with a different flag and stops. The dialog mode
		/// depends on the first Tor's count: above 1 uses "line561", otherwise "line600".
		/// </summary>
		internal void toolStripButton1_Click(object sender, System.EventArgs e) {
			if(cr==null || cr.count==0){
				toolStripBShita_Click(sender,e);
				return;
			}
			if(cr!=null && cr.count>0){
				if(this.manoy){
					OnLg(new zennoLin.eventHandlers.logOnArgs(true,false,false,false));
					return;
				}
				if(ver){
					OnLg(new zennoLin.eventHandlers.logOnArgs(false,false,true,false));
					return;
				}
				if(connect){
					OnLg(new zennoLin.eventHandlers.logOnArgs(false,true,false,false));
					return;
				}
				if(checkValid())			// send
				{
					Tor tor0=(Tor)cr.torim[0];
					if(tor0.count>1){ 
						using(zennoLin.egu_terminal.FLine999_561 ff=new zennoLin.egu_terminal.FLine999_561(f.egu0,cr,"line561"))ff.ShowDialog();
					}else {
						using(zennoLin.egu_terminal.FLine999_561 ff=new zennoLin.egu_terminal.FLine999_561(f.egu0,cr,"line600"))ff.ShowDialog();
					}
				}else{
					System.Windows.Forms.MessageBox.Show("לא ניתן לשלוח שיטה, בשל שינוי בתוכנייה");
				}	 
			}
		}
		/// <summary>
		/// Finds the days row that game num falls in, the last one whose startsAt is at most num-1,
		/// falling back to row 0: startsAt 0, 10, 25 and num 12 give the second row. Returns a
		/// one-letter weekday.
		/// </summary>
		private string getDay(int num){ 
			int j=1;
			for(;j<dWinner1.days.Rows.Count;j++) {
				EyeData.DWinner.daysRow d=dWinner1.days[j];
				if(num-1<d.startsAt)break;
			}
			j--;
			EyeData.DWinner.daysRow day=dWinner1.days[j];
			DayOfWeek dow=Convert.ToDateTime(day.date).DayOfWeek;
			if(dow==DayOfWeek.Sunday)return "א";
			if(dow==DayOfWeek.Monday)return "ב";
			if(dow==DayOfWeek.Tuesday)return "ג";
			if(dow==DayOfWeek.Wednesday)return "ד";
			if(dow==DayOfWeek.Thursday)return "ה";
			if(dow==DayOfWeek.Friday)return "ו";
			if(dow==DayOfWeek.Saturday)return "ש";
			return "";
		}

		/// <summary>
		/// Prints the whole program on one page at 11 pixels per game with a fixed-width font;
		/// league, teams and remark are padded on the left then cut to 13, 36 and 10 chars so
		/// columns line up. Closed games show a closed marker instead of time and day. The left
		/// block lists implied probabilities for 2, X and 1, blank for odds of exactly 1, then the
		/// return; rows without numeric odds throw while parsing and print no such block.
		/// </summary>
		private void printDocumentTochnit_PrintPage(object sender, System.Drawing.Printing.PrintPageEventArgs e) {
			System.Drawing.Font font=new System.Drawing.Font("Miriam Fixed",8f,System.Drawing.FontStyle.Regular);
			System.Drawing.Brush brush = System.Drawing.Brushes.Black;
			string str="מחזור ווינר מספר "+((EyeData.DWinner.generalRow)dWinner1.general.Rows[0]).machzor;
			e.Graphics.DrawString(str,new System.Drawing.Font("Miriam Fixed",11f,System.Drawing.FontStyle.Bold),brush,570,16);
			e.Graphics.DrawString("www.LantaVio.example",new System.Drawing.Font("Miriam Fixed",11f,System.Drawing.FontStyle.Bold),brush,20,10);
			
			int y=50;
			e.Graphics.DrawLine(new System.Drawing.Pen(System.Drawing.Color.Black,.1f),6,y-1,792,y-1);
			e.Graphics.DrawLine(new System.Drawing.Pen(System.Drawing.Color.Black,.3f),6,y-1,6,y+(dWinner1.winner.Rows.Count-1)*11+10);
			e.Graphics.DrawLine(new System.Drawing.Pen(System.Drawing.Color.Black,.3f),792,y-1,792,y+(dWinner1.winner.Rows.Count-1)*11+10);
			e.Graphics.DrawString("החזר  הסתברויות",new System.Drawing.Font("Miriam Fixed",8f,System.Drawing.FontStyle.Bold),brush,15,38);

			for(int i=0;i<dWinner1.winner.Rows.Count;i++){
				EyeData.DWinner.winnerRow wr=(EyeData.DWinner.winnerRow)dWinner1.winner.Rows[i];
				if(wr.תוצאה!="" || wr.result==-99) str="סגור".PadLeft(6);  
					else str=wr.מועד+" "+getDay(wr.מספר);
				e.Graphics.DrawString(str,font,brush,738,i*11+y);
				e.Graphics.DrawString((""+wr.מספר).PadLeft(2),new System.Drawing.Font("Miriam Fixed",8f,System.Drawing.FontStyle.Bold),brush,712,i*11+y);
				str=wr.ליגה;
				str=str.PadLeft(13);
				str=str.Substring(0,13);
				float w=e.Graphics.MeasureString(str, font).Width;
				e.Graphics.DrawString(str,font,brush,700-w,i*11+y);
				str="  "+wr.קבוצות;
				str=str.PadLeft(36);
				str=str.Substring(0,36);
				w=e.Graphics.MeasureString(str, font).Width;
				e.Graphics.DrawString(str,font,brush,592-w,i*11+y);
				if(wr.מכפיל_בית!="ט.נ")
					str=wr.תוצאה.PadLeft(7)+"  "+wr.מכפיל_חוץ+" "+wr.מכפיל_תיקו+" "+wr.מכפיל_בית;
				else
					str="";
				e.Graphics.DrawString(str,font,brush,178,i*11+y); 
				str=wr.הערה;
				str=str.PadLeft(10);
				str=str.Substring(0,10);
				w=e.Graphics.MeasureString(str, font).Width;
				e.Graphics.DrawString(str,font,brush,176-w,i*11+y); 
				float[] fs=new float[3];
				float auto0=0;
				string s1="    ",s2="    ",s0="     ";
				try {
					fs[0]=Convert.ToSingle(wr.מכפיל_בית);
					fs[1]=Convert.ToSingle(wr.מכפיל_תיקו);
					fs[2]=Convert.ToSingle(wr.מכפיל_חוץ);

					if(fs[2]!=1){
						float kofel=1/fs[2]*100;
						s1=kofel.ToString("f0")+"% ";
					}
					if(fs[1]!=1){
						float kofel=1/fs[1]*100;
						s2=kofel.ToString("f0")+"% ";
					}
					if(fs[0]!=1){
						float kofel=100*(1/fs[0]);
						s0=kofel.ToString("f0")+"%  ";
					}
					auto0=OddsCalc.hechzer(fs);
					e.Graphics.DrawString(s1+s2+s0+(auto0*100).ToString("f0")+"%",font,brush,8,i*11+y); 
				}catch(Exception ex){ex.ToString();}
				e.Graphics.DrawLine(new System.Drawing.Pen(System.Drawing.Color.Black,.1f),6,i*11+y+10,792,i*11+y+10);
			}
		}

		/// <summary>
		/// Prints the program only when the print dialog is confirmed.
		/// </summary>
		private void toolStripTyota_Click(object sender, System.EventArgs e) {
			if(printDTochnit.ShowDialog()==System.Windows.Forms.DialogResult.OK)
				printDocumentTochnit.Print();
		}

		/// <summary>
		/// Toggles blocking, which home users can't do. Since that changes which rows are
		/// clickable, the marking is cleared and the board repainted.
		/// </summary>
		private void toolStripOnLine_Click(object sender, System.EventArgs e) {
			if(Form1.config0.homeUser)return;

			tyotaOn=!tyotaOn;
			if(tyotaOn) {
				toolStripOnLine.Text="שחרר חסימות";
			}else      {
				toolStripOnLine.Text="הפעל חסימות";
			}

			clear();
			buildBoard(0);
		}
	
		internal fShita fshita;

		/// <summary>
		/// Opens the builder when no system exists; otherwise it only shows the refusal message
		/// when checkValid fails.
		/// </summary>
		private void toolStripButton550_Click(object sender, System.EventArgs e){ 
			if(cr==null || cr.count==0){
				toolStripBShita_Click(sender,e);
				return;
			}
			if(cr!=null && cr.count>0){
				if(checkValid()==false){
					System.Windows.Forms.MessageBox.Show("לא ניתן לשלוח שיטה, בשל שינוי בתוכנייה");
				}else{
					return;
				}
			}
		}

		/// <summary>
		/// Same flow as toolStripButton550_Click.
		/// </summary>
		private void toolStripButton561_Click(object sender, System.EventArgs e) {
			if(cr==null || cr.count==0){
				toolStripBShita_Click(sender,e);
				return;
			}
			if(cr!=null && cr.count>0){
				if(checkValid()==false){
					System.Windows.Forms.MessageBox.Show("לא ניתן לשלוח שיטה, בשל שינוי בתוכנייה");
				}else{
					return;
				}
			}
		}

		private void tabControl_SelectedIndexChanged(object sender, System.EventArgs e) {
		}

		/// <summary>
		/// Shared by the seven template buttons: Tag holds the template id minus one, and the grid
		/// scrolls to that template's first line when it has one. Errors such as a bad Tag are
		/// ignored.
		/// </summary>
		private void t1_Click(object sender, System.EventArgs e) {
			try {
				int i=Convert.ToInt32(((System.Windows.Forms.ToolStripButton)sender).Tag);
				if(rowsByTemplate[i]>-1)dataGridView1.FirstDisplayedScrollingRowIndex=rowsByTemplate[i];
			}
			catch{}
		}

		/// <summary>
		/// Stops the polling thread, ignoring any failure, and clears the main form's reference to
		/// this form.
		/// </summary>
		private void fWinner_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e) {
			try {
				if(z.IsAlive)z.Abort();
			}
			catch{}
			f.fw=null;
		}

		/// <summary>
		/// Scrolls to a template chosen by weekday: DayOfWeek gives 0 for Sunday to 6 for Saturday
		/// and indexes rowsByTemplate, so template n goes with weekday n-1. It searches from today
		/// back to Sunday, then forward; on Wednesday (3) with only templates 1 and 6 present it
		/// picks template 1.
		/// </summary>
		private void fWinner_Shown(object sender, System.EventArgs e) {
			int today=(int)DateTime.Now.DayOfWeek;
			for(int i=today;i>-1;i--){
				if(rowsByTemplate[i]>-1){
					t1_Click(bTyota[i],new System.EventArgs());
					return;
				}
			}
			for(int i=today+1;i<7;i++){
				if(rowsByTemplate[i]>-1){
					t1_Click(bTyota[i],new System.EventArgs());
					return;
				}
			}
		}
	}

	/// <summary>
	/// Admits only the types a saved program file (.wnr, saveWFile) holds, so that a file from
	/// elsewhere cannot make the formatter build objects of any other type.
	/// </summary>
	sealed class WnrBinder:System.Runtime.Serialization.SerializationBinder {
		// Version is the DataSet's own stamp (DataSet.RemotingVersion).
		static readonly Type[] held={typeof(EyeData.DWinner),typeof(Version),typeof(sWinner),typeof(Shita),typeof(Shitax),typeof(Tolaat),
			typeof(System.Collections.ArrayList),typeof(string),typeof(int),typeof(double),typeof(byte[]),typeof(int[]),typeof(int[][]),typeof(int[,]),typeof(int[,][])};
		/// <summary>
		/// Matches on the full type name only, ignoring the assembly name, and returns the first
		/// listed type with that name; any other name throws with the name in the message.
		/// </summary>
		public override Type BindToType(string assemblyName,string typeName) {
			foreach(Type t in held)
				if(t.FullName==typeName)return t;
			throw new System.Runtime.Serialization.SerializationException("סוג לא צפוי בקובץ תוכנית: "+typeName);
		}
	}
}
