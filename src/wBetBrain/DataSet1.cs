/*
 * Builds a typed DataSet in code: two tables whose constructors declare the columns and whose
 * NewRowFromBuilder overrides make NewRow return timeRow and matchRow. The DataSet getters cast
 * the table found by name, and each row property casts its cell, so an empty (DBNull) cell throws
 * InvalidCastException when it is read.
 */
using System;
using System.Data;

namespace zennoLin.wBetBrain
{
	/// <summary>
	/// The odds service's answer (kept by the Winner window in matches.xml): time (one row, the
	/// stamp of the list) and match (per match, by its team codes, the net's chances in percent).
	/// </summary>
	[System.ComponentModel.DesignerCategory("code")]
	public class DataSet1 : DataSet
	{
		public DataSet1()
		{
			DataSetName = "DataSet1";
			Tables.Add(new timeDataTable());
			Tables.Add(new matchDataTable());
		}

		public timeDataTable time
		{
			get { return (timeDataTable)Tables["time"]; }
		}

		public matchDataTable match
		{
			get { return (matchDataTable)Tables["match"]; }
		}

		public class timeDataTable : DataTable
		{
			public timeDataTable()
			{
				TableName = "time";
				Columns.Add("ticks", typeof(long));
			}

			protected override Type GetRowType()
			{
				return typeof(timeRow);
			}

			protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
			{
				return new timeRow(builder);
			}
		}

		public class timeRow : DataRow
		{
			internal timeRow(DataRowBuilder rb) : base(rb)
			{
			}

			public long ticks { get { return (long)this["ticks"]; } set { this["ticks"] = value; } }
		}

		public class matchDataTable : DataTable
		{
			public matchDataTable()
			{
				TableName = "match";
				// code0 and code1 name the match by its two teams but have no typed property on
				// matchRow; they are read by column name.
				Columns.Add("code0", typeof(int));
				Columns.Add("code1", typeof(int));
				Columns.Add("odds1", typeof(int));
				Columns.Add("oddsX", typeof(int));
				Columns.Add("odds2", typeof(int));
			}

			protected override Type GetRowType()
			{
				return typeof(matchRow);
			}

			protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
			{
				return new matchRow(builder);
			}
		}

		public class matchRow : DataRow
		{
			internal matchRow(DataRowBuilder rb) : base(rb)
			{
			}

			/// <summary>
			/// Each chance is a whole-number percent held as int, one each for home win, draw and
			/// away win.
			/// </summary>
			public int odds1 { get { return (int)this["odds1"]; } set { this["odds1"] = value; } }
			public int oddsX { get { return (int)this["oddsX"]; } set { this["oddsX"] = value; } }
			public int odds2 { get { return (int)this["odds2"]; } set { this["odds2"] = value; } }
		}
	}
}
