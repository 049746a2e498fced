/*
 * A WinForms user control that holds the GLine rows of one game round, counts how each row is
 * marked, and builds and shows a Store of Tor results. count() tallies singles, doubles, triples,
 * fixed rows and the combination product, and fills the four Bayt groups, which the FToto form's
 * lists then edit through the handlers wired in setFToto. runShita seeds a Store from getFirst and
 * runs each group that has a chosen shita; bRunShita_Click then may run the strategy tree, runs
 * runFloat and trims the Store before displayRun fills the result labels. save and load stream the
 * same fields in the same order, so they must change together. setFToto must be called before any
 * method that uses ft, and MasterTable_Load creates the line array that most methods index.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using System.Runtime.Serialization;

namespace zennoLin.toto
{
	[Serializable]	
	public class MasterTable : System.Windows.Forms.UserControl
	{
		string machzor;
		/// <summary>
		/// One Bayt per group index 0-3; each row's b picks its group, and wb is the group shown in
		/// the form's panel.
		/// </summary>
		internal Bayt[] bayt=new Bayt[4];
		/// <summary>
		/// Static, so all instances share it; setFresh, clear, fillDummy and fixOrder set it to
		/// null, and displayRun dereferences it, so it must be built before displayRun is called.
		/// </summary>
		internal static Store store;
		/// <summary>
		/// length is the number of rows in use; the other counters are rebuilt by count().
		/// combination is the product of marks per row, e.g. rows marked 2, 3 and 1 give 2*3*1 = 6.
		/// </summary>
		internal int length=FToto.maxLength,triples=0,doubles=0,combination=0,fix=0;
		/// <summary>
		/// Counts rows with one to three marks; static, so the value is shared and also sizes every
		/// new Store.
		/// </summary>
		internal static int marked=0;
		/// <summary>
		/// Counts rows flagged db; in count() a non-fixed triple that has db adds to it a second
		/// time.
		/// </summary>
		internal int db=0;
		internal FToto ft;
		internal GLine[] line;
		internal int wb=0;
		/// <summary>
		/// order[0] holds how many entries follow; entries 1..order[0] are 1-based row numbers in
		/// the sequence the user picked, kept by fixOrder and orderRemove.
		/// </summary>
		internal int[] order=new int[18];
		internal byte[] basis=new byte[18];
		/// <summary>
		/// Index of the row that takes input, or -1 for none.
		/// </summary>
		internal int inputLine=-1;
		/// <summary>
		/// True once runShita has filled store; selection changes and setFresh set it to false, and
		/// load reads it from the stream.
		/// </summary>
		internal bool stored=false;
		/// <summary>
		/// Set while showB restores list0's selection in code, so list0_SelectedIndexChanged
		/// reselects the saved tnay1 instead of the last list1 item.
		/// </summary>
		private bool intern=false;
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// Writes length, the bayt, order and basis arrays, the five counters, the first length
		/// rows, machzor, seven check states, five list indices, then a presence flag and the store
		/// if one exists; load reads them back in exactly this order.
		/// </summary>
		internal void save(Stream stream,System.Runtime.Serialization.IFormatter formatter)
		{
			BinaryWriter sWrite=new BinaryWriter(stream);
			sWrite.Write(length);
			formatter.Serialize(stream,bayt);
			formatter.Serialize(stream,order);
			formatter.Serialize(stream,basis);

			sWrite.Write(triples);
			sWrite.Write(doubles);
			sWrite.Write(fix);
			sWrite.Write(marked);
			sWrite.Write(combination);

			for (int l=0;l<length;l++)
				line[l].save(stream,formatter);
			formatter.Serialize(stream,machzor);
			sWrite.Write(ft.checkFloatNefila.Checked);
			sWrite.Write(ft.checkNefila.Checked);
			sWrite.Write(ft.checkNefila2.Checked);
			sWrite.Write(ft.checkNefila3.Checked);
			sWrite.Write(ft.checkHai.Checked);
			sWrite.Write(ft.checkMale.Checked);
			sWrite.Write(ft.checkTNefila.Checked);
			sWrite.Write(ft.list0.SelectedIndex);
			sWrite.Write(ft.list1.SelectedIndex);
			sWrite.Write(ft.listLaJola.SelectedIndex);
			sWrite.Write(ft.listNefila1.SelectedIndex);
			sWrite.Write(ft.listShitot.SelectedIndex);

			// Presence flag so load knows whether a store block follows.
			sWrite.Write(store!=null);
			if (store!=null)
				store.save(stream,formatter);
		}
		
		/// <summary>
		/// Reads fields in the order save wrote them. Rows past length are hidden, and count() then
		/// recomputes counters and Bayt tallies from the loaded rows, overwriting the counter
		/// values just read.
		/// </summary>
		internal void load(Stream stream,System.Runtime.Serialization.IFormatter formatter)
		{
			BinaryReader sRead=new BinaryReader(stream);
			length=sRead.ReadInt32();
			bayt=(Bayt[])formatter.Deserialize(stream);
			order=(int[])formatter.Deserialize(stream);
			basis=(byte[])formatter.Deserialize(stream);
			triples=sRead.ReadInt32();
			doubles=sRead.ReadInt32();
			fix=sRead.ReadInt32();
			// marked is static, so reading it here changes it for every instance.
			marked=sRead.ReadInt32();
			combination=sRead.ReadInt32();

			for (int l=0;l<length;l++)
			{
				if (l<length)
					line[l].load(stream,formatter);
				line[l].Visible=true;
			}
			for (int l=length;l<FToto.maxLength;l++)
				line[l].Visible=false;
			machzor=(string)formatter.Deserialize(stream);
			ft.Text="מחזור טוטו "+machzor;
			ft.checkFloatNefila.Checked=(bool)sRead.ReadBoolean();
			ft.checkNefila.Checked=(bool)sRead.ReadBoolean();
			ft.checkNefila2.Checked=(bool)sRead.ReadBoolean();
			ft.checkNefila3.Checked=(bool)sRead.ReadBoolean();
			ft.checkHai.Checked=(bool)sRead.ReadBoolean();
			ft.checkMale.Checked=(bool)sRead.ReadBoolean();
			ft.checkTNefila.Checked=(bool)sRead.ReadBoolean();
			// count() calls setFresh, which sets store to null; running it, and the list handlers
			// below, before the store block is read keeps the loaded store from being dropped.
			count();
			// Each index is read before it is assigned, so an assignment that throws is swallowed
			// while the stream stays aligned for the next read.
			try{ft.list0.SelectedIndex=sRead.ReadInt32();}catch{}
			try{ft.list1.SelectedIndex=sRead.ReadInt32();}catch{}
			try{ft.listLaJola.SelectedIndex=sRead.ReadInt32();}catch{}
			try{ft.listNefila1.SelectedIndex=sRead.ReadInt32();}catch{}
			try{ft.listShitot.SelectedIndex=sRead.ReadInt32();}catch{}

			stored=sRead.ReadBoolean();
			if (stored)
			{
				// The Store is sized by the marked value just read from the stream.
				store=new Store(marked);
				store.load(stream,formatter);
			}
			else
				store=null;
			if (store!=null)
				displayRun();
		}

		/// <summary>
		/// Turns input off on the previous row, if any, then on for the new one; pass -1 to clear
		/// it.
		/// </summary>
		internal void setInputLine(int line)
		{
			if (inputLine>-1)
				this.line[inputLine].setInput(false);
			inputLine=line;
			if (inputLine>-1)
				this.line[inputLine].setInput(true);
		}

		/// <summary>
		/// Builds one entry per marked row, defaulting to 8, then overwrites the positions
		/// buildShBase lists: tt[2][0] is how many positions tt[0] holds, and tt[1] is indexed by
		/// the position itself. E.g. tt[2][0]=2 and tt[0]={3,5} set entries 3 and 5 to tt[1][3] and
		/// tt[1][5]; the rest stay 8.
		/// </summary>
		internal byte[] getBasis(int b)
		{
			byte[][] tt=ft.buildShBase((byte)b);
			byte[] bs=new byte[marked];
			for (int l=0;l<marked;l++)
				bs[l]=8;
			for (int l=0;l<tt[2][0];l++)
				bs[tt[0][l]]=tt[1][tt[0][l]];
			return bs;
		}

		/// <summary>
		/// Sums each row's mark values into one byte per row, then checks the totals against the
		/// doubles and triples counters. On a mismatch it shows a message, clears the table and
		/// returns null, which runShita and rumOddsNefila treat as a stop.
		/// </summary>
		internal byte[] getFirst()
		{
			byte[] btt=new byte[marked];
			int dd=0,tt=0;
			for (int l=0;l<marked;l++)
			{
				for (int k=1;k<=line[l].order[0];k++)
					btt[l]+=(line[l].order[k]);
				// Marks act as bits 1, 2 and 4, so 3, 5 and 6 are the three possible pairs and 7
				// is all three.
				if ((btt[l]==3)||(btt[l]==5)||(btt[l]==6))
					dd++;
				else if (btt[l]==7)
					tt++;
			}
			if ((dd!=doubles)||(tt!=triples))
			{
				MessageBox.Show("נתגלתה תקלה בתוכנה");
				clear();
				return null;
			}
			return btt;
		}

		internal byte[] getBasis1()
		{
			return getBasis(1);
		}

		/// <summary>
		/// Counts, over non-fixed rows among the first marked, how many times mark value x appears;
		/// e.g. x=4 counts rows holding the 4 mark.
		/// </summary>
		internal int get1x2Length(byte x)
		{
			int length=0;
			for (int l=0;l<marked;l++)
				if (!line[l].fix)
					for (int j=1;j<=line[l].order[0];j++)
						if (line[l].order[j]==x)
							length++;
			return length;
		}
		/// <summary>
		/// Counts non-fixed rows among the first marked that have at least b marks.
		/// </summary>
		internal int getBShLength(int b)
		{
			int length=0;
			for (int l=0;l<marked;l++)
				if ((!line[l].fix)&&(line[l].order[0]>=b))
					length++;
			return length;
		}
		/// <summary>
		/// Set by count() when the row at index 16 is marked; showB uses it to decide whether 16
		/// marked rows out of 17 may run.
		/// </summary>
		internal static bool l17=false;
		/// <summary>
		/// An empty last row is always allowed; an empty row elsewhere returns false unless length
		/// is above 17 and its index is 16 or more. nFilled counts rows passed before any false
		/// return, so with length 17 and only the last row empty the result is true and nFilled is
		/// 17.
		/// </summary>
		internal bool filled()
		{
			nFilled=0;
			for (int l=0;l<length;l++)
			{
				if (line[l].order[0]<=0)
					if (l<length-1)
					{
						if (length<17)
							return false;
						else if (l<16)
							return false;
					}
				nFilled++;
			}
			return true;
		}

		internal static int nFilled=0;

		/// <summary>
		/// Creates the four groups and stores this control in Bayt's static master field, so Bayt
		/// refers to the most recently constructed table.
		/// </summary>
		public MasterTable()
		{
			InitializeComponent();
			order[0]=0;
			for (int l=0;l<4;l++)
				bayt[l]=new Bayt();
			zennoLin.toto.Bayt.master=this;
		}

		/// <summary>
		/// Rebuilds every counter from the rows. A one-mark row is forced fixed; otherwise fix
		/// follows pinned. Non-fixed doubles and triples are appended to their group's order list
		/// and tallied, so group state holds only after reset and a full pass. E.g. rows marked 2,
		/// 3, 1 give marked 3, doubles 1, triples 1, combination 6. Ends with setFresh and showB,
		/// so any earlier result is dropped.
		/// </summary>
		internal void count()
		{
			l17=false;
			marked=0;
			doubles=0;
			triples=0;
			fix=0;
			db=0;
			combination=1;
			for (int l=0;l<bayt.Length;l++)
				bayt[l].reset();
			for (int l=0;l<length;l++)
			{
				if (line[l].db)
					db++;
				// An empty row zeroes combination unless it is at index maxLength-1.
				if ((line[l].order[0]==0)&&(l<FToto.maxLength-1))
					combination=0;
				if (line[l].order[0]==1)
				{
					if (l==16)
						l17=true;
					marked++;
					line[l].fix=true;
				}
				else line[l].fix=line[l].pinned;
				if (line[l].fix)
					fix++;
				if (line[l].order[0]==2)
				{
					doubles++;
					if (!line[l].fix)
					{
						bayt[line[l].b].doubles++;
						bayt[line[l].b].order[(int)bayt[line[l].b].count]=(byte)l;
						bayt[line[l].b].count+=1;
					}
					combination*=2;
					if (l==16)
						l17=true;
					marked++;
				}
				if (line[l].order[0]==3)
				{
					triples++;
					if (!line[l].fix)
					{
						if (line[l].db)
						{
							db++;
							bayt[line[l].b].db++;
						}
						bayt[line[l].b].order[(int)bayt[line[l].b].count]=(byte)l;
						bayt[line[l].b].count+=1;
						bayt[line[l].b].triples++;
					}
					combination*=3;
					if (l==16)
						l17=true;
					marked++;
				}
			}
			ft.lMarked0.Text=marked.ToString();
			ft.lDoubles0.Text=doubles.ToString();
			ft.lTriples0.Text=triples.ToString();
			ft.lFix0.Text=fix.ToString();
			ft.lCombination0.Text=combination.ToString();
			setFresh();
			showB(false,false);
		}
		/// <summary>
		/// Selects group b: resets all four buttons to regular font and unchecked, bolds and checks
		/// the one matching b (0 to bbA up to 3 to bbD), colours the panel, then checks the single
		/// view box that matches the group's view, 0 through 5.
		/// </summary>
		internal void markB(int b)
		{
			wb=b;
			ft.bbC.Font=new Font("Microsoft Sans Serif",9.0f,FontStyle.Regular,GraphicsUnit.Point,((System.Byte)(177)));
			ft.bbD.Font=new Font("Microsoft Sans Serif",9.0f,FontStyle.Regular,GraphicsUnit.Point,((System.Byte)(177)));
			ft.bbB.Font=new Font("Microsoft Sans Serif",9.0f,FontStyle.Regular,GraphicsUnit.Point,((System.Byte)(177)));
			ft.bbA.Font=new Font("Microsoft Sans Serif",9.0f,FontStyle.Regular,GraphicsUnit.Point,((System.Byte)(177)));
			ft.bbC.Checked=false;
			ft.bbD.Checked=false;
			ft.bbB.Checked=false;
			ft.bbA.Checked=false;
			if (b==0)
			{
				ft.bbA.Checked=true;
				ft.bbA.Font=new Font("Levenim MT",9.0f,FontStyle.Bold,GraphicsUnit.Point,((System.Byte)(177)));
			}
			if (b==1)
			{
				ft.bbB.Checked=true;
				ft.bbB.Font=new Font("Levenim MT",9.0f,FontStyle.Bold,GraphicsUnit.Point,((System.Byte)(177)));
			}
			if (b==2)
			{
				ft.bbC.Checked=true;
				ft.bbC.Font=new Font("Levenim MT",9.0f,FontStyle.Bold,GraphicsUnit.Point,((System.Byte)(177)));
			}
			if (b==3)
			{
				ft.bbD.Checked=true;
				ft.bbD.Font=new Font("Levenim MT",9.0f,FontStyle.Bold,GraphicsUnit.Point,((System.Byte)(177)));
			}
			ft.pB.BackColor=GameCtrl.tagColor[b];
			ft.checkBNefila3.Checked=false;
			ft.checkNefila.Checked=false;
			ft.checkNefila2.Checked=false;
			ft.checkMale.Checked=false;
			ft.checkHai.Checked=false;
			ft.checkTNefila.Checked=false;
			if (bayt[wb].view==0)
				ft.checkHai.Checked=true;
			if (bayt[wb].view==1)
				ft.checkMale.Checked=true;
			if (bayt[wb].view==2)
				ft.checkNefila.Checked=true;
			if (bayt[wb].view==3)
				ft.checkNefila2.Checked=true;
			if (bayt[wb].view==4)
				ft.checkBNefila3.Checked=true;
			if (bayt[wb].view==5)
				ft.checkTNefila.Checked=true;
		}

		/// <summary>
		/// Refreshes the panel for group wb. Running is enabled when every row is marked, or with
		/// 17 rows and 16 marked when the row at index 16 is the unmarked one. View 0 hides the
		/// lists, views 1 and 5 show the tnay panel, and every other view fills the three list
		/// boxes.
		/// </summary>
		internal void showB(bool forced,bool wbChanged)
		{
			ft.bRunShita.Enabled=marked==length;
			if ((length==17)&&(marked==16)&&!l17)
				ft.bRunShita.Enabled=true;
			ft.lBDobles.Text="כפולים: "+bayt[wb].doubles;
			ft.lBTriples.Text="משולשים: "+bayt[wb].triples;
			if (bayt[wb].view==0)
			{
				ft.listLaJola.Visible=false;
				ft.listShitot.Visible=false;
				ft.listNefila1.Visible=false;
				ft.pTnay.Visible=false;
				bayt[wb].shita="חי";
				ft.lRemark.Text=bayt[wb].shita;
			}
			else if ((bayt[wb].view!=1)&&(bayt[wb].view!=5))
			{
				string[] str3;
				// db triples are passed as doubles: e.g. 3 triples with 1 db and 2 doubles become
				// 2 and 3.
				str3=FToto.tLib.getListRange(bayt[wb].triples-bayt[wb].db,bayt[wb].doubles+bayt[wb].db);
				ft.listShitot.Items.Clear();ft.listShitot.Items.AddRange(str3);
				ft.pTnay.Visible=false;
				ft.listLaJola.Visible=true;
				ft.listShitot.Visible=true;
				ft.listNefila1.Visible=true;
				str3=FToto.wizard.list(bayt[wb].triples-bayt[wb].db,bayt[wb].doubles+bayt[wb].db,bayt[wb].view-1);
				ft.listNefila1.Items.Clear();
				if (str3.Length>0)
					ft.listNefila1.Items.AddRange(str3);
				ft.listLaJola.Items.Clear();ft.listLaJola.Items.AddRange(ft.f1.laJola.listNefila(bayt[wb].triples+bayt[wb].doubles,bayt[wb].view-1));
				if (!wbChanged)
				{	// first entrance in Tablo
					if (ft.listNefila1.Items.Count>0)
						ft.listNefila1.SelectedIndex=0;
					else ft.listNefila1.SelectedIndex=-1;
				}
				else
				{
					// On a group change the saved choice is restored in priority LaJola, then
					// shitot, then nefila1, else the first nefila1 item.
					if (bayt[wb].laJolaSelected>-1)
						ft.listLaJola.SelectedIndex=bayt[wb].laJolaSelected;
					else 
						if (bayt[wb].shitotSelected>-1)
							ft.listShitot.SelectedIndex=bayt[wb].shitotSelected;
						else
							if (bayt[wb].nefila1Selected>-1)
								ft.listNefila1.SelectedIndex=bayt[wb].nefila1Selected;
							else if (ft.listNefila1.Items.Count>0)
									 ft.listNefila1.SelectedIndex=0;
				}
			}
			else  // TNAY
			{
				// forced clears both tnay lists; the saved tnay0 is then reselected only when
				// forced, under intern so list0's handler restores tnay1.
				if (forced)
				{
					ft.list1.Items.Clear();
					ft.list0.Items.Clear();
					ft.lAd.Visible=false;
					ft.lGuess.Location=new Point(ft.lGuess.Location.X,0);
				}
				if (bayt[wb].count>0)
				{
					string[] str;
					if (bayt[wb].tnay0>-1)
					{
						if (forced)
						{
							// list0 offers 0 through count, e.g. count 3 gives items 0, 1, 2 and
							// 3.
							str=new string[bayt[wb].count+1];
							for (int l=0;l<=bayt[wb].count;l++)
								str[l]=l+"";
							ft.list1.Items.Clear();
							ft.list0.Items.Clear();
							ft.list0.Items.AddRange(str);
							intern=true;
							ft.list0.SelectedIndex=bayt[wb].tnay0;
							intern=false;
						}
					}
					else
					{
						bayt[wb].shita="חי";
						str=new string[bayt[wb].count+1];
						for (int l=0;l<=bayt[wb].count;l++)
							str[l]=l+"";
						ft.list1.Items.Clear();
						ft.list0.Items.Clear();
						ft.list0.Items.AddRange(str);
						ft.lAd.Visible=false;
						ft.lGuess.Location=new Point(ft.lGuess.Location.X,0);
					}
				}
				ft.listLaJola.Visible=false;
				ft.listShitot.Visible=false;
				ft.listNefila1.Visible=false;
				ft.pTnay.Visible=true;
			}
			if (bayt[wb].shita!="")
				ft.lRemark.Text=bayt[wb].shita;
			if (bayt[wb].view>1)
				ft.lTlibRemark.Visible=bayt[wb].source.Equals("TLib")
					||bayt[wb].source.Equals("LaJola");
			else ft.lTlibRemark.Visible=false;
			ft.pStrategy.SendToBack();
		}
		
		/// <summary>
		/// Each of the three list handlers makes its list the group's single source: it records the
		/// choice, sets the other two saved indices and list selections to -1, and drops any
		/// computed result. The -1 guard stops those cross-resets from recursing.
		/// </summary>
		private void listNefila1_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if (ft.listNefila1.SelectedIndex==-1)
				return;
			setFresh();
			bayt[wb].source="Wizard";
			bayt[wb].shita=(string)ft.listNefila1.Items[ft.listNefila1.SelectedIndex];
			ft.lRemark.Text=bayt[wb].shita;
			bayt[wb].laJolaSelected=-1;
			bayt[wb].shitotSelected=-1;
			ft.listLaJola.SelectedIndex=-1;
			ft.listShitot.SelectedIndex=-1;
			bayt[wb].nefila1Selected=ft.listNefila1.SelectedIndex;
			stored=false;
			ft.lTlibRemark.Visible=false;
		}

		/// <summary>
		/// Selects the first listNefila1 item equal to the given text; does nothing if none
		/// matches.
		/// </summary>
		internal void select1to8()
		{
			for (int l=0;l<ft.listNefila1.Items.Count;l++)
				if (((string)ft.listNefila1.Items[l]).Equals("נפילה 1: משולשים 0  כפולים 7 ."+"    16 טור"))
				{
					ft.listNefila1.SelectedIndex=l;
					return;
				}
		}

		private void listShitot_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if (ft.listShitot.SelectedIndex==-1)
				return;
			setFresh();
			bayt[wb].source="TLib";
			bayt[wb].shita=(string)ft.listShitot.Items[ft.listShitot.SelectedIndex];
			ft.lRemark.Text=bayt[wb].shita;
			bayt[wb].laJolaSelected=-1;
			bayt[wb].nefila1Selected=-1;
			ft.listLaJola.SelectedIndex=-1;
			ft.listNefila1.SelectedIndex=-1;
			bayt[wb].shitotSelected=ft.listShitot.SelectedIndex;
			ft.lTlibRemark.Text="הערה: "+FToto.tLib.getRemark(bayt[wb].shita);
			ft.lTlibRemark.Visible=true;
			stored=false;
		}
		internal void listLaJola_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if (ft.listLaJola.SelectedIndex==-1)
				return;
			setFresh();
			bayt[wb].source="LaJola";
			bayt[wb].shita=(string)ft.listLaJola.Items[ft.listLaJola.SelectedIndex];
			ft.lRemark.Text=bayt[wb].shita;
			bayt[wb].nefila1Selected=-1;
			bayt[wb].shitotSelected=-1;
			bayt[wb].laJolaSelected=ft.listLaJola.SelectedIndex;
			ft.listNefila1.SelectedIndex=-1;
			ft.listShitot.SelectedIndex=-1;
			ft.lTlibRemark.Text="הערה: תנאי מדויק";
			// For an even row count the chosen shita is parsed; when (xyz[1]+xyz[2])*2 equals
			// count and xyz[1] is 1, the note is built from xyz[2]. E.g. count 6, xyz[1]=1,
			// xyz[2]=2 gives (1+2)*2 = 6, so the text shows 2 or 4, and 3.
			if (bayt[wb].count%2==0)
			{
				int[] xyz=sideClasses.LaJola.getXyz(bayt[wb].shita);
				if (((xyz[1]+xyz[2])*2==bayt[wb].count)&&(xyz[1]==1))
					ft.lTlibRemark.Text=" הערה- בינגו -ניחשת "+xyz[2]+" או "+(xyz[2]+2)+" נפילה אחת"
						+"\n\r                      ניחשת "+(xyz[2]+1)+" שתי נפילות";
			}
			ft.lTlibRemark.Visible=true;
			stored=false;
		}

		/// <summary>
		/// Fills list1 with choices from the selected list0 value up to count. For view 5 each item
		/// is the number alone; otherwise it also shows a running total of var_num over count-l, so
		/// later items carry larger sums. E.g. count 4 with index 2 gives items for 2, 3 and 4.
		/// </summary>
		internal void list0_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if (ft.list0.SelectedIndex==-1)
				return;
			string[] str3=new string[bayt[wb].count+1-ft.list0.SelectedIndex];
			int lenn=0;
			for (int l=ft.list0.SelectedIndex;l<=bayt[wb].count;l++)
			{
				if (bayt[wb].view==5)
					str3[l-ft.list0.SelectedIndex]=l.ToString();
				else
				{
					lenn+=sideClasses.over.var_num(bayt[wb].doubles,bayt[wb].triples,bayt[wb].count-l);
					str3[l-ft.list0.SelectedIndex]=l.ToString().PadLeft(2)+"   "+lenn.ToString().PadLeft(8)+" טור";
				}
			}
			ft.list1.Items.Clear();
			// Shifting by 13 pixels per list0 index lines list1's first item up with the chosen
			// list0 item.
			ft.lGuess.Location=new Point(ft.lGuess.Location.X,ft.list0.SelectedIndex*13);
			ft.list1.Location=new Point(ft.list1.Location.X,ft.list0.SelectedIndex*13);
			ft.list1.Items.AddRange(str3);
			bayt[wb].tnay0=ft.list0.SelectedIndex;
			// Under intern the saved upper bound is restored as an offset from tnay0; otherwise
			// the last item, count, is chosen.
			if (intern)
				ft.list1.SelectedIndex=bayt[wb].tnay1-bayt[wb].tnay0;
			else
				ft.list1.SelectedIndex=ft.list1.Items.Count-1;
		}

		/// <summary>
		/// Stores the range tnay0..tnay1, where tnay1 is list1's index plus tnay0; e.g. list0 index
		/// 2 and list1 index 1 give 2 to 3. lAd moves to the matching 13-pixel row.
		/// </summary>
		internal void list1_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if (ft.list1.SelectedIndex==-1)
				return;
			ft.lAd.Location=new Point(ft.lAd.Location.X,(ft.list0.SelectedIndex+ft.list1.SelectedIndex)*13);
			ft.lAd.Visible=true;
			bayt[wb].tnay0=ft.list0.SelectedIndex;
			bayt[wb].tnay1=ft.list1.SelectedIndex+bayt[wb].tnay0;
			if (bayt[wb].view==5)
			{
				bayt[wb].source="TnayNefila";
				bayt[wb].shita="נחש "+bayt[wb].tnay0+" עד "+bayt[wb].tnay1+" + נפילה";
			}
			else
			{
				bayt[wb].source="Tnay";
				bayt[wb].shita="נחש "+bayt[wb].tnay0+" עד "+bayt[wb].tnay1;
			}
			ft.lRemark.Text=bayt[wb].shita;
			bayt[wb].nefila1Selected=-1;
			bayt[wb].shitotSelected=-1;
			bayt[wb].laJolaSelected=-1;
			ft.listNefila1.SelectedIndex=-1;
			ft.listShitot.SelectedIndex=-1;
			setFresh();
			stored=false;
		}

		/// <summary>
		/// Must run before any method that uses ft; each call adds the handlers again, since it
		/// subscribes with +=.
		/// </summary>
		public void setFToto(FToto ft)
		{
			this.ft=ft;
			ft.listShitot.SelectedIndexChanged += new System.EventHandler(this.listShitot_SelectedIndexChanged);
			ft.listLaJola.SelectedIndexChanged += new System.EventHandler(this.listLaJola_SelectedIndexChanged);
			ft.listNefila1.SelectedIndexChanged += new System.EventHandler(this.listNefila1_SelectedIndexChanged);
			ft.list0.SelectedIndexChanged += new System.EventHandler(this.list0_SelectedIndexChanged);
			ft.list1.SelectedIndexChanged += new System.EventHandler(this.list1_SelectedIndexChanged);
			ft.bRunShita.Click+= new System.EventHandler(this.bRunShita_Click);
		}

		/// <summary>
		/// Drops any computed result: store becomes null, result labels are blanked and the buttons
		/// that need a result are disabled.
		/// </summary>
		internal void setFresh()
		{
			store=null;
			ft.lTfasim0.Text="";
			ft.lTorim0.Text="";
			ft.lYachas0.Text="";
			ft.lCost0.Text="";
			ft.bSend.Enabled=false;
			ft.bCheck.Enabled=false;ft.bView.Enabled=false;
			stored=false;
		}

		/// <summary>
		/// Starts a new Store with getFirst's Tor, returning false if that check fails. Each
		/// group's order list is rebuilt from the user order: first non-fixed non-db triples, then
		/// non-fixed doubles and db rows, so triples come first within a group. order holds 1-based
		/// row numbers, hence the -1. Only groups with a non-empty shita are run.
		/// </summary>
		internal bool runShita()
		{
			store=new Store(marked);
			byte[] str=getFirst();
			if (str==null) return false;
			Tor wheal=new Tor(str,0,0);
			store.push(wheal);
			for (int l=0;l<4;l++)
				bayt[l].count=0;
			for (int l=1;l<=order[0];l++)
				if ((!line[order[l]-1].fix)&&(line[order[l]-1].order[0]==3)
					&&(!line[order[l]-1].db))
				{
					bayt[line[order[l]-1].b].order[(int)bayt[line[order[l]-1].b].count]=(byte)(order[l]-1);
					bayt[line[order[l]-1].b].count++;
				}
			for (int l=1;l<=order[0];l++)
				if (!line[order[l]-1].fix)
					if ((line[order[l]-1].order[0]==2)||(line[order[l]-1].db))
					{
						bayt[line[order[l]-1].b].order[(int)bayt[line[order[l]-1].b].count]=(byte)(order[l]-1);
						bayt[line[order[l]-1].b].count++;
					}
			for(int l=0;l<4;l++)
				if (bayt[l].shita!="")
					bayt[l].run();
			stored=true;
			return stored;
		}

		/// <summary>
		/// n comes from the last checked nefila box, so 3 wins over 2 over 1; with none checked
		/// store is unchanged. Each Tor with sum above 1 is expanded through a NodeNefila, keeping
		/// results with n above 0; other Tors, and those whose node has no shita, are copied as
		/// they are. The new Store replaces the old one.
		/// </summary>
		private void runFloat()
		{
			int n=-1;
			if (ft.checNefila.Checked)
				n=1;
			if (ft.checNefila2.Checked)
				n=2;
			if (ft.checkNefila3.Checked)
				n=3;
			if (n==-1) return;
			Store store0=new Store(marked);
			store.initNext();
			while(store.isNextOut())
			{
				Tor wheal=store.nextTor();
				if (wheal.sum>1)
				{
					zennoLin.toto.nodes.NodeNefila nNefila=new nodes.NodeNefila(n,false);
					nNefila.setWheal(wheal);
					if (nNefila.shita!=null)
					{
						while(nNefila.isNextTor())
						{
							Tor wheal0=nNefila.nextTor();
							if (wheal0.n>0)
								store0.push(wheal0);
						}
					}
					else store0.push(wheal);
				}
				else store0.push(wheal);
			}
			store=store0;
		}

		/// <summary>
		/// Labels are blanked and repainted first so old figures vanish during the run. Then
		/// runShita, the strategy tree when its root has child nodes, runFloat, cutToSize and
		/// getOdds, in that order, before displayRun reads the totals.
		/// </summary>
		internal void bRunShita_Click(object sender, System.EventArgs e)
		{
			ft.lYachas0.Text="";ft.lYachas0.Refresh();
			ft.lTfasim0.Text="";ft.lTfasim0.Refresh();
			ft.lTorim0.Text="";ft.lTorim0.Refresh();
			ft.lCost0.Text="";ft.lCost0.Refresh();
			if (!runShita()) return;
			if (ft.treeShita.Nodes[0].Nodes.Count>0)
			{
				ft.pStrategy.Visible=true;
				ft.pLib0.SendToBack();
				ft.pB.SendToBack();
				ft.runStrategy();
			}
			runFloat();
			store.cutToSize();
			store.getOdds();
			displayRun();
		}

		/// <summary>
		/// Builds the store straight from a BMNode fed with the form's odds, with no getFirst check
		/// or group runs, pulling Tors until the node returns null.
		/// </summary>
		internal void rumBm(FMazal mz)
		{
			store=new Store(marked);
			ft.lYachas0.Text="";ft.lYachas0.Refresh();
			ft.lTfasim0.Text="";ft.lTfasim0.Refresh();
			ft.lTorim0.Text="";ft.lTorim0.Refresh();
			ft.lCost0.Text="";ft.lCost0.Refresh();
			zennoLin.toto.nodes.BMNode bm=new nodes.BMNode("",marked,mz.odds,0,0,60,60,7,0,6,200);
			bm.setWheal(null);
			Tor w;
			while((w=bm.nextTor())!=null)
				store.push(w);
			store.cutToSize();
			displayRun();
		}
		/// <summary>
		/// Same pull loop, but the NodeOddsNefila starts from getFirst's Tor; if that check fails
		/// it returns with an empty store and no display.
		/// </summary>
		internal void rumOddsNefila(zennoLin.toto.nodes.FOddsNefila mz)
		{
			store=new Store(marked);
			ft.lYachas0.Text="";ft.lYachas0.Refresh();
			ft.lTfasim0.Text="";ft.lTfasim0.Refresh();
			ft.lTorim0.Text="";ft.lTorim0.Refresh();
			ft.lCost0.Text="";ft.lCost0.Refresh();
			zennoLin.toto.nodes.NodeOddsNefila on=new nodes.NodeOddsNefila(mz,"",marked,mz.table,
				mz.nefila,mz.Length,mz.gag);
			store=new Store(marked);
			byte[] str=getFirst();
			if (str==null) return;
			Tor wheal=new Tor(str,0,0);
			on.setWheal(wheal);
			while((wheal=on.nextTor())!=null)
				store.push(wheal);
			store.cutToSize();
			displayRun();
		}
		/// <summary>
		/// Forms are counted five shitati entries per form and ten others per form, each rounded
		/// up: shitati 7 and count 23 give 2 + 2 = 4. The ratio is combination over store.sum, and
		/// cost is sum times FToto.cost over 100, doubled when 17 rows are marked.
		/// </summary>
		internal void displayRun()
		{
			ft.bSend.Enabled=store!=null;
			ft.bCheck.Enabled=store!=null;
			ft.bView.Enabled=store!=null;
			int d1=store.shitati/5;
			if (store.shitati%5>0) d1++;
			int d2=(store.count-store.shitati)/10;
			if ((store.count-store.shitati)%10>0) d2++;
			ft.lTfasim0.Text=""+(d1+d2);
			ft.lTorim0.Text=""+store.sum;
			ft.lYachas0.Text="1:"+((float)((float)combination/(float)store.sum)).ToString("f1");
			int mcost=1;if (marked==17) mcost=2;
			ft.lCost0.Text=(store.sum*FToto.cost/100.0*mcost).ToString("f2")+" שח";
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

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			// 
			// MasterTable
			// 
			this.SuspendLayout();
			this.BackColor = System.Drawing.Color.White;
			this.Name = "MasterTable";
			this.Size = new System.Drawing.Size(144, 420);
			this.Load += new System.EventHandler(this.MasterTable_Load);
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Resets the removed row's sidori to 0, shifts later entries left one place and decrements
		/// their sidori so shown positions stay consecutive, then lowers order[0].
		/// </summary>
		private void orderRemove(int idx)
		{
			line[order[idx]-1].gameCtrl1.sidori=0;
			line[order[idx]-1].gameCtrl1.Refresh();
			for (int l=idx+1;l<=order[0];l++)
			{
				order[l-1]=order[l];
				line[order[l-1]-1].gameCtrl1.sidori--;
				line[order[l-1]-1].gameCtrl1.Refresh();
			}
			order[0]--;

		}
		/// <summary>
		/// Toggles 1-based row num in the order list, searching only the order[0] used entries from
		/// index 1: if absent it is appended and its sidori set to its new position, else it is
		/// removed. E.g. order {2,5,...} with num 3 becomes {3,5,3}. Also drops store.
		/// </summary>
		internal void fixOrder(int num)
		{
			store=null;
			int l=System.Array.IndexOf(order,num,1,order[0]);
			if (l==-1)
			{
				order[0]++;
				order[order[0]]=num;
				line[num-1].gameCtrl1.sidori=order[0];
				line[num-1].gameCtrl1.Refresh();
			}
			else orderRemove(l);
		}
		/// <summary>
		/// Sets length, then for game code 60, 86, 87 or 96 takes machzor from the matching field
		/// of the first general record and sets the title, header and row colours; only code 60
		/// falls back to an empty machzor if that throws.
		/// </summary>
		internal void load(int l,int gameCode)
		{
			length=l;
			if (FToto.gameCode==60)
			{
				try
				{
					FToto.machzor=Form1.dMachzor1.general[0].t141Machzor;
				}
				catch{FToto.machzor="";}
				ft.Text="מחזור טוטו 14 "+FToto.machzor;
				ft.label1.Text="טוטו 14                הקש: 1=1  2=2  3=X ";
				ft.label1.BackColor=Color.Ivory;
				GLine.setLTeamColor(Color.Ivory);
			}
			if (FToto.gameCode==86)
			{
				FToto.machzor=Form1.dMachzor1.general[0].t14Maczor;
				ft.Text="מחזור טוטו מחצית "+FToto.machzor;
				ft.label1.Text="טוטו מחצית                הקש: 1=1  2=2  3=X ";
				ft.label1.BackColor=Color.AntiqueWhite;
				GLine.setLTeamColor(Color.AntiqueWhite);
			}
			if (FToto.gameCode==87)
			{
				FToto.machzor=Form1.dMachzor1.general[0].t15Machzor;
				ft.Text="מחזור טוטו עולמי "+FToto.machzor;
				ft.label1.Text="טוטו עולמי                הקש: 1=1  2=2  3=X ";
				ft.label1.BackColor=Color.Lavender;
				GLine.setLTeamColor(Color.Lavender);
			}
			if (FToto.gameCode==96)
			{
				FToto.machzor=Form1.dMachzor1.general[0].t16Machzor;
				ft.Text="מחזור טוטו "+FToto.machzor;
				ft.label1.Text="טוטו 16                  הקש: 1=1  2=2  3=X ";
				ft.label1.BackColor=Color.LightSteelBlue;
				GLine.setLTeamColor(Color.PaleTurquoise);
			}
			fillTeames();
		}
		/// <summary>
		/// Shows the first length rows and hides the rest; when ft is set, colours each team label
		/// by game code and fills its text from the matching team list, with a fixed text if the
		/// lookup throws. For code 96 the row at index 16 gets its own colour.
		/// </summary>
		internal void fillTeames()
		{
			machzor=FToto.machzor;
			for (int k=0;k<line.Length;k++)
			{
				if (k<length)
				{
					line[k].Visible=true;
					if (ft!=null)
					{
						try
						{
							if (FToto.gameCode==86)
							{
								line[k].lteam.BackColor=Color.AntiqueWhite;
								line[k].lteam.Text=Form1.dMachzor1.toto14[k].teames;
							}
							if (FToto.gameCode==60)
							{
								line[k].lteam.BackColor=Color.Ivory;
								line[k].lteam.Text="     ";
							}
							if (FToto.gameCode==87)
							{
								line[k].lteam.BackColor=Color.Lavender;
								line[k].lteam.Text=Form1.dMachzor1.toto15[k].teames;
							}
							if (FToto.gameCode==96)
							{
								if (k==16)
									line[k].lteam.BackColor=Color.Silver;
								else line[k].lteam.BackColor=Color.PaleTurquoise;
								line[k].lteam.Text=Form1.dMachzor1.toto166[k].teames;
							}
						}
						catch
						{
							line[k].lteam.Text="הפועל - מכבי";
						}
					}

				}
				else
					line[k].Visible=false;
			}
		}
		/// <summary>
		/// Resets the table like clear, then marks each of the first l rows with 1, 2 and 4 so each
		/// becomes a triple, ignoring insert failures per row, and recounts.
		/// </summary>
		internal void fillDummy(int l)
		{
			store=null;
			ft.bSend.Enabled=false;
			order[0]=0;
			ft.lCost0.Text="";
			ft.lTorim0.Text="";
			for (int l0=0;l0<4;l0++)
			{
				bayt[l0].order[0]=0;
				bayt[l0].view=1;
			}
			wb=0;
			ft.checkMale.Checked=true;
			ft.checkTNefila.Checked=false;
			ft.checkNefila.Checked=false;
			ft.checkHai.Checked=false;
			ft.checkNefila2.Checked=false;
			ft.checkBNefila3.Checked=false;
			ft.list0.Items.Clear();
			ft.list1.Items.Clear();
			ft.listLaJola.Items.Clear();
			ft.listNefila1.Items.Clear();
			ft.listShitot.Items.Clear();
			ft.lRemark.Text="";
			ft.checkFloatNefila.Checked=false;
			((nodes.ENode)ft.treeShita.Nodes[0]).clean();
			ft.pB.BackColor=GameCtrl.tagColor[0];
			for (int j=0;j<line.Length;j++)
			{
				line[j].pinned=false;
				line[j].db=false;
				line[j].fix=false;
				line[j].clear();
				line[j].b=0;
				line[j].setBlanke();
			}
			for (int k=0;k<l;k++)
			{
				try
				{
					line[k].lxInsert(1);
					line[k].lxInsert(2);
					line[k].lxInsert(4);
				}catch{}
			}
			count();
		}
		/// <summary>
		/// Row count is the length of the first line of files[0]; the table is filled as all
		/// triples of that size, then Tors are loaded from the files into a Store sized by marked.
		/// </summary>
		internal void loadStr(string[] files)
		{
			StreamReader sr=File.OpenText(files[0]);
			String line0=sr.ReadLine();
			sr.Close();
			int l=line0.Length;
			fillDummy(l);
			store=new Store(marked);
			store.loadStr(files);
			store.cutToSize();
			displayRun();
		}

		/// <summary>
		/// Drops store and the order list, sets each group to view 1 and checks its box, empties
		/// the lists and strategy tree, blanks every row, then recounts.
		/// </summary>
		internal void clear()
		{
			store=null;
			ft.bSend.Enabled=false;
			order[0]=0;
			ft.lCost0.Text="";
			ft.lTorim0.Text="";
			for (int l=0;l<4;l++)
			{
				bayt[l].order[0]=0;
				bayt[l].view=1;
			}
			wb=0;
			ft.checkMale.Checked=true;
			ft.checkTNefila.Checked=false;
			ft.checkNefila.Checked=false;
			ft.checkHai.Checked=false;
			ft.checkNefila2.Checked=false;
			ft.checkBNefila3.Checked=false;
			ft.list0.Items.Clear();
			ft.list1.Items.Clear();
			ft.listLaJola.Items.Clear();
			ft.listNefila1.Items.Clear();
			ft.listShitot.Items.Clear();
			ft.lRemark.Text="";
			ft.checkFloatNefila.Checked=false;
			((nodes.ENode)ft.treeShita.Nodes[0]).clean();
			ft.pB.BackColor=GameCtrl.tagColor[0];
			for (int l=0;l<line.Length;l++)
			{
				line[l].pinned=false;
				line[l].db=false;
				line[l].fix=false;
				line[l].clear();
				line[l].b=0;
				line[l].setBlanke();
			}
			count();
		}

		/// <summary>
		/// Creates the rows when the control loads, 30 pixels apart and numbered from 1, and sizes
		/// the control to fit; length here is FToto.maxLength unless set earlier.
		/// </summary>
		private void MasterTable_Load(object sender, EventArgs e)
		{
			line=new GLine[length];
			Size=new Size(Width,length*30);
			for (int l=0;l<length;l++)
			{
				line[l]=new GLine(this,l+1);
				line[l].Location=new Point(0,l*30);
				Controls.Add(line[l]);
			}
			fillTeames();
		}
	}
}
