/*
 * Stores the horizontal and vertical values of an LPrint in the file "pToto.prm". They are written
 * horizontal first, then vertical, and read back in that order with ReadInt32.
 */
using System;
using zennoLin.lotto;

namespace zennoLin.toto
{
    class PToto : LPrint
    {
        private FToto ft;
        public PToto( FToto ft)
            : base()
        {
            this.ft=ft;
        }
        internal override void load()
        {
            try
            {
                using (System.IO.Stream stream = System.IO.File.OpenRead("pToto.prm"))
                {
                    System.IO.BinaryReader reader = new System.IO.BinaryReader(stream);
                    // The first value waits in a local until the second read succeeds, so a file
                    // too short for both leaves both values unchanged; any read error is
                    // swallowed.
                    int h = reader.ReadInt32();
                    vertical = reader.ReadInt32();
                    horizontal = h;
                    reader.Close();
                    stream.Close();
                }
            }
            catch { }
        }

        internal override void save()
        {
            // Write errors are shown to the user in a message box rather than thrown.
            try
            {
                using (System.IO.Stream stream = System.IO.File.Create("pToto.prm"))
                {
                    System.IO.BinaryWriter writer = new System.IO.BinaryWriter(stream);
                    writer.Write(horizontal);
                    writer.Write(vertical);
                    writer.Close(); ;
                    stream.Close();
                }
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message);
            }
        }
     }
    
}
