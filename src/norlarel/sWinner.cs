using System;
using System.Collections;

namespace zennoLin.norlarel
{
	/// <summary>
	/// The marked matches as the system is built from them. Indexes are grid rows (fWinner.order's
	/// characters). Group 0 holds the fixed matches (ק), groups 1..3 the houses א, ב, ג; in
	/// bayt, split, oganim and kvoeim the count is at [0] and the rows follow from [1].
	/// </summary>
	[Serializable]
	public class sWinner
	{
		/// <summary>Per group: 1 multiplies the tickets, 2 adds tickets, 3 pairs them (fShita's radio buttons).</summary>
		public byte[] bStyle;
		/// <summary>Per row: the base picks, 1/2/4 for 1/X/2 added up.</summary>
		public byte[] basis;
		/// <summary>Per row: all the marked picks, in the same bits.</summary>
		public byte[] yetzia;
		/// <summary>The fixed matches need one fewer than all of them to hit.</summary>
		public bool kBitoach;
		/// <summary>Per group: its matches.</summary>
		public int[,] bayt;
		/// <summary>Per group: its matches with picks beyond the base, which every ticket of the group takes.</summary>
		public int[,] split;
		/// <summary>The anchor matches (ע).</summary>
		public int[] oganim;
		/// <summary>The fixed matches.</summary>
		public int[] kvoeim;
		/// <summary>Per marked match, in order: its weight (משקל).</summary>
		public int[] mishkal;
		/// <summary>Per group: its system (Shita), null for none.</summary>
		public ArrayList bShita;
		/// <summary>The number of marked matches.</summary>
		public int length;
	}
}
