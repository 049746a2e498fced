using System;
using System.Data;
using System.Runtime.Serialization;

namespace EyeData
{
    /// <summary>
    /// The Winner program (TemplateUpdate's getTyota561 carries it as the DataSet's XML): general
    /// (one row: the round and its stamp `ticks`), winner (one row per bet line, with the user's
    /// marks) and days (the first line of each day). Saved .wnr files hold it binary-serialized.
    /// </summary>
    [Serializable]
    [System.ComponentModel.DesignerCategory("code")]
    public class DWinner : DataSet
    {
        public DWinner()
        {
            init();
        }

        protected DWinner(SerializationInfo info, StreamingContext context) : base(info, context, false)
        {
            init();
            GetSerializationData(info, context);
        }

        private void init()
        {
            DataSetName = "DWinner";
            Tables.Add(new winnerDataTable());
            Tables.Add(new generalDataTable());
            Tables.Add(new daysDataTable());
        }

        public winnerDataTable winner
        {
            get { return (winnerDataTable)Tables["winner"]; }
        }

        public generalDataTable general
        {
            get { return (generalDataTable)Tables["general"]; }
        }

        public daysDataTable days
        {
            get { return (daysDataTable)Tables["days"]; }
        }

        public class winnerDataTable : DataTable
        {
            public winnerDataTable()
            {
                TableName = "winner";
                Columns.Add("מספר", typeof(short));
                Columns.Add("מועד", typeof(string));
                Columns.Add("ליגה", typeof(string));
                Columns.Add("קבוצות", typeof(string));
                Columns.Add("spread1", typeof(string));
                Columns.Add("spreadX", typeof(string));
                Columns.Add("spread2", typeof(string));
                Columns.Add("מכפיל בית", typeof(string));
                Columns.Add("מכפיל תיקו", typeof(string));
                Columns.Add("מכפיל חוץ", typeof(string));
                Columns.Add("תוצאה", typeof(string));
                Columns.Add("הערה", typeof(string));
                Columns.Add("period", typeof(string));
                Columns.Add("code0", typeof(int));
                Columns.Add("code1", typeof(int));
                Columns.Add("checkH", typeof(bool));
                Columns.Add("checkT", typeof(bool));
                Columns.Add("checkA", typeof(bool));
                Columns.Add("kavoa", typeof(bool));
                Columns.Add("bayt", typeof(string));
                Columns.Add("dBase", typeof(string));
                Columns.Add("ogen", typeof(bool));
                Columns.Add("basis", typeof(string));
                Columns.Add("bState", typeof(sbyte));
                Columns.Add("single", typeof(string));
                Columns.Add("dobles", typeof(string));
                Columns.Add("result", typeof(int));
                Columns.Add("resultSt", typeof(string));
                Columns.Add("mishkal", typeof(int));
                Columns.Add("id", typeof(int));
                Columns.Add("template_id", typeof(int));
                Columns.Add("eventCode", typeof(int));
                Columns.Add("roundnum", typeof(int));
                Columns.Add("closeTime", typeof(string));
                Columns.Add("blocked", typeof(string));
            }

            public winnerRow this[int index]
            {
                get { return (winnerRow)Rows[index]; }
            }

            public winnerRow AddwinnerRow(short מספר, string מועד, string ליגה, string קבוצות, string spread1, string spreadX, string spread2, string מכפיל_בית, string מכפיל_תיקו, string מכפיל_חוץ, string תוצאה, string הערה, string period, int code0, int code1, bool checkH, bool checkT, bool checkA, bool kavoa, string bayt, string dBase, bool ogen, string basis, sbyte bState, string single, string dobles, int result, string resultSt, int mishkal, int id, int template_id, int eventCode, int roundnum, string closeTime, string blocked)
            {
                return (winnerRow)Rows.Add(מספר, מועד, ליגה, קבוצות, spread1, spreadX, spread2, מכפיל_בית, מכפיל_תיקו, מכפיל_חוץ, תוצאה, הערה, period, code0, code1, checkH, checkT, checkA, kavoa, bayt, dBase, ogen, basis, bState, single, dobles, result, resultSt, mishkal, id, template_id, eventCode, roundnum, closeTime, blocked);
            }

            protected override Type GetRowType()
            {
                return typeof(winnerRow);
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new winnerRow(builder);
            }
        }

        public class winnerRow : DataRow
        {
            internal winnerRow(DataRowBuilder rb) : base(rb)
            {
            }

            public short מספר { get { return (short)this["מספר"]; } set { this["מספר"] = value; } }
            public string מועד { get { return (string)this["מועד"]; } set { this["מועד"] = value; } }
            public string ליגה { get { return (string)this["ליגה"]; } set { this["ליגה"] = value; } }
            public string קבוצות { get { return (string)this["קבוצות"]; } set { this["קבוצות"] = value; } }
            public string spread1 { get { return (string)this["spread1"]; } set { this["spread1"] = value; } }
            public string spreadX { get { return (string)this["spreadX"]; } set { this["spreadX"] = value; } }
            public string spread2 { get { return (string)this["spread2"]; } set { this["spread2"] = value; } }
            public string מכפיל_בית { get { return (string)this["מכפיל בית"]; } set { this["מכפיל בית"] = value; } }
            public string מכפיל_תיקו { get { return (string)this["מכפיל תיקו"]; } set { this["מכפיל תיקו"] = value; } }
            public string מכפיל_חוץ { get { return (string)this["מכפיל חוץ"]; } set { this["מכפיל חוץ"] = value; } }
            public string תוצאה { get { return (string)this["תוצאה"]; } set { this["תוצאה"] = value; } }
            public string הערה { get { return (string)this["הערה"]; } set { this["הערה"] = value; } }
            public string period { get { return (string)this["period"]; } set { this["period"] = value; } }
            public int code0 { get { return (int)this["code0"]; } set { this["code0"] = value; } }
            public int code1 { get { return (int)this["code1"]; } set { this["code1"] = value; } }
            public bool checkH { get { return (bool)this["checkH"]; } set { this["checkH"] = value; } }
            public bool checkT { get { return (bool)this["checkT"]; } set { this["checkT"] = value; } }
            public bool checkA { get { return (bool)this["checkA"]; } set { this["checkA"] = value; } }
            public bool kavoa { get { return (bool)this["kavoa"]; } set { this["kavoa"] = value; } }
            public string bayt { get { return (string)this["bayt"]; } set { this["bayt"] = value; } }
            public string dBase { get { return (string)this["dBase"]; } set { this["dBase"] = value; } }
            public bool ogen { get { return (bool)this["ogen"]; } set { this["ogen"] = value; } }
            public string basis { get { return (string)this["basis"]; } set { this["basis"] = value; } }
            public sbyte bState { get { return (sbyte)this["bState"]; } set { this["bState"] = value; } }
            public string single { get { return (string)this["single"]; } set { this["single"] = value; } }
            public string dobles { get { return (string)this["dobles"]; } set { this["dobles"] = value; } }
            public int result { get { return (int)this["result"]; } set { this["result"] = value; } }
            public string resultSt { get { return (string)this["resultSt"]; } set { this["resultSt"] = value; } }
            public int mishkal { get { return (int)this["mishkal"]; } set { this["mishkal"] = value; } }
            public int id { get { return (int)this["id"]; } set { this["id"] = value; } }
            public int template_id { get { return (int)this["template_id"]; } set { this["template_id"] = value; } }
            public int eventCode { get { return (int)this["eventCode"]; } set { this["eventCode"] = value; } }
            public int roundnum { get { return (int)this["roundnum"]; } set { this["roundnum"] = value; } }
            public string closeTime { get { return (string)this["closeTime"]; } set { this["closeTime"] = value; } }
            public string blocked { get { return (string)this["blocked"]; } set { this["blocked"] = value; } }
        }

        public class generalDataTable : DataTable
        {
            public generalDataTable()
            {
                TableName = "general";
                Columns.Add("machzor", typeof(string));
                Columns.Add("ticks", typeof(long));
                Columns.Add("templete_id", typeof(int));
                Columns.Add("rpmProgram_id", typeof(int));
                Columns.Add("openTime", typeof(string));
                Columns.Add("closeTime", typeof(string));
                Columns.Add("status", typeof(int));
            }

            public generalRow this[int index]
            {
                get { return (generalRow)Rows[index]; }
            }

            public generalRow AddgeneralRow(string machzor, long ticks, int templete_id, int rpmProgram_id, string openTime, string closeTime, int status)
            {
                return (generalRow)Rows.Add(machzor, ticks, templete_id, rpmProgram_id, openTime, closeTime, status);
            }

            protected override Type GetRowType()
            {
                return typeof(generalRow);
            }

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

            public string machzor { get { return (string)this["machzor"]; } set { this["machzor"] = value; } }
            public long ticks { get { return (long)this["ticks"]; } set { this["ticks"] = value; } }
            public int templete_id { get { return (int)this["templete_id"]; } set { this["templete_id"] = value; } }
            public int rpmProgram_id { get { return (int)this["rpmProgram_id"]; } set { this["rpmProgram_id"] = value; } }
            public string openTime { get { return (string)this["openTime"]; } set { this["openTime"] = value; } }
            public string closeTime { get { return (string)this["closeTime"]; } set { this["closeTime"] = value; } }
            public int status { get { return (int)this["status"]; } set { this["status"] = value; } }
        }

        public class daysDataTable : DataTable
        {
            public daysDataTable()
            {
                TableName = "days";
                Columns.Add("startsAt", typeof(int));
                Columns.Add("date", typeof(string));
            }

            public daysRow this[int index]
            {
                get { return (daysRow)Rows[index]; }
            }

            protected override Type GetRowType()
            {
                return typeof(daysRow);
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new daysRow(builder);
            }
        }

        public class daysRow : DataRow
        {
            internal daysRow(DataRowBuilder rb) : base(rb)
            {
            }

            /// <summary>The day's first line, counted from 0.</summary>
            public int startsAt { get { return (int)this["startsAt"]; } set { this["startsAt"] = value; } }
            public string date { get { return (string)this["date"]; } set { this["date"] = value; } }
        }
    }
}
