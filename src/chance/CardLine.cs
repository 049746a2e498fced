using System;
using System.Drawing;
using System.Windows.Forms;

namespace MyControls
{
	/// <summary>
	/// One suit's row on FChance: the eight cards 7..A, each with a ק ("fixed") box under it.
	/// The four rows register in c[] in the order they are made (spade, heart, diamond, club, the
	/// order of Tor's four bytes), and what is marked lives in static masks, one byte per suit,
	/// bit j for card j, so the system code reads it without the form.
	/// A click on a card marks or clears it; a right click makes it the suit's basis card (the
	/// "תנאי" condition counts a line's cards equal to the basis); a ק box marks the card as
	/// fixed: it is added to every line of the system instead of being spread over the lines.
	/// </summary>
	public class CardLine : System.Windows.Forms.UserControl
	{
		internal static CardLine[] c=new CardLine[4];
		internal static byte[] log2={1,2,4,8,16,32,64,128};
		internal static string[] cardsSt={"7","8","9","10","J","Q","K","A"};
		static string suits="♠♥♦♣";
		// All marked cards (fixed ones too), the fixed ones, and the basis card per suit.
		static byte[] marked=new byte[4];
		static byte[] kLine=new byte[4];
		static int[] basis={-1,-1,-1,-1};
		static int made;

		internal Label[] label=new Label[8];
		internal CheckBox[] kBox=new CheckBox[8];
		private Label lSuit;
		private ToolTip toolTip1;
		private System.ComponentModel.IContainer components;
		private int line;
		private bool showing;

		public CardLine()
		{
			line=made%4;
			made++;
			// The first row of a new window starts the marks afresh.
			if(line==0)
			{
				marked=new byte[4];
				kLine=new byte[4];
				basis=new int[]{-1,-1,-1,-1};
			}
			c[line]=this;
			InitializeComponent();
			lSuit.Text=suits[line].ToString();
			if(line==1 || line==2)
				lSuit.ForeColor=Color.Red;
			show();
		}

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

		#region Component Designer generated code
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.lSuit = new System.Windows.Forms.Label();
			this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
			this.SuspendLayout();
			for(int i=0;i<8;i++)
			{
				this.label[i] = new System.Windows.Forms.Label();
				this.label[i].BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
				this.label[i].Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold);
				this.label[i].Location = new System.Drawing.Point(3+i*34, 3);
				this.label[i].Name = "label"+i;
				this.label[i].Size = new System.Drawing.Size(32, 26);
				this.label[i].Text = cardsSt[i];
				this.label[i].TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
				this.toolTip1.SetToolTip(this.label[i], "לחיצה: סימון הקלף. לחיצה ימנית: קלף בסיס");
				this.label[i].Click += new System.EventHandler(this.checkBox1_CheckedChanged);

				this.kBox[i] = new System.Windows.Forms.CheckBox();
				this.kBox[i].Location = new System.Drawing.Point(3+i*34, 31);
				this.kBox[i].Name = "kBox"+i;
				this.kBox[i].Size = new System.Drawing.Size(32, 22);
				this.kBox[i].Text = "ק";
				this.toolTip1.SetToolTip(this.kBox[i], "קבוע: הקלף בכל הטורים");
				this.kBox[i].CheckedChanged += new System.EventHandler(this.checkBox1_CheckedChanged);
				this.Controls.Add(this.label[i]);
				this.Controls.Add(this.kBox[i]);
			}
			// 
			// lSuit
			// 
			this.lSuit.Font = new System.Drawing.Font("Microsoft Sans Serif", 20.25F, System.Drawing.FontStyle.Bold);
			this.lSuit.ForeColor = System.Drawing.Color.Black;
			this.lSuit.Location = new System.Drawing.Point(279, 6);
			this.lSuit.Name = "lSuit";
			this.lSuit.Size = new System.Drawing.Size(38, 44);
			this.lSuit.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// CardLine
			// 
			this.BackColor = System.Drawing.Color.MintCream;
			this.Controls.Add(this.lSuit);
			this.Name = "CardLine";
			this.Size = new System.Drawing.Size(320, 56);
			this.ResumeLayout(false);
		}
		#endregion

		/// <summary>
		/// The card labels' and the ק boxes' handler (FChance's top buttons call it with a label
		/// to toggle that card). A label marks or clears its card (clearing drops its ק and basis
		/// too); with the right button it makes the card the basis, or clears the basis. A ק box
		/// marks the card fixed, or back to only marked.
		/// </summary>
		internal void checkBox1_CheckedChanged(object sender, EventArgs e)
		{
			if(showing)
				return;
			int i=Array.IndexOf(label,sender);
			if(i>=0)
			{
				byte bit=log2[i];
				MouseEventArgs me=e as MouseEventArgs;
				if(me!=null && me.Button==MouseButtons.Right)
				{
					basis[line]=basis[line]==i?-1:i;
					marked[line]|=bit;
				}
				else
					if((marked[line]&bit)>0)
				{
					marked[line]-=bit;
					kLine[line]&=(byte)~bit;
					if(basis[line]==i)
						basis[line]=-1;
				}
				else
					marked[line]|=bit;
			}
			else
			{
				i=Array.IndexOf(kBox,sender);
				if(kBox[i].Checked)
				{
					kLine[line]|=log2[i];
					marked[line]|=log2[i];
				}
				else
					kLine[line]&=(byte)~log2[i];
			}
			show();
		}

		/// <summary>
		/// Paints the row from the static masks. Tag is "t" for a marked card and "f" for one not
		/// marked (FChance's STR reader reads it).
		/// </summary>
		private void show()
		{
			showing=true;
			for(int i=0;i<8;i++)
			{
				bool m=(marked[line]&log2[i])>0;
				label[i].Tag=m?"t":"f";
				label[i].BackColor=basis[line]==i?Color.Gold:(m?Color.DarkOrange:Color.White);
				label[i].ForeColor=m?Color.White:(line==1 || line==2?Color.Red:Color.Black);
				kBox[i].Checked=(kLine[line]&log2[i])>0;
			}
			showing=false;
		}

		/// <summary>
		/// The bit of a card named by cardsSt. A card's bit is the same in every suit's line.
		/// </summary>
		internal static byte card2actual(int line,string card)
		{
			return log2[Array.IndexOf(cardsSt,card)];
		}

		/// <summary>
		/// Turns a line's generic byte (bit j = the suit's j-th marked card that is not fixed,
		/// as BuildShita counts them) into the cards themselves. For example, with 8, J and A
		/// marked, generic 2 (the second) gives J's bit 16.
		/// </summary>
		internal static byte generic2actual(int line,byte generic)
		{
			byte free=(byte)(marked[line]&~kLine[line]);
			byte r=0;
			int n=0;
			for(int i=0;i<8;i++)
			{
				if((free&log2[i])==0)
					continue;
				if((generic&log2[n])>0)
					r|=log2[i];
				n++;
			}
			return r;
		}

		/// <summary>
		/// The fixed cards of a suit.
		/// </summary>
		internal static byte getKLine(int line)
		{
			return kLine[line];
		}

		/// <summary>
		/// The card of a one-card byte (0 for 7 .. 7 for A); -1 when it holds several cards. An
		/// empty byte gives 0.
		/// </summary>
		internal static int getLog2(byte b)
		{
			int r=0;
			int n=0;
			for(int i=0;i<8;i++)
			{
				if((b&log2[i])>0)
				{
					r=i;
					n++;
				}
			}
			return n>1?-1:r;
		}

		/// <summary>
		/// The basis card of each suit (0..7), -1 where none is chosen.
		/// </summary>
		internal static int[] getBasis()
		{
			return (int[])basis.Clone();
		}

		/// <summary>
		/// How many cards of the suit are marked and not fixed: the cards the system spreads.
		/// </summary>
		internal static int getMarked(int line)
		{
			return zennoLin.chance.FChance.lSum((byte)(marked[line]&~kLine[line]));
		}

		/// <summary>
		/// How many suits have a card marked.
		/// </summary>
		internal static int lines()
		{
			int n=0;
			for(int i=0;i<4;i++)
			{
				if(marked[i]!=0)
					n++;
			}
			return n;
		}

		/// <summary>
		/// The draws the marks cover: the product of the card counts of the suits that have any
		/// (8 cards in each of the four give 4096); 0 when nothing is marked.
		/// </summary>
		internal static int getCombination()
		{
			if(lines()==0)
				return 0;
			int r=1;
			for(int i=0;i<4;i++)
			{
				if(marked[i]!=0)
					r*=zennoLin.chance.FChance.lSum(marked[i]);
			}
			return r;
		}

		/// <summary>
		/// Clears every mark in the four rows.
		/// </summary>
		internal static void clear()
		{
			marked=new byte[4];
			kLine=new byte[4];
			basis=new int[]{-1,-1,-1,-1};
			for(int i=0;i<4;i++)
			{
				if(c[i]!=null)
					c[i].show();
			}
		}

		/// <summary>
		/// The marked cards that are not fixed, per suit (the systematic slip's marks).
		/// </summary>
		internal static byte[] getMasterLines()
		{
			byte[] r=new byte[4];
			for(int i=0;i<4;i++)
				r[i]=(byte)(marked[i]&~kLine[i]);
			return r;
		}

		/// <summary>
		/// The fixed cards per suit (marked ק on the slip).
		/// </summary>
		internal static byte[] getMasterK()
		{
			return (byte[])kLine.Clone();
		}
	}
}
