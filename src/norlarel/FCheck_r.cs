using System;
using System.Windows.Forms;
using sideClasses;

namespace zennoLin.norlarel
{
	/// <summary>
	/// Checks the built tickets against the results in the program (loaded from the round): per
	/// ticket its hits and its payout, and the totals. A ticket pays, for each of its combinations
	/// (all its matches, or each split of perok of them) whose picks all came up, the product of
	/// their multipliers ("ט.נ" counts as 1) times the ticket's stake.
	/// </summary>
	public class FCheck_r : Form
	{
		private fWinner fw;
		internal ListView listTorim;
		internal Label lSum;
		private ColumnHeader colTor;
		private ColumnHeader colMatches;
		private ColumnHeader colHits;
		private ColumnHeader colPerok;
		private ColumnHeader colCost;
		private ColumnHeader colWin;

		/// <summary>The sum of the enabled tickets' payouts.</summary>
		internal double zchiya;

		public FCheck_r(fWinner fw)
		{
			this.fw = fw;
			InitializeComponent();
			check();
		}

		private void check()
		{
			int winners = 0, cost = 0, count = 0;
			// zchiya is a field, so it restarts from zero on each check.
			zchiya = 0;
			for (int i = 0; i < fw.cr.torim.Count; i++)
			{
				Tor tor = (Tor)fw.cr.torim[i];
				// Disabled tickets are left out of the list and the totals, but the row number
				// stays the ticket's place in torim, so numbers can skip.
				if (!tor.enabled) continue;
				count++;
				// b holds pairs: a row index into the results table, then the pick mask (1, 2 or
				// 4) on that match.
				int[] b = tor.ToBytes();
				string matches = "";
				int hits = 0;
				for (int j = 0; j < b.Length; j += 2)
				{
					EyeData.DWinner.winnerRow wr = (EyeData.DWinner.winnerRow)fw.dWinner1.winner.Rows[b[j]];
					matches += fWinner.grid2template_index[b[j], 1] + "." + fWinner.grid2template_index[b[j], 0] + ":" + fWinner.To1x2[b[j + 1]] + " ";
					if (hit(wr, b[j + 1])) hits++;
				}
				double win = getZchiya(tor, b);
				if (win > 0) winners++;
				zchiya += win;
				cost += tor.cost1;
				ListViewItem item = new ListViewItem(new string[] { (i + 1).ToString(), matches, hits + "/" + tor.count, tor.perok == 0 ? "" : tor.perok.ToString(), tor.cost1.ToString(), win.ToString("f2") });
				if (win > 0) item.BackColor = System.Drawing.Color.Gold;
				listTorim.Items.Add(item);
			}
			lSum.Text = "טורים " + count + "   זוכים " + winners + "   עלות " + cost + " שח   זכייה " + zchiya.ToString("f2") + " שח";
		}

		/// <summary>
		/// The result (0, 1, 2 for 1, X, 2) came up on the pick (1, 2, 4); no result yet is no hit.
		/// </summary>
		private static bool hit(EyeData.DWinner.winnerRow wr, int pick)
		{
			// Example: result 1 gives 1 << 1 = 2, so only a pick of X hits.
			return wr.result > -1 && wr.result < 3 && (1 << wr.result) == pick;
		}

		internal double getZchiya(Tor tor, int[] b)
		{
			// perok 0 gives a single combination of all the ticket's matches.
			int k = tor.perok == 0 ? tor.count : tor.perok;
			Tolaat tolaat = new Tolaat(k, tor.count);
			double sum = 0;
			for (byte[] c = tolaat.first(); c != null; c = tolaat.next())
			{
				double product = 1;
				// The loop stops at the first miss, since the product then stays 0.
				for (int i = 0; i < c.Length && product > 0; i++)
				{
					// c holds 1-based positions in the ticket; position 3 reads the pair at b[4],
					// b[5].
					int j = (c[i] - 1) * 2;
					EyeData.DWinner.winnerRow wr = (EyeData.DWinner.winnerRow)fw.dWinner1.winner.Rows[b[j]];
					string v = b[j + 1] == 1 ? wr.מכפיל_בית : b[j + 1] == 2 ? wr.מכפיל_תיקו : wr.מכפיל_חוץ;
					if (!hit(wr, b[j + 1])) product = 0;
					else if (v != "ט.נ") product *= Convert.ToDouble(v);
				}
				sum += product;
			}
			// Example: one combination with multipliers 1.5 and 2 gives 3; with tor.cost 10 it
			// adds 30.
			return sum * tor.cost;
		}

		private void InitializeComponent()
		{
			this.listTorim = new System.Windows.Forms.ListView();
			this.colTor = new System.Windows.Forms.ColumnHeader();
			this.colMatches = new System.Windows.Forms.ColumnHeader();
			this.colHits = new System.Windows.Forms.ColumnHeader();
			this.colPerok = new System.Windows.Forms.ColumnHeader();
			this.colCost = new System.Windows.Forms.ColumnHeader();
			this.colWin = new System.Windows.Forms.ColumnHeader();
			this.lSum = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// listTorim
			// 
			this.listTorim.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
				this.colTor,
				this.colMatches,
				this.colHits,
				this.colPerok,
				this.colCost,
				this.colWin});
			this.listTorim.Dock = System.Windows.Forms.DockStyle.Fill;
			this.listTorim.FullRowSelect = true;
			this.listTorim.GridLines = true;
			this.listTorim.Name = "listTorim";
			this.listTorim.RightToLeftLayout = true;
			this.listTorim.TabIndex = 0;
			this.listTorim.View = System.Windows.Forms.View.Details;
			// 
			// colTor
			// 
			this.colTor.Text = "טור";
			this.colTor.Width = 40;
			// 
			// colMatches
			// 
			this.colMatches.Text = "משחקים";
			this.colMatches.Width = 300;
			// 
			// colHits
			// 
			this.colHits.Text = "פגיעות";
			// 
			// colPerok
			// 
			this.colPerok.Text = "פירוק";
			this.colPerok.Width = 50;
			// 
			// colCost
			// 
			this.colCost.Text = "עלות";
			this.colCost.Width = 50;
			// 
			// colWin
			// 
			this.colWin.Text = "זכייה";
			this.colWin.Width = 80;
			// 
			// lSum
			// 
			this.lSum.BackColor = System.Drawing.Color.Gold;
			this.lSum.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.lSum.Name = "lSum";
			this.lSum.Size = new System.Drawing.Size(600, 23);
			this.lSum.TabIndex = 1;
			this.lSum.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// FCheck_r
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(600, 400);
			this.Controls.Add(this.listTorim);
			this.Controls.Add(this.lSum);
			this.Name = "FCheck_r";
			this.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "בדיקת זכיות";
			this.ResumeLayout(false);
		}
	}
}
