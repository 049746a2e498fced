using System;
using System.IO;
using System.Runtime.Serialization;

namespace zennoLin.toto.nodes
{
	/// <summary>
	/// The shape node (צורה…): counts how often a shape - a run of picks on consecutive lines,
	/// tzora, 1 / 2 / 4 a line - comes up in a column, and passes the columns where it comes up
	/// min to max times. With sibovi the lines go round, the last followed by the first; with
	/// chofef occurrences may share lines, else each counted occurrence takes its lines, counted
	/// from the first line on. Edited by FTzMinMax.
	/// </summary>
	[Serializable()]
	public class TzNode : NodeTnay
	{
		internal byte[] tzora;
		internal bool sibovi = true;
		internal bool chofef = true;

		public TzNode()
		{
			SelectedImageIndex = 2;
			ImageIndex = 2;
		}

		public TzNode(string st, Stream stream, IFormatter formatter) : base(st, stream, formatter)
		{
		}

		/// <summary>A new shape node; its range is set in FTzMinMax (getMinMax).</summary>
		public TzNode(string st, byte[] tzora) : this()
		{
			this.st = st;
			this.tzora = tzora;
			length = (byte)MasterTable.marked;
			min = -1;
		}

		internal override void save(Stream stream, IFormatter formatter)
		{
			BinaryWriter writer = new BinaryWriter(stream);
			writer.Write(st);
			writer.Write(min);
			writer.Write(max);
			writer.Write(sum);
			writer.Write(nNode);
			formatter.Serialize(stream, tzora);
			writer.Write(sibovi);
			writer.Write(chofef);
		}

		internal override void load(Stream stream, IFormatter formatter)
		{
			BinaryReader reader = new BinaryReader(stream);
			min = reader.ReadInt32();
			max = reader.ReadInt32();
			sum = reader.ReadInt32();
			nNode = reader.ReadInt32();
			tzora = (byte[])formatter.Deserialize(stream);
			sibovi = reader.ReadBoolean();
			chofef = reader.ReadBoolean();
		}

		/// <summary>The shape runs over all the marked lines.</summary>
		internal override void refresh()
		{
			length = (byte)MasterTable.marked;
		}

		internal override bool getMinMax()
		{
			FTzMinMax f = min < 0 ? new FTzMinMax(tzora) : new FTzMinMax(tzora, min, max, sibovi, chofef);
			f.ShowDialog();
			if (!f.ok)
			{
				f.Dispose();
				return false;
			}
			min = f.min;
			max = f.max;
			sibovi = f.sibovi;
			chofef = f.chofef;
			f.Dispose();
			setText();
			return true;
		}

		internal override void setText()
		{
			string s = String.Format("{0,-16}", st + ":");
			Text = s;
			if (min > -1) Text += String.Format("מ {0,2} עד {1,2}", min, max);
			if (sum > 0) Text += String.Format("{0,11}", sum);
		}

		/// <summary>Where the shape may start: every line when it goes round, else while it fits.</summary>
		private int starts()
		{
			return Math.Max(0, sibovi ? length : length - tzora.Length + 1);
		}

		/// <summary>
		/// 2 when the column holds the shape at p in every column it stands for, 1 when only in
		/// some, 0 in none.
		/// </summary>
		private int at(Tor tor, int p)
		{
			int r = 2;
			for (int k = 0; k < tzora.Length; k++)
			{
				byte b = tor.b[(p + k) % length];
				if ((b & tzora[k]) == 0) return 0;
				if (b != tzora[k]) r = 1;
			}
			return r;
		}

		/// <summary>How many times the shape comes up among the starts whose at() is at least level.</summary>
		private int count(Tor tor, int level)
		{
			int n = 0, free = 0, first = length;
			for (int p = 0; p < starts(); p++)
			{
				if (!chofef && (p < free || p + tzora.Length - length > first)) continue;
				if (at(tor, p) < level) continue;
				n++;
				free = p + tzora.Length;
				if (first == length) first = p;
			}
			return n;
		}

		/// <summary>
		/// Counts the shape in every column the line stands for at once: the occurrences certain
		/// in all of them and those possible in any bound the count. A line is split (its shape
		/// pick kept here, the rest pushed as another line) only while the bounds leave the range
		/// undecided. Going round without overlap the count is exact only once no occurrence is
		/// left in doubt.
		/// </summary>
		protected internal override Tor nextTor()
		{
			Tor tor = pop();
			while (true)
			{
				int doubt = -1;
				for (int p = 0; p < starts() && doubt < 0; p++)
				{
					if (at(tor, p) == 1) doubt = p;
				}
				int lo = count(tor, 2), hi = count(tor, 1);
				if (chofef || !sibovi || doubt < 0)
				{
					if (lo >= min && hi <= max)
					{
						tor.pass[((ENode)Parent).nNode]++;
						sum += tor.sum;
						return tor;
					}
					if (hi < min || lo > max) return tor;
				}
				for (int k = 0; k < tzora.Length; k++)
				{
					int l = (doubt + k) % length;
					if (tor.b[l] != tzora[k])
					{
						Tor rest = tor.split(l, tzora[k], 0);
						push(ref rest);
						break;
					}
				}
			}
		}
	}
}
