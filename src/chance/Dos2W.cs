using System;
using System.Data;

namespace zennoLin.chance
{
	/// <summary>
	/// A stored Chance transaction, as PStt reprints it: table Av holds its one header row (draws,
	/// game type as FChance.getSogOrder gives it, stake in shekels, and the marked cards of each
	/// suit as card letters of "7890JQKA"), table Torim one row per line in Tor's ';' form
	/// (e.g. "SA;@K;#7;$0;": a group's first character picks the suit, @ heart, # diamond,
	/// $ club, any other spade).
	/// </summary>
	public class Dos2W : DataSet
	{
		private AvDataTable tableAv;
		private TorimDataTable tableTorim;

		public Dos2W()
		{
			DataSetName = "Dos2W";
			tableAv = new AvDataTable();
			tableTorim = new TorimDataTable();
			Tables.Add(tableAv);
			Tables.Add(tableTorim);
		}

		public AvDataTable Av
		{
			get { return tableAv; }
		}

		public TorimDataTable Torim
		{
			get { return tableTorim; }
		}

		public class AvDataTable : DataTable
		{
			public AvDataTable()
			{
				TableName = "Av";
				Columns.Add("hagralot", typeof(int));
				Columns.Add("sog", typeof(int));
				Columns.Add("cost", typeof(int));
				Columns.Add("spad", typeof(string));
				Columns.Add("heart", typeof(string));
				Columns.Add("diamond", typeof(string));
				Columns.Add("club", typeof(string));
			}

			protected override Type GetRowType()
			{
				return typeof(AvRow);
			}

			protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
			{
				return new AvRow(builder);
			}
		}

		public class AvRow : DataRow
		{
			internal AvRow(DataRowBuilder rb) : base(rb)
			{
			}

			public int hagralot
			{
				get { return (int)this["hagralot"]; }
				set { this["hagralot"] = value; }
			}

			public int sog
			{
				get { return (int)this["sog"]; }
				set { this["sog"] = value; }
			}

			public int cost
			{
				get { return (int)this["cost"]; }
				set { this["cost"] = value; }
			}

			public string spad
			{
				get { return (string)this["spad"]; }
				set { this["spad"] = value; }
			}

			public string heart
			{
				get { return (string)this["heart"]; }
				set { this["heart"] = value; }
			}

			public string diamond
			{
				get { return (string)this["diamond"]; }
				set { this["diamond"] = value; }
			}

			public string club
			{
				get { return (string)this["club"]; }
				set { this["club"] = value; }
			}
		}

		public class TorimDataTable : DataTable
		{
			public TorimDataTable()
			{
				TableName = "Torim";
				Columns.Add("aTor", typeof(string));
			}

			protected override Type GetRowType()
			{
				return typeof(TorimRow);
			}

			protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
			{
				return new TorimRow(builder);
			}
		}

		public class TorimRow : DataRow
		{
			internal TorimRow(DataRowBuilder rb) : base(rb)
			{
			}

			public string aTor
			{
				get { return (string)this["aTor"]; }
				set { this["aTor"] = value; }
			}
		}
	}
}
