/*
 * Prints chance tickets, one page per Tor in torim, followed by one summary page. The summary page
 * shows the master lines, the K cells, the total and, where they apply, the multiplier and
 * hachpala marks. The constructors load the settings into protected fields, build a PrintDialog
 * bound to a PrintDocument and call print() at once. The PrintPage handler chooses one of three
 * layouts from cost and sog. It uses tnum, shared across pages, to pick the next Tor, and draws
 * the summary once every ticket in the chosen range is done. Positions on the page come from the
 * getPoints helpers, offset by horizontal and vertical.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Windows.Forms;

namespace zennoLin.chance
{
	public class PChance : zennoLin.lotto.LPrint
	{
		/// <summary>
		/// Zero-based multiplier choice. 0 draws no mark; any other value marks that column and
		/// indexes FChance.pHagralot in the totals.
		/// </summary>
		protected int hagralot;
		/// <summary>
		/// Drawn in column sog*2-1. When cost is 3 or more, a value of 5 selects the rav layout.
		/// </summary>
		protected int sog;
		/// <summary>
		/// Index into cost0. Values below 3 select the shitati layout.
		/// </summary>
		protected int cost;
		/// <summary>
		/// Stake per cost index; index 0 is 0.
		/// </summary>
		private int[] cost0   = new int[] { 0,	5,  10,  25,  50,  70, 100, 250,  500 };
		/// <summary>
		/// Zero-based index of the Tor printed on the next page, advanced once per page.
		/// </summary>
		protected int tnum;
		
		/// <summary>
		/// When set, shitati pages get an extra mark in row 4, column 2.
		/// </summary>
		protected bool hachpala;
		
		/// <summary>
		/// Each byte of b is one row, and bit j of that byte marks column j+1.
		/// </summary>
		protected Tor masterLine = new Tor();
		protected Tor masterK    = new Tor();
		/// <summary>
		/// One ticket page is printed per entry.
		/// </summary>
		protected System.Collections.ArrayList torim; 
		
		private FChance fc;
		
		/// <summary>
		/// Copies every value it needs from the form first, because the print() call at the end
		/// shows the dialog and prints straight away.
		/// </summary>
		public PChance(FChance fc) 
		{
			this.fc = fc;
			
			this.hagralot = this.fc.comboHagralot.SelectedIndex;

			this.sog  		= fc.getSogOrder();
			this.cost		= fc.getCostOrder();
			this.hachpala	= fc.checkHachpala.Checked;
			// The master lines come from static CardLine state, not from fc.
			this.masterLine.b = MyControls.CardLine.getMasterLines();
			this.masterK.b    = MyControls.CardLine.getMasterK();
			
			torim = fc.torim;
			printDialog1 = new System.Windows.Forms.PrintDialog();
			printDocument1 = new System.Drawing.Printing.PrintDocument();
			printDialog1.AllowPrintToFile = false;
			printDialog1.PrintToFile = false;
			printDialog1.ShowHelp = false;
			printDialog1.ShowNetwork = false;
			printDialog1.AllowSelection = true;
			printDialog1.AllowSomePages = true;
			printDialog1.Document = printDocument1;
			
			
			printDocument1.BeginPrint += new System.Drawing.Printing.PrintEventHandler(this.printDocument1_BeginPrint);
			printDocument1.PrintPage  += new System.Drawing.Printing.PrintPageEventHandler(this.printDocument1_PrintPage);
			print();
			
			
		}

		/// <summary>
		/// Leaves every field at its default. A subclass must fill the fields, build printDialog1
		/// and printDocument1, wire the handlers and call print() itself.
		/// </summary>
		public PChance()
		{
		}
        
		/// <summary>
		/// Reads horizontal, then vertical, from pChance.prm in the working directory. Any failure
		/// is swallowed, so both offsets keep their current values.
		/// </summary>
		internal override void load()
		{	
			try
			{
				using (Stream s = File.OpenRead("pChance.prm"))
				{
					BinaryReader br = new BinaryReader(s);
					horizontal = br.ReadInt32();
					vertical   = br.ReadInt32();
					br.Close();
					s.Close();
				}
			}
			catch {}
		}

		/// <summary>
		/// Writes horizontal, then vertical, in the order load() reads them back. A failure is
		/// reported in a message box.
		/// </summary>
		internal override void save()
		{
			try
			{
				Stream s = File.Create("pChance.prm");
				BinaryWriter bw = new BinaryWriter(s);
				bw.Write(horizontal);
				bw.Write(vertical);
				bw.Close();
				s.Close();
			}
			catch (Exception e)
			{
				MessageBox.Show(e.Message);
			}
		}
		
		#region general features
		
		/// <summary>
		/// Returns the two ends of a 12-pixel horizontal mark for cell x (1-based, 1 to 9) in a
		/// row. Callers that need another Y overwrite it.
		/// </summary>
		protected virtual Point[] getPoints7(int line, byte x){
		
			int[]  x7 = new int[] { 0,0,25,0,50,0,75,0,100,0,125,0,150,0,175,0,200,0};
			Point[] ret = new Point[2];
			
			// Makes x zero-based so it can index the column offsets.
			x--;
			
			int y = 259 + line * 35;
			if (line > 1){
				y+=7;
			}
			
			if (line == 3){
				y+=12;
			}
			
		    // Only the even entries of x7 are read here. They step 25 per column.
		    ret[0] = new Point(horizontal + x7[x * 2] + 24, vertical + 22 + y + 43);
		    ret[1] = new Point(horizontal + x7[x * 2] + 12 + 24, vertical + 22 + y + 43);
			return ret;
		}
		
		protected virtual Point[] getPointsRav(int line, byte x){
		
			int[]  x7 = new int[] { 0,0,25,0,50,0,75,0,100,0,125,0,150,0,175,0,200,0};
			Point[] ret = new Point[2];
			x--;
			int y = 225 + line * 58;
		    ret[0] = new Point(horizontal + x7[x * 2] + 24, vertical + 22 + y );
		    ret[1] = new Point(horizontal + x7[x * 2] + 12 + 24, vertical + 22 + y);
			return ret;
		}
		
		protected virtual Point[] getPoints1234(int line, byte x){
		
			int[]  x7 = new int[] { 0,0,25,0,50,0,75,0,100,0,125,0,150,0,175,0,200,0};
			Point[] ret = new Point[2];
			x--;
			int y = 283 + line * 48;
			
			if (line > 1){
				y+=2;
			}
			
		    ret[0] = new Point(horizontal + x7[x * 2] + 24, vertical + 22 + y );
		    // The odd entries of x7 are all zero, so both ends share the same Y.
		    ret[1] = new Point(horizontal + x7[x * 2] + 12 + 24, x7[x * 2 + 1] + vertical + 22 + y );
			return ret;
		}
		
		#endregion
		
		
		// printing letung shitati
		private void pitkitShitati(System.Drawing.Printing.PrintPageEventArgs e){
			// Summary page of the shitati layout. It draws the settings marks, the total, the
			// master lines, the K cells, hachpala and the site text.
			Point[] tmpPoints;
			
			int diffShitati = 39;
			Pen pen2 = new Pen(Color.Black , 4);
			
			// Maps sog to a column, for example sog 2 to column 3. Only the X is kept from
			// getPoints7.
			tmpPoints = getPoints7(1,(byte) (sog * 2 -1));
				// The row Y is replaced with the fixed Y of the sog box.
				tmpPoints[0].Y = vertical + 97 + diffShitati;
				tmpPoints[1].Y = vertical + 97 + diffShitati;
		    e.Graphics.DrawLine(pen2, tmpPoints[0], tmpPoints[1]);

		    tmpPoints = getPoints7(1, (byte) (cost));
				tmpPoints[0].Y = vertical + 145 + diffShitati;
				tmpPoints[1].Y = vertical + 145 + diffShitati;
		    e.Graphics.DrawLine(pen2, tmpPoints[0], tmpPoints[1]);
		    
		    Point tmpPoint;
		    // The total is written on the same Y as the cost mark, 20 in from the left edge.
		    tmpPoint = new Point(horizontal + 20 , tmpPoints[0].Y);
		    // The total is the stake from cost0 times the lines' combinations times the draw
		    // multiplier. For example, cost 2 (10) with 3 one-card lines and a multiplier of 2 gives 60.
		    int sum = 0;
		    foreach (Tor t in torim) sum += t.getSum();
		    using (Font font = new Font("Microsoft Sans Serif",11,FontStyle.Regular,GraphicsUnit.Point,((System.Byte) (177))))
		    	e.Graphics.DrawString("לתשלום " + cost0[cost] * sum * FChance.pHagralot[hagralot] + " שח",font,Brushes.Black,tmpPoint);
		    
		    // With hagralot 0, no column is marked, but the total still multiplies by
		    // pHagralot[0].
		    if (hagralot > 0){
		    	tmpPoints = getPoints7(1,(byte) hagralot);
				tmpPoints[0].Y = vertical + 207 + diffShitati;
				tmpPoints[1].Y = vertical + 207 + diffShitati;
		    	e.Graphics.DrawLine(pen2, tmpPoints[0], tmpPoints[1]);
		    }
		    
		    
		    // Walks every row byte and every bit, and draws a mark for each bit set in masterLine.
		    for (int i=0; i< masterLine.b.Length; i++){
				for (int j=0; j<8; j++){
					if ((masterLine.b[i] & (int) sideClasses.over.power(2,j)) > 0){
						tmpPoints = getPoints7(i, (byte) (j + 1));
				    	e.Graphics.DrawLine(pen2, tmpPoints[0], tmpPoints[1]);
					}
				}
		    }
		    
		    // K cells get the same mark plus the letter drawn under it.
		    for (int i=0; i< masterK.b.Length; i++){
				for (int j=0; j<8; j++){
					if ((masterK.b[i] & (int) sideClasses.over.power(2,j)) > 0){
						tmpPoints = getPoints7(i, (byte) (j + 1));
				    	e.Graphics.DrawLine(pen2, tmpPoints[0], tmpPoints[1]);
				    	
				    	// Centres the letter under the mark, 8 left of the midpoint and 3 below
				    	// it.
				    	Point tmpPoint2 = new Point((tmpPoints[0].X + tmpPoints[1].X)/2 - 8, tmpPoints[0].Y + 3);
						using (Font font = new Font("Microsoft Sans Serif",11,FontStyle.Regular,GraphicsUnit.Point,((System.Byte) (177))))
							e.Graphics.DrawString("ק",font,Brushes.Black,tmpPoint2);
					}
				}
		    }

		    // Row 4, column 2, moved 8 down.
		    if (hachpala){
				tmpPoints = getPoints7(4,2);
				tmpPoints[0].Y += 8;
				tmpPoints[1].Y += 8;
		    	e.Graphics.DrawLine(pen2, tmpPoints[0], tmpPoints[1]);
			}
		    
		    // Small text at the top of the page and large text near the bottom, both offset by
		    // horizontal.
		    using (Font font = new Font("Microsoft Sans Serif",11,FontStyle.Regular,GraphicsUnit.Point,((System.Byte) (177))))
		    	e.Graphics.DrawString("www.ticketsite.example",font,Brushes.Black,horizontal + 50,4);
		    using (Font font = new Font("Microsoft Sans Serif",24,FontStyle.Regular,GraphicsUnit.Point,((System.Byte) (177))))
		    	e.Graphics.DrawString("www.ticketsite.example",font,Brushes.Black,horizontal + 10,vertical + 612);
		    // Fonts are disposed by their using blocks, and the pen here.
		    pen2.Dispose();
		}
		
		
		// printing letung 1234
		private void pitkit1234(System.Drawing.Printing.PrintPageEventArgs e){
			// Summary page of the 1234 layout. The settings marks use fixed Ys 47 above their base
			// values.
			Point[] tmpPoints;
			
			Pen pen2 = new Pen(Color.Black , 4);
			
			tmpPoints = getPoints7(1,(byte) (sog * 2 -1));
				tmpPoints[0].Y = vertical + 173 - 47;
				tmpPoints[1].Y = vertical + 173 - 47;
		    e.Graphics.DrawLine(pen2, tmpPoints[0], tmpPoints[1]);
		    

		    tmpPoints = getPoints7(1, (byte) (cost));
				tmpPoints[0].Y = vertical + 224 - 47;
				tmpPoints[1].Y = vertical + 224 - 47;
		    e.Graphics.DrawLine(pen2, tmpPoints[0], tmpPoints[1]);
		    
		    
		    if (hagralot > 0){
		    	tmpPoints = getPoints7(1,(byte) hagralot);
				tmpPoints[0].Y = vertical + 282 - 47;
				tmpPoints[1].Y = vertical + 282 - 47;
		    	e.Graphics.DrawLine(pen2, tmpPoints[0], tmpPoints[1]);
		    }
		    
		    for (int i=0; i< masterLine.b.Length; i++){
				for (int j=0; j<8; j++){
					if ((masterLine.b[i] & (int) sideClasses.over.power(2,j)) > 0){
						// Master lines use the 1234 row spacing.
						tmpPoints = getPoints1234(i, (byte) (j + 1));
				    	e.Graphics.DrawLine(pen2, tmpPoints[0], tmpPoints[1]);
					}
				}
		    }
		    

		    for (int i=0; i< masterK.b.Length; i++){
				for (int j=0; j<8; j++){
					if ((masterK.b[i] & (int) sideClasses.over.power(2,j)) > 0){
						// K cells are placed with getPoints7 rows moved 28 down, not with
						// getPoints1234.
						tmpPoints = getPoints7(i, (byte) (j + 1));
						tmpPoints[0].Y += 28;
						tmpPoints[1].Y += 28;
				    	e.Graphics.DrawLine(pen2, tmpPoints[0], tmpPoints[1]);

				    	Point tmpPoint2 = new Point((tmpPoints[0].X + tmpPoints[1].X)/2 - 8, tmpPoints[0].Y + 3);
						using (Font font = new Font("Microsoft Sans Serif",11,FontStyle.Regular,GraphicsUnit.Point,((System.Byte) (177))))
							e.Graphics.DrawString("ק",font,Brushes.Black,tmpPoint2);
					}
				}
		    }
		    
		    
		    
		    Point tmpPoint;
		    // Anchored 20 below whichever mark was computed last. That is the last K cell if any,
		    // otherwise the last master cell or the hagralot or cost mark.
		    tmpPoint = new Point(horizontal + 140 , tmpPoints[0].Y + 20);
		    // The total here is cost0[cost] times the number of Tors times the multiplier. It is
		    // not summed with getSum.
		    using (Font font = new Font("Microsoft Sans Serif",11,FontStyle.Regular,GraphicsUnit.Point,((System.Byte) (177))))
		    	e.Graphics.DrawString("לתשלום " + cost0[cost] * torim.Count * FChance.pHagralot[hagralot] + " שח",font,Brushes.Black,tmpPoint);

		    
		    
		    using (Font font = new Font("Microsoft Sans Serif",11,FontStyle.Regular,GraphicsUnit.Point,((System.Byte) (177))))
		    	e.Graphics.DrawString("www.ticketsite.example",font,Brushes.Black,horizontal + 50,4);
		    using (Font font = new Font("Microsoft Sans Serif",24,FontStyle.Regular,GraphicsUnit.Point,((System.Byte) (177))))
		    	e.Graphics.DrawString("www.ticketsite.example",font,Brushes.Black,horizontal + 10,vertical + 592 + 50);
		    pen2.Dispose();
		}
		
		// printing letung rav
		private void pitkitRav(System.Drawing.Printing.PrintPageEventArgs e){
			// Summary page of the rav layout. It has no sog mark, and its footer uses a smaller
			// font.
			Point[] tmpPoints;
			
			Pen pen2 = new Pen(Color.Black , 4);
			int diff = 46;
			
		    tmpPoints = getPoints7(1, (byte) (cost));
				tmpPoints[0].Y = vertical + 44 + diff;
				tmpPoints[1].Y = vertical + 44 + diff;
		    e.Graphics.DrawLine(pen2, tmpPoints[0], tmpPoints[1]);
		    
		    
		    if (hagralot > 0){
		    	tmpPoints = getPoints7(1,(byte) hagralot);
				tmpPoints[0].Y = vertical + 118 + diff;
				tmpPoints[1].Y = vertical + 118 + diff;
		    	e.Graphics.DrawLine(pen2, tmpPoints[0], tmpPoints[1]);
		    }
		    
		    Point tmpPoint;
		    // Sits on the hagralot mark's Y when that mark was drawn, and on the cost mark's Y
		    // otherwise.
		    tmpPoint = new Point(horizontal + 100 , tmpPoints[0].Y);
		    using (Font font = new Font("Microsoft Sans Serif",11,FontStyle.Regular,GraphicsUnit.Point,((System.Byte) (177))))
		    	e.Graphics.DrawString("לתשלום " + cost0[cost] * torim.Count * FChance.pHagralot[hagralot] + " שח",font,Brushes.Black,tmpPoint);
		    
		    
		    // Master lines and K cells both use the rav row spacing.
		    for (int i=0; i< masterLine.b.Length; i++){
				for (int j=0; j<8; j++){
					if ((masterLine.b[i] & (int) sideClasses.over.power(2,j)) > 0){
						tmpPoints = getPointsRav(i, (byte) (j + 1));
				    	e.Graphics.DrawLine(pen2, tmpPoints[0], tmpPoints[1]);
					}
				}
		    }

		    for (int i=0; i< masterK.b.Length; i++){
				for (int j=0; j<8; j++){
					if ((masterK.b[i] & (int) sideClasses.over.power(2,j)) > 0){
						tmpPoints = getPointsRav(i, (byte) (j + 1));
				    	e.Graphics.DrawLine(pen2, tmpPoints[0], tmpPoints[1]);
				    	
				    	Point tmpPoint2 = new Point((tmpPoints[0].X + tmpPoints[1].X)/2 - 8, tmpPoints[0].Y + 3);
						using (Font font = new Font("Microsoft Sans Serif",11,FontStyle.Regular,GraphicsUnit.Point,((System.Byte) (177))))
							e.Graphics.DrawString("ק",font,Brushes.Black,tmpPoint2);
					}
				}
		    }
		    
		    using (Font font = new Font("Microsoft Sans Serif",11,FontStyle.Regular,GraphicsUnit.Point,((System.Byte) (177))))
		    	e.Graphics.DrawString("www.ticketsite.example",font,Brushes.Black,horizontal + 50,4);
		    using (Font font = new Font("Microsoft Sans Serif",20,FontStyle.Regular,GraphicsUnit.Point,((System.Byte) (177))))
		    	e.Graphics.DrawString("www.ticketsite.example",font,Brushes.Black,horizontal + 10,vertical + 592 + 24);
		    pen2.Dispose();
		}
		
		// printing matok rav
		private void printRav(System.Drawing.Printing.PrintPageEventArgs e){
			// Callers keep tnum below torim.Count before calling this.
			Tor tTor = (Tor) torim[tnum];
			
			Pen pen2 = new Pen(Color.Black , 4);
			Point[] tmpPoints;
			int diff = 46;
			
		    tmpPoints = getPoints7(1, (byte) (cost));
				tmpPoints[0].Y = vertical + 44 + diff;
				tmpPoints[1].Y = vertical + 44 + diff;
		    e.Graphics.DrawLine(pen2, tmpPoints[0], tmpPoints[1]);
		    
		    
		    if (hagralot > 0){
		    	tmpPoints = getPoints7(1,(byte) hagralot);
				tmpPoints[0].Y = vertical + 118 + diff;
				tmpPoints[1].Y = vertical + 118 + diff;
		    	e.Graphics.DrawLine(pen2, tmpPoints[0], tmpPoints[1]);
		    }
		    
		    // Marks every set bit of this Tor's rows in the rav grid.
		    for (int i=0; i< tTor.b.Length; i++){
				for (int j=0; j<8; j++){
					if ((tTor.b[i] & (int) sideClasses.over.power(2,j)) > 0){
						tmpPoints = getPointsRav(i, (byte) (j + 1));
				    	e.Graphics.DrawLine(pen2, tmpPoints[0], tmpPoints[1]);
					}
				}
		    }
		    
		    // Prints the 1-based ticket number in the top-left corner.
		    using (Font font = new Font("Microsoft Sans Serif",8.25F,FontStyle.Regular,GraphicsUnit.Point,((System.Byte) (177))))
		    	e.Graphics.DrawString("" + (tnum + 1),font,Brushes.Black,horizontal + 10,2);
		    using (Font font = new Font("Microsoft Sans Serif",11,FontStyle.Regular,GraphicsUnit.Point,((System.Byte) (177))))
		    	e.Graphics.DrawString("www.ticketsite.example",font,Brushes.Black,horizontal + 50,4);
		    pen2.Dispose();
		}
		
		// printing matok 1234
		private void print1234(System.Drawing.Printing.PrintPageEventArgs e){
			// Ticket page of the 1234 layout. The marks match pitkit1234, with the Tor's cells in
			// place of the master lines.
			Tor tTor = (Tor) torim[tnum];
			
			Pen pen2 = new Pen(Color.Black , 4);
			Point[] tmpPoints;
			
			tmpPoints = getPoints7(1,(byte) (sog * 2 -1));
				tmpPoints[0].Y = vertical + 173 - 47;
				tmpPoints[1].Y = vertical + 173 - 47;
		    e.Graphics.DrawLine(pen2, tmpPoints[0], tmpPoints[1]);
		    

		    tmpPoints = getPoints7(1, (byte) (cost));
				tmpPoints[0].Y = vertical + 224 - 47;
				tmpPoints[1].Y = vertical + 224 - 47;
		    e.Graphics.DrawLine(pen2, tmpPoints[0], tmpPoints[1]);
		    
		    
		    if (hagralot > 0){
		    	tmpPoints = getPoints7(1,(byte) hagralot);
				tmpPoints[0].Y = vertical + 282 - 47;
				tmpPoints[1].Y = vertical + 282 - 47;
		    	e.Graphics.DrawLine(pen2, tmpPoints[0], tmpPoints[1]);
		    }
		    
		    // Marks every set bit of this Tor's rows in the 1234 grid.
		    for (int i=0; i< tTor.b.Length; i++){
				for (int j=0; j<8; j++){
					if ((tTor.b[i] & (int) sideClasses.over.power(2,j)) > 0){
						tmpPoints = getPoints1234(i, (byte) (j + 1));
				    	e.Graphics.DrawLine(pen2, tmpPoints[0], tmpPoints[1]);
					}
				}
		    }
		    

		    using (Font font = new Font("Microsoft Sans Serif",8.25F,FontStyle.Regular,GraphicsUnit.Point,((System.Byte) (177))))
		    	e.Graphics.DrawString("" + (tnum + 1),font,Brushes.Black,horizontal + 10,2);
		    using (Font font = new Font("Microsoft Sans Serif",11,FontStyle.Regular,GraphicsUnit.Point,((System.Byte) (177))))
		    	e.Graphics.DrawString("www.ticketsite.example",font,Brushes.Black,horizontal + 50,4);
		    pen2.Dispose();
		}



		// printing matok shitati
		protected virtual void printShitati(System.Drawing.Printing.PrintPageEventArgs e){
			// Ticket page of the shitati layout. It is virtual, so subclasses can redraw it.
			Tor tTor = (Tor) torim[tnum];
			
			Pen pen2 = new Pen(Color.Black , 4);
			Point[] tmpPoints;
			int diff = 39;
		    
			tmpPoints = getPoints7(1,(byte) (sog * 2 -1));
				tmpPoints[0].Y = vertical + 97 + diff;
				tmpPoints[1].Y = vertical + 97 + diff;
		    e.Graphics.DrawLine(pen2, tmpPoints[0], tmpPoints[1]);

		    tmpPoints = getPoints7(1, (byte) (cost));
				tmpPoints[0].Y = vertical + 100 + 45 + diff;
				tmpPoints[1].Y = vertical + 100 + 45 + diff;
		    e.Graphics.DrawLine(pen2, tmpPoints[0], tmpPoints[1]);
		    
		    
		    if (hagralot > 0){
		    	tmpPoints = getPoints7(1,(byte) hagralot);
				tmpPoints[0].Y = vertical + 207 + diff;
				tmpPoints[1].Y = vertical + 207 + diff;
		    	e.Graphics.DrawLine(pen2, tmpPoints[0], tmpPoints[1]);
		    }
		    
		    // Marks every set bit of this Tor's rows in the shitati grid.
		    for (int i=0; i< tTor.b.Length; i++){
				for (int j=0; j<8; j++){
					if ((tTor.b[i] & (int) sideClasses.over.power(2,j)) > 0){
						tmpPoints = getPoints7(i, (byte) (j + 1));
				    	e.Graphics.DrawLine(pen2, tmpPoints[0], tmpPoints[1]);
					}
				}
		    }
		    
		    

		    // Repeats the hachpala mark on every ticket page as well.
		    if (hachpala){
				tmpPoints = getPoints7(4,2);
				tmpPoints[0].Y += 8;
				tmpPoints[1].Y += 8;
		    	e.Graphics.DrawLine(pen2, tmpPoints[0], tmpPoints[1]);
			}
		    
		    

		    // Prints the 1-based ticket number in the top-left corner.
		    using (Font font = new Font("Microsoft Sans Serif",8.25F,FontStyle.Regular,GraphicsUnit.Point,((System.Byte) (177))))
		    	e.Graphics.DrawString("" + (tnum + 1),font,Brushes.Black,horizontal + 10,2);
		    using (Font font = new Font("Microsoft Sans Serif",11,FontStyle.Regular,GraphicsUnit.Point,((System.Byte) (177))))
		    	e.Graphics.DrawString("www.ticketsite.example",font,Brushes.Black,horizontal + 50,4);
		    pen2.Dispose();
		}
		
		
        /// <summary>
        /// Shows the print dialog with all Tors as the default range, then prints the chosen range
        /// followed by one summary page.
        /// </summary>
        protected internal override void print()
		{
        	// Resets to the first Tor in case the dialog is cancelled.
        	tnum = 0;
        	printDialog1.PrinterSettings.FromPage = 1;
			// Page numbers are 1-based Tor positions.
			printDialog1.PrinterSettings.ToPage = torim.Count;
			DialogResult rslt = printDialog1.ShowDialog();
			
			if(rslt == DialogResult.OK) 
			{
				// A reversed range is cut down to its first page alone.
				if (printDocument1.PrinterSettings.ToPage < printDocument1.PrinterSettings.FromPage) 
				{
					printDocument1.PrinterSettings.ToPage = printDocument1.PrinterSettings.FromPage;
				}
				// Example: a range of 2 to 3 starts at tnum 1.
				this.tnum = printDocument1.PrinterSettings.FromPage - 1;
				if (tnum < 0) {this.tnum = 0;}
				// MaximumPage is the stop point that the PrintPage handler checks.
				printDocument1.PrinterSettings.MinimumPage = printDocument1.PrinterSettings.FromPage;
				printDocument1.PrinterSettings.MaximumPage = printDocument1.PrinterSettings.ToPage;
				// Print errors are shown in a message box, not thrown.
				try {printDocument1.Print();}
				catch (Exception exc){MessageBox.Show(exc.Message);}

			}
		}
		
		/// <summary>
		/// Nothing runs before the first page.
		/// </summary>
		protected void printDocument1_BeginPrint(object sender, System.Drawing.Printing.PrintEventArgs e) 
		{
		}
		/// <summary>
		/// Called once per page. Every page advances tnum by one, so the pages run through the
		/// chosen Tors and then one summary page.
		/// </summary>
		protected override void printDocument1_PrintPage(object sender, System.Drawing.Printing.PrintPageEventArgs e) 
		{
			// The layout depends on cost alone when cost is below 3, and otherwise on sog.
			if (cost < 3) {
				// Ticket pages continue while tnum is below both the Tor count and the last chosen
				// page. Once either limit is reached, the summary is drawn instead.
				if (tnum < torim.Count && tnum < printDocument1.PrinterSettings.MaximumPage) { 
					printShitati(e);
				}
				else {
					pitkitShitati(e);
				}
			}
			else if (sog == 5){
				if (tnum < torim.Count && tnum < printDocument1.PrinterSettings.MaximumPage) { 
					printRav(e);
				}
				else {
					pitkitRav(e);
				}
			}
			else {
				if (tnum < torim.Count && tnum < printDocument1.PrinterSettings.MaximumPage) { 
					print1234(e);
				}
				else {
					pitkit1234(e);
				}
			}

			this.tnum++;
			// Uses <= so that one more page follows the last Tor. Example: with 3 Tors, pages at
			// tnum 0, 1 and 2 print tickets, tnum 3 prints the summary, and tnum 4 stops the job.
			e.HasMorePages = tnum <= torim.Count && tnum <= printDocument1.PrinterSettings.MaximumPage;
		}
	}
}
