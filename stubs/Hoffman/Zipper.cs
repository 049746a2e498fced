// Stand-in for the outside Hoffman packing utility and the customer file's DataSet1: only what
// stsrt calls. UnRzip reads a gzip-packed DataSet XML file into the given DataSet; nothing here
// writes such a file.
using System.Data;
using System.IO;
using System.IO.Compression;

namespace Hoffman
{
    public class Zipper
    {
        public void UnRzip(DataSet ds, string file)
        {
            using (FileStream fs = File.OpenRead(file))
            using (GZipStream gz = new GZipStream(fs, CompressionMode.Decompress))
            {
                ds.ReadXml(gz);
            }
        }
    }
}

namespace zennoLin
{
    public class DataSet1 : DataSet
    {
        private DataTable1DataTable tableDataTable1;

        public DataSet1()
        {
            DataSetName = "DataSet1";
            tableDataTable1 = new DataTable1DataTable();
            Tables.Add(tableDataTable1);
        }

        public DataTable1DataTable DataTable1
        {
            get { return tableDataTable1; }
        }

        public class DataTable1DataTable : DataTable
        {
            public DataTable1DataTable()
            {
                TableName = "DataTable1";
                Columns.Add("id", typeof(ulong));
            }

            public DataTable1Row this[int index]
            {
                get { return (DataTable1Row)Rows[index]; }
            }

            protected override System.Type GetRowType()
            {
                return typeof(DataTable1Row);
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new DataTable1Row(builder);
            }
        }

        public class DataTable1Row : DataRow
        {
            internal DataTable1Row(DataRowBuilder rb) : base(rb)
            {
            }

            public ulong id
            {
                get { return (ulong)this["id"]; }
                set { this["id"] = value; }
            }
        }
    }
}
