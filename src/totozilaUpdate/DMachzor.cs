/*
 * Builds a typed DataSet by hand: the constructor adds seven tables, each a DataTable subclass
 * that declares its columns and overrides NewRowFromBuilder, so a row made by that table's NewRow
 * comes back as the matching row class. The typed getters and indexers only cast what the base
 * DataSet and DataTable hold, so the table names in the constructors and in the getters must
 * agree. Row properties read and write cells by column name and cast them; a cell left empty holds
 * DBNull, so reading it through its property throws InvalidCastException rather than giving null
 * or zero.
 */
using System;
using System.Data;

namespace zennoLin.totozilaUpdate
{
    /// <summary>
    /// The round as the round-data service serves it (lantavioUpdate.DMachzor is this class):
    /// general (one row: the current round numbers of each game), team (team statistics: a row per
    /// team of a Winner match, code0 = the home team's match code, code1 = the away team's, atHome 1
    /// for the home side's row and 2 for the away side's), winnerr (the Winner program's lines in
    /// order, with their results: result 0/1/2 for 1/X/2, -1 none yet) and the Toto games' matches
    /// (toto14 half-time, toto15 world, toto166 Toto 16, totoTeko the draw game).
    /// </summary>
    [System.ComponentModel.DesignerCategory("code")]
    public class DMachzor : DataSet
    {
        /// <summary>
        /// The four Toto tables share one generic class and differ only in their name and row type.
        /// </summary>
        public DMachzor()
        {
            DataSetName = "DMachzor";
            Tables.Add(new generalDataTable());
            Tables.Add(new teamDataTable());
            Tables.Add(new winnerrDataTable());
            Tables.Add(new totoDataTable<toto14Row>("toto14"));
            Tables.Add(new totoDataTable<toto15Row>("toto15"));
            Tables.Add(new totoDataTable<toto166Row>("toto166"));
            Tables.Add(new totoDataTable<totoTekoRow>("totoTeko"));
        }

        /// <summary>
        /// Each getter looks its table up by name on every call; a name missing from Tables gives
        /// null, which the cast passes through.
        /// </summary>
        public generalDataTable general
        {
            get { return (generalDataTable)Tables["general"]; }
        }

        public teamDataTable team
        {
            get { return (teamDataTable)Tables["team"]; }
        }

        public winnerrDataTable winnerr
        {
            get { return (winnerrDataTable)Tables["winnerr"]; }
        }

        public totoDataTable<toto14Row> toto14
        {
            get { return (totoDataTable<toto14Row>)Tables["toto14"]; }
        }

        public totoDataTable<toto15Row> toto15
        {
            get { return (totoDataTable<toto15Row>)Tables["toto15"]; }
        }

        public totoDataTable<toto166Row> toto166
        {
            get { return (totoDataTable<toto166Row>)Tables["toto166"]; }
        }

        public totoDataTable<totoTekoRow> totoTeko
        {
            get { return (totoDataTable<totoTekoRow>)Tables["totoTeko"]; }
        }

        public class generalDataTable : DataTable
        {
            public generalDataTable()
            {
                TableName = "general";
                Columns.Add("wMachzor", typeof(string));
                Columns.Add("t141Machzor", typeof(string));
                Columns.Add("t14Maczor", typeof(string));
                Columns.Add("t15Machzor", typeof(string));
                Columns.Add("t16Machzor", typeof(string));
            }

            /// <summary>
            /// The indexer casts the row at that position; an index past Rows.Count throws
            /// IndexOutOfRangeException from the row collection.
            /// </summary>
            public generalRow this[int index]
            {
                get { return (generalRow)Rows[index]; }
            }

            /// <summary>
            /// NewRow calls this, so a row created from this table is a generalRow and the
            /// indexer's cast holds.
            /// </summary>
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new generalRow(builder);
            }
        }

        public class generalRow : DataRow
        {
            internal generalRow(DataRowBuilder rb) : base(rb)
            {
            }

            /// <summary>The Winner round (DWinner's general.machzor) the winnerr results belong to.</summary>
            public string wMachzor { get { return (string)this["wMachzor"]; } set { this["wMachzor"] = value; } }
            public string t141Machzor { get { return (string)this["t141Machzor"]; } set { this["t141Machzor"] = value; } }
            public string t14Maczor { get { return (string)this["t14Maczor"]; } set { this["t14Maczor"] = value; } }
            public string t15Machzor { get { return (string)this["t15Machzor"]; } set { this["t15Machzor"] = value; } }
            public string t16Machzor { get { return (string)this["t16Machzor"]; } set { this["t16Machzor"] = value; } }
        }

        public class teamDataTable : DataTable
        {
            public teamDataTable()
            {
                TableName = "team";
                // code0, code1 and atHome have no typed property on teamRow; they are read and
                // written by column name.
                Columns.Add("code0", typeof(int));
                Columns.Add("code1", typeof(int));
                Columns.Add("atHome", typeof(int));
                Columns.Add("played", typeof(int));
                Columns.Add("won", typeof(int));
                Columns.Add("teko", typeof(int));
                Columns.Add("lost", typeof(int));
            }

            protected override Type GetRowType()
            {
                return typeof(teamRow);
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new teamRow(builder);
            }
        }

        public class teamRow : DataRow
        {
            internal teamRow(DataRowBuilder rb) : base(rb)
            {
            }

            public int played { get { return (int)this["played"]; } set { this["played"] = value; } }
            public int won { get { return (int)this["won"]; } set { this["won"] = value; } }
            public int teko { get { return (int)this["teko"]; } set { this["teko"] = value; } }
            public int lost { get { return (int)this["lost"]; } set { this["lost"] = value; } }
        }

        public class winnerrDataTable : DataTable
        {
            public winnerrDataTable()
            {
                TableName = "winnerr";
                // Column names with spaces cannot be identifiers, so the row properties below join
                // those words with an underscore while still indexing by the spaced name.
                Columns.Add("מספר", typeof(int));
                Columns.Add("code0", typeof(int));
                Columns.Add("code1", typeof(int));
                // The three multipliers are kept as strings, as they arrive; nothing here parses
                // them.
                Columns.Add("מכפיל בית", typeof(string));
                Columns.Add("מכפיל תיקו", typeof(string));
                Columns.Add("מכפיל חוץ", typeof(string));
                Columns.Add("result", typeof(int));
            }

            /// <summary>
            /// This public GetEnumerator lets foreach walk the table directly; its items come
            /// through as object, so the loop variable must be typed winnerrRow to cast them.
            /// </summary>
            public System.Collections.IEnumerator GetEnumerator()
            {
                return Rows.GetEnumerator();
            }

            protected override Type GetRowType()
            {
                return typeof(winnerrRow);
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new winnerrRow(builder);
            }
        }

        public class winnerrRow : DataRow
        {
            internal winnerrRow(DataRowBuilder rb) : base(rb)
            {
            }

            public int מספר { get { return (int)this["מספר"]; } set { this["מספר"] = value; } }
            public int code0 { get { return (int)this["code0"]; } set { this["code0"] = value; } }
            public int code1 { get { return (int)this["code1"]; } set { this["code1"] = value; } }
            public string מכפיל_בית { get { return (string)this["מכפיל בית"]; } set { this["מכפיל בית"] = value; } }
            public string מכפיל_תיקו { get { return (string)this["מכפיל תיקו"]; } set { this["מכפיל תיקו"] = value; } }
            public string מכפיל_חוץ { get { return (string)this["מכפיל חוץ"]; } set { this["מכפיל חוץ"] = value; } }
            public int result { get { return (int)this["result"]; } set { this["result"] = value; } }
        }

        /// <summary>A Toto game's matches in slip order.</summary>
        public class totoDataTable<R> : DataTable where R : totoRow
        {
            /// <summary>
            /// The constructor is internal, so code outside the assembly cannot create such a
            /// table; the name given becomes the key the DMachzor getters look up.
            /// </summary>
            internal totoDataTable(string name)
            {
                TableName = name;
                Columns.Add("teames", typeof(string));
                Columns.Add("code0", typeof(int));
                Columns.Add("code1", typeof(int));
            }

            public R this[int index]
            {
                get { return (R)Rows[index]; }
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                // Activator looks for a public constructor of R taking a DataRowBuilder, which is
                // why totoRow and its four subclasses declare theirs public while the other row
                // classes keep theirs internal; a row type without one fails at NewRow with
                // MissingMethodException.
                return (R)Activator.CreateInstance(typeof(R), builder);
            }
        }

        public class totoRow : DataRow
        {
            public totoRow(DataRowBuilder rb) : base(rb)
            {
            }

            public string teames { get { return (string)this["teames"]; } set { this["teames"] = value; } }
            public int code0 { get { return (int)this["code0"]; } set { this["code0"] = value; } }
            public int code1 { get { return (int)this["code1"]; } set { this["code1"] = value; } }
        }

        /// <summary>
        /// These four classes add no members; they give each game's table its own row type, so a
        /// toto14 row cannot be cast to toto15Row.
        /// </summary>
        public class toto14Row : totoRow { public toto14Row(DataRowBuilder rb) : base(rb) { } }
        public class toto15Row : totoRow { public toto15Row(DataRowBuilder rb) : base(rb) { } }
        public class toto166Row : totoRow { public toto166Row(DataRowBuilder rb) : base(rb) { } }
        public class totoTekoRow : totoRow { public totoTekoRow(DataRowBuilder rb) : base(rb) { } }
    }
}
