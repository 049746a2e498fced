/*
 * Builds a PChance print job from a Dos2W dataset instead of the form. It takes the settings and
 * card lines from the first Av row and one Tor from each Torim row, then opens the print dialog at
 * once.
 */
using System;

namespace zennoLin.chance
{
	internal class PStt : PChance
	{
		public PStt(Dos2W cTrans) 
		{
			// Each card's position in s is the bit tested by the drawing loops. J is at index 4,
			// so it marks column 5.
			string s = "7890JQKA";
		
			Dos2W.AvRow cAv = (Dos2W.AvRow) cTrans.Av.Rows[0];
			hagralot = (int)cAv.hagralot;
			// The stored count is 1-based, while hagralot is a zero-based index.
			hagralot--;
			sog = (int)cAv.sog;
			// Turns the stake amount into its cost0 index. Any other amount leaves cost at 0.
			if (cAv.cost == 5	) cost = 1;
			if (cAv.cost == 10	) cost = 2;
			if (cAv.cost == 25	) cost = 3;
			if (cAv.cost == 50	) cost = 4;
			if (cAv.cost == 70	) cost = 5;
			if (cAv.cost == 100	) cost = 6;
			if (cAv.cost == 250	) cost = 7;
			if (cAv.cost == 500	) cost = 8;
			masterLine.b = new byte[4];
			masterK.b = new byte[4];
		
			// Spaces are removed so that only card characters are walked.
			cAv.spad = cAv.spad.Trim();
			cAv.heart = cAv.heart.Trim();
			cAv.diamond = cAv.diamond.Trim();
			cAv.club = cAv.club.Trim();
		
			// Row 0 takes spad, row 1 heart, row 2 diamond and row 3 club.
			for (int i = 0; i < cAv.spad.Length; i++)
				masterLine.b[ 0] += (byte) sideClasses.over.power(2,s.IndexOf( cAv.spad[i]));
			for (int i = 0; i < cAv.heart.Length; i++)
				masterLine.b[ 1] += (byte) sideClasses.over.power(2,s.IndexOf(cAv.heart[i]));
			for (int i = 0; i < cAv.diamond.Length; i++)
				masterLine.b[ 2] += (byte) sideClasses.over.power(2,s.IndexOf(cAv.diamond[i]));
			for (int i = 0; i < cAv.club.Length; i++)
				masterLine.b[ 3] += (byte) sideClasses.over.power(2,s.IndexOf(cAv.club[i]));

			// No K cells are set, so the summary page shows none.
			masterK.b = new byte[] { 0, 0, 0, 0 };
		
			// Tors are added in the order Select returns the rows.
			Dos2W.TorimRow[] cTorim = (Dos2W.TorimRow[])cTrans.Torim.Select();
			torim = new System.Collections.ArrayList();
			for (int i = 0; i < cTorim.Length; i++)
			{
				Tor cTor = new Tor(cTorim[i].aTor);
				torim.Add( cTor);
			}
			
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
			// Every field is set before this call, which shows the dialog and prints.
			print();
		}
	}
}
