/*
 * Shows a column of PiLine rows, one per game and 30 px apart, each holding three odds values in
 * p. The fillOdds overloads build the rows from a DMachzor dataset by looking up each row's
 * code0/code1 in winnerr and converting its three multipliers with OddsCalc.kofl2histabrot. For
 * codes 60 and 96 they fall back to odds from SUpdate.getOdds. The same pass ranks each row's
 * outcomes into seder for getOrder. setFt fills on a background thread and setFtDirect fills on
 * the caller's thread.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using sideClasses;

namespace zennoLin.toto
{
    [Serializable]
    public class OddsTable : System.Windows.Forms.UserControl
    {
        /// <summary>
        /// Source dataset and game code read by the parameterless fillOdds; setFt sets both.
        /// </summary>
        totozilaUpdate.DMachzor tyota;
        byte gameCode;
        /// <summary>
        /// Writes the first length rows in order, each through its own save; line must hold that
        /// many built rows, and load must use the same length to read them back.
        /// </summary>
        public void save(System.IO.Stream stream, System.Runtime.Serialization.IFormatter formatter)
        {
            for (int i = 0; i < length; i++)
            {
                line[i].save(stream, formatter);
            }
        }

        /// <summary>
        /// True when the three odds of row l add up to more than 0.
        /// </summary>
        public bool filled(int l)
        {
            int sum = line[l].p[0] + line[l].p[1] + line[l].p[2];
            return sum>0;
        }

        /// <summary>
        /// o is a 1-based rank, and the result is the outcome code 1, 2 or 4 for outcome index 0, 1
        /// or 2. Odds {20, 50, 30} store {2, 4, 1}, so getOrder(l, 1) is 2 and getOrder(l, 3) is 1.
        /// Rows that fillOdds skipped keep their earlier codes, 0 at first.
        /// </summary>
        public byte getOrder(int l,int o)
        {
            return seder[l, o-1];
        }

        public void load(System.IO.Stream stream, System.Runtime.Serialization.IFormatter formatter)
        {
            // Reads the `length` rows that `save` wrote.
            for (int i = 0; i < length; i++)
            {
                if (i < length)
                {
                    line[i].load(stream, formatter);
                }
            }
        }

        /// <summary>
        /// Changes only the count the loops use; it does not resize line, so line must already hold
        /// that many rows.
        /// </summary>
        public void setLength(int length)
        {
            this.length=length;
        }

        /// <summary>
        /// Room for up to 33 rows; each holds the three outcome codes, highest odds first.
        /// </summary>
        private byte[,] seder = new byte[33, 3];
        private int length = 17;
        /// <summary>
        /// Sized for the default length of 17; the fill methods replace it with an array of the
        /// current length.
        /// </summary>
        public PiLine[] line = new PiLine[17];

        public OddsTable()
        {
            InitializeComponent();
        }

        public OddsTable(int l)
        {
            length = l;
            InitializeComponent();
        }

        public void setFt(totozilaUpdate.DMachzor tyota,int l,byte gameCode)
        {
            this.gameCode = gameCode;
            length = l;
            this.tyota = tyota;
            // Height follows the row count at 30 px per row, so 16 rows give 480.
            Size = new System.Drawing.Size(Size.Width, length * 30);
            // The method group binds to the parameterless fillOdds; as a background thread it does
            // not keep the process alive.
            System.Threading.Thread t = new System.Threading.Thread(fillOdds);
            t.IsBackground = true;
            t.Start();
        }
    public void setFtDirect(totozilaUpdate.DMachzor tyota, int l,int gameCode)
    {
        // Fills synchronously on the caller's thread, which must own the control. The game code
        // goes straight to the overload, and the gameCode field is left unchanged.
        length = l;
        this.tyota = tyota;
        Size = new System.Drawing.Size(Size.Width, length * 30);
        fillOdds(length, gameCode);
    }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null) components.Dispose();
            }
            base.Dispose(disposing);
        }

        System.ComponentModel.Container components;
        private void InitializeComponent()
        {
            Name = "OddsTable";
            Size = new System.Drawing.Size(96, 388);
        }

        /// <summary>
        /// Counts rows whose odds sum is positive and needs at least two, so a table with one
        /// filled row out of 16 returns false.
        /// </summary>
        public bool isOdds()
        {
            int t = 0;
            for (int l = 0; l < length; l++)
            {
                int sum = line[l].p[0] + line[l].p[1] + line[l].p[2];
                if (sum > 0) t++;
            }
            return t > 1;
        }

        public int[,] getOdds()
        {
            int[,] od = new int[length, 3];
            for (int l = 0; l < length; l++)
            {
                od[l, 0] = line[l].p[0];
                od[l, 1] = line[l].p[1];
                od[l, 2] = line[l].p[2];
            }
            return od;
        }

        /// <summary>
        /// Works like getOdds, but each row first refreshes p through text2Odds.
        /// </summary>
        public int[,] getTextOdds()
        {
            int[,] od = new int[length, 3];
            for (int l = 0; l < length; l++)
            {
                line[l].text2Odds();
                od[l, 0] = line[l].p[0];
                od[l, 1] = line[l].p[1];
                od[l, 2] = line[l].p[2];
            } 
            return od;
        }


        /// <summary>
        /// Adds one new PiLine per row of odds at 30 px steps, on top of any existing child
        /// controls; length is left as it is.
        /// </summary>
        public void setOdds(ref int[,] odds)
        {
            for (int l = 0; l < odds.GetLength(0); l++)
            {
                line[l] = new PiLine();
                line[l].Location = new System.Drawing.Point(0, 1 + l * 30);
                Controls.Add(line[l]);
                line[l].setOdds(odds[l, 0], odds[l, 1], odds[l, 2]);
            }
        }



        /// <summary>
        /// length is set before the null check, so it changes even when there is no dataset.
        /// </summary>
        public void fillOdds(int l,int gameCode)
        {
            length = l;
            if (tyota == null)
                return;
            line = new PiLine[length];
            int[] kofl;
            int[] inetOdds=null;
            // A failed download leaves inetOdds null, and rows then rely on the dataset alone.
            if ((gameCode==96 || gameCode==60) )
            {
                try
                {
                    sideClasses.totozilaUpdate.SUpdate inet = new sideClasses.totozilaUpdate.SUpdate();
                    inetOdds = inet.getOdds();
                }
                catch { }
            }
            // The control is hidden during the rebuild, and its earlier visibility is restored at
            // the end. Disposing a child removes it from Controls, so the loop runs from the end
            // to keep the indices valid.
            bool vis = this.Visible;
            this.Visible = false;
            for (int c = Controls.Count - 1; c > -1; c--) Controls[c].Dispose();
            Controls.Clear();
            for (int j = 0; j < length; j++)
            {
                kofl = null;
                line[j] = new PiLine();
                line[j].Location = new System.Drawing.Point(0, 1 + j * 30);
                Controls.Add(line[j]);
                line[j].setBlank();
                // Any exception here, such as a missing dataset row or a null inetOdds, is
                // swallowed and leaves the row blank with kofl null.
                try
                {
                    if (j < l)
                    {
                        int code0=-1;
                        int code1=-1;
                        // Each game code reads its own table; any other code leaves both codes at
                        // -1, and the lookup then matches only rows carrying those values.
                        if (gameCode == 88)
                        {
                            code0 = ((totozilaUpdate.DMachzor.totoTekoRow)(tyota.totoTeko.Rows[j])).code0;
                            code1 = ((totozilaUpdate.DMachzor.totoTekoRow)(tyota.totoTeko.Rows[j])).code1;
                        }
                        if (gameCode == 87)
                        {
                            code0 = ((totozilaUpdate.DMachzor.toto15Row)(tyota.toto15.Rows[j])).code0;
                            code1 = ((totozilaUpdate.DMachzor.toto15Row)(tyota.toto15.Rows[j])).code1;
                        }
                        if (gameCode == 96||gameCode==60)
                        {
                            code0 = ((totozilaUpdate.DMachzor.toto166Row)(tyota.toto166.Rows[j])).code0;
                            code1 = ((totozilaUpdate.DMachzor.toto166Row)(tyota.toto166.Rows[j])).code1;
                        }
                        if (gameCode == 86)
                        {
                            code0 = ((totozilaUpdate.DMachzor.toto14Row)(tyota.toto14.Rows[j])).code0;
                            code1 = ((totozilaUpdate.DMachzor.toto14Row)(tyota.toto14.Rows[j])).code1;
                        }
                        // A DataTable.Select filter such as "code0=12 AND code1=34"; only the
                        // first match is used.
                        string exp = "code0=" + code0.ToString() + " AND code1=" + code1.ToString();
                        totozilaUpdate.DMachzor.winnerrRow[] foo = (totozilaUpdate.DMachzor.winnerrRow[])(tyota.winnerr.Select(exp));
                        // Without a match, codes 60 and 96 show the downloaded odds instead, three
                        // per row starting at j*3, so row 2 reads indices 6, 7 and 8.
                        if (foo.Length > 0)
                        {
                            totozilaUpdate.DMachzor.winnerrRow row1 = foo[0];
                            float[] check = new float[3] { Convert.ToSingle(row1.מכפיל_בית), Convert.ToSingle(row1.מכפיל_תיקו), Convert.ToSingle(row1.מכפיל_חוץ) };
                            kofl = OddsCalc.kofl2histabrot(check);
                            line[j].setOdds(kofl[0], kofl[1], kofl[2]);
                        }
                        else if (gameCode == 96 || gameCode == 60) line[j].setOdds(inetOdds[(j * 3) + 0], inetOdds[(j * 3) + 1], inetOdds[(j * 3) + 2]);
                    }
                }
                catch { }
                // When no dataset odds were found, the downloaded triple is used for ranking if
                // its sum is positive. Otherwise the row is skipped and its seder entries keep
                // their earlier values.
                if (kofl==null)
                {
                    if (inetOdds != null && (inetOdds[(j*3)+0]+inetOdds[(j*3)+1]+inetOdds[(j*3)+2])>0)
                    {
                        kofl = new int[3];
                        kofl[0] = inetOdds[(j * 3) + 0];
                        kofl[1] = inetOdds[(j * 3) + 1];
                        kofl[2] = inetOdds[(j * 3) + 2];

                    }
                    else continue;
                }

                // Ranks the three odds, highest first, into codes 1, 2 and 4; ties go to the lower
                // index, so {40, 40, 20} gives {1, 2, 4} and {20, 50, 30} gives {2, 4, 1}.
                if (kofl[0] >= kofl[1] && kofl[0] >= kofl[2])
                {
                    seder[j, 0] = 1;
                    if (kofl[1] >= kofl[2])
                    {
                        seder[j,1] = 2;
                        seder[j,2] = 4;
                    }
                    else
                    {
                        seder[j,1] = 4;
                        seder[j,2] = 2;
                    }
                    
                }
                
                else if (kofl[1] >= kofl[0] && kofl[1] >= kofl[2])
                {
                    seder[j,0] = 2;
                    if (kofl[0] >= kofl[2])
                    {
                        seder[j,1] = 1;
                        seder[j,2] = 4;
                    }
                    else
                    {
                        seder[j,1] = 4;
                        seder[j,2] = 1;
                    }
                    
                }
                else
                {
                    seder[j,0] = 4;
                    if (kofl[0] >= kofl[1])
                    {
                        seder[j,1] = 1;
                        seder[j,2] = 2;
                    }
                    else
                    {
                        seder[j,1] = 2;
                        seder[j,2] = 1;
                    }
                    
                }


            }
            this.Visible = vis;
        }
        /// <summary>
        /// Same as the overload, but reads the fields set by `setFt`. Online odds are fetched for
        /// codes 60 and 96, as there.
        /// </summary>
        public void fillOdds()
        {
            // The row count is read once, on this thread, before the UI work is queued.
            int l = length;
            if (tyota == null)
                return;
            int[] kofl;
            int[] inetOdds = null;
            // The download runs here on the background thread, so the UI thread never waits for
            // it.
            if ((gameCode == 60 || gameCode == 96))
            {
                try
                {
                    sideClasses.totozilaUpdate.SUpdate inet = new sideClasses.totozilaUpdate.SUpdate();
                    inetOdds = inet.getOdds();
                }
                catch { }
            }
            // The rows are this table's controls: they are made and shown on its own thread.
            BeginInvoke((MethodInvoker)delegate
            {
                line = new PiLine[length];
                bool vis = this.Visible;
                this.Visible = false;
                for (int c = Controls.Count - 1; c > -1; c--) Controls[c].Dispose();
                Controls.Clear();
                for (int j = 0; j < length; j++)
                {
                    kofl = null;
                    line[j] = new PiLine();
                    line[j].Location = new System.Drawing.Point(0, 1 + j * 30);
                    Controls.Add(line[j]);
                    line[j].setBlank();
                    try
                    {
                        if (j < l)
                        {
                            int code0 = -1;
                            int code1 = -1;
                            // Here the teko table is chosen by a row count of 33 rather than by
                            // game code 88; the other tables follow the game code as in the
                            // overload.
                            if (length == 33)
                            {
                                code0 = ((totozilaUpdate.DMachzor.totoTekoRow)(tyota.totoTeko.Rows[j])).code0;
                                code1 = ((totozilaUpdate.DMachzor.totoTekoRow)(tyota.totoTeko.Rows[j])).code1;
                            }
                            if (gameCode == 87)
                            {
                                code0 = ((totozilaUpdate.DMachzor.toto15Row)(tyota.toto15.Rows[j])).code0;
                                code1 = ((totozilaUpdate.DMachzor.toto15Row)(tyota.toto15.Rows[j])).code1;
                            }
                            if (gameCode == 96 || gameCode == 60)
                            {
                                code0 = ((totozilaUpdate.DMachzor.toto166Row)(tyota.toto166.Rows[j])).code0;
                                code1 = ((totozilaUpdate.DMachzor.toto166Row)(tyota.toto166.Rows[j])).code1;
                            }
                            if (gameCode == 86)
                            {
                                code0 = ((totozilaUpdate.DMachzor.toto14Row)(tyota.toto14.Rows[j])).code0;
                                code1 = ((totozilaUpdate.DMachzor.toto14Row)(tyota.toto14.Rows[j])).code1;
                            }
                            string exp = "code0=" + code0.ToString() + " AND code1=" + code1.ToString();
                            totozilaUpdate.DMachzor.winnerrRow[] foo = (totozilaUpdate.DMachzor.winnerrRow[])(tyota.winnerr.Select(exp));
                            if (foo.Length > 0)
                            {
                                totozilaUpdate.DMachzor.winnerrRow row1 = foo[0];
                                float[] check = new float[3] { Convert.ToSingle(row1.מכפיל_בית), Convert.ToSingle(row1.מכפיל_תיקו), Convert.ToSingle(row1.מכפיל_חוץ) };
                                kofl = OddsCalc.kofl2histabrot(check);
                                line[j].setOdds(kofl[0], kofl[1], kofl[2]);
                            }
                            else if (gameCode == 60 || gameCode == 96) line[j].setOdds(inetOdds[(j * 3) + 0], inetOdds[(j * 3) + 1], inetOdds[(j * 3) + 2]);
                        }
                    }
                    catch { }
                    if (kofl == null)
                    {
                        if (inetOdds != null && (inetOdds[(j * 3) + 0] + inetOdds[(j * 3) + 1] + inetOdds[(j * 3) + 2]) > 0)
                        {
                            kofl = new int[3];
                            kofl[0] = inetOdds[(j * 3) + 0];
                            kofl[1] = inetOdds[(j * 3) + 1];
                            kofl[2] = inetOdds[(j * 3) + 2];

                        }
                        else continue;
                    }

                    if (kofl[0] >= kofl[1] && kofl[0] >= kofl[2])
                    {
                        seder[j, 0] = 1;
                        if (kofl[1] >= kofl[2])
                        {
                            seder[j, 1] = 2;
                            seder[j, 2] = 4;
                        }
                        else
                        {
                            seder[j, 1] = 4;
                            seder[j, 2] = 2;
                        }

                    }

                    else if (kofl[1] >= kofl[0] && kofl[1] >= kofl[2])
                    {
                        seder[j, 0] = 2;
                        if (kofl[0] >= kofl[2])
                        {
                            seder[j, 1] = 1;
                            seder[j, 2] = 4;
                        }
                        else
                        {
                            seder[j, 1] = 4;
                            seder[j, 2] = 1;
                        }

                    }
                    else
                    {
                        seder[j, 0] = 4;
                        if (kofl[0] >= kofl[1])
                        {
                            seder[j, 1] = 1;
                            seder[j, 2] = 2;
                        }
                        else
                        {
                            seder[j, 1] = 2;
                            seder[j, 2] = 1;
                        }

                    }


                }
                // Visibility is restored inside the queued work, after all rows exist.
                this.Visible = vis;
            });
        }



    }
}
