/*
 * Represents one game row of a betting ticket: three outcome buttons, a game control and a team
 * label, backed by the order array that records which outcomes were picked and in what sequence.
 * Clicks and keys flow into lxInsert, dBase, setK and setB. These change order, db, fix and b,
 * call orderView or refresh to push that state into the child controls, and notify the owning
 * MasterTable through fixOrder, markB and count. getZ and getZ333 read order back as outcome
 * bitmasks. save and load write and read the same field sequence on a shared stream, while next,
 * pre and setFocus move the highlighted row across mt.line.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace zennoLin.toto
{
    /// <summary>
    /// UserControl Toto Ticket betLine
    /// </summary>
    [Serializable]
    public class GLine : UserControl
    {
        /// <summary>
        /// save  a GLine
        /// </summary>
        /// <param name="stream"></param>
        /// <param name="formater"></param>
        internal void save(Stream stream, IFormatter formater)
        {
            // The fields after order must be read back by load in exactly this sequence: num, b,
            // db, pinned, fix, then the team text.
            formater.Serialize(stream, this.order);
            // The writer is not disposed, because disposing a BinaryWriter closes its underlying
            // stream, which the caller still holds.
            System.IO.BinaryWriter writer = new BinaryWriter(stream);
            writer.Write(this.num);
            writer.Write(this.b);
            writer.Write(this.db);
            writer.Write(this.pinned);
            writer.Write(this.fix);
            writer.Write(this.lteam.Text);
        }

        /// <summary>
        /// static method to store the team label backcolor
        /// </summary>
        /// <param name="c"></param>
        internal static void setLTeamColor(Color c)
        {
            // Only lines constructed or loaded after this call pick up the colour; labels that
            // already exist keep theirs.
            lTeamColor = c;
        }

        /// <summary>
        /// load GLine from stream
        /// </summary>
        /// <param name="stream"></param>
        /// <param name="formater"></param>
        internal void load(Stream stream, IFormatter formater)
        {
            // Reads in the same sequence that save wrote, so any change to one side must be
            // mirrored in the other.
            this.order = (byte[])formater.Deserialize(stream);
            System.IO.BinaryReader reader = new BinaryReader(stream);
            this.num = reader.ReadInt32();
            this.b = reader.ReadInt32();
            this.db = reader.ReadBoolean();
            this.pinned = reader.ReadBoolean();
            this.fix = reader.ReadBoolean();
            this.lteam.BackColor = GLine.lTeamColor;
            // Tags are copied to the children directly without mt.markB, so loading does not
            // re-notify the table of the tag.
            this.gameCtrl1.tag = this.b;
            this.l1.tag = this.b;
            this.l2.tag = this.b;
            this.lx.tag = this.b;
            this.lteam.Text = reader.ReadString();
            // Setting sidori to -1 makes orderView see a change for every picked outcome, so each
            // picked button gets its k and sidori recomputed.
            l1.sidori = -1;
            lx.sidori = -1;
            l2.sidori = -1;
            this.gameCtrl1.d = db;
            l1.d = db;
            l2.d = db;
            lx.d = db;
            // orderView clears db again if the restored order has fewer than three picks, and it
            // sets pinned from the game control, which the next lines then override with the
            // stored fix.
            orderView();
            this.gameCtrl1.k = fix;
            // The pinned value read from the stream is discarded: after loading, pinned follows
            // fix, and only buttons with a pick position show k.
            pinned = fix;
            l1.k = fix && l1.sidori > 0;
            l2.k = fix && l2.sidori > 0;
            lx.k = fix && lx.sidori > 0;
            refresh();
        }

        /// <summary>
        /// set enabled for keyboard input
        /// it turns the button background color to light green
        /// </summary>
        /// <param name="on"></param>
        internal void setInput(bool on)
        {
            // Light green marks keyboard input as on; white restores the same unhighlighted look
            // that setFocus uses.
            if (on)
            {
                l1.BackColor = Color.LightGreen;
                lx.BackColor = Color.LightGreen;
                l2.BackColor = Color.LightGreen;
            }
            else
            {
                l1.BackColor = Color.White;
                lx.BackColor = Color.White;
                l2.BackColor = Color.White;
            }
        }

        /// <summary>
        /// membars
        /// </summary>
        private MasterTable mt;
        /// <summary>
        /// Set only by setFocus; it marks the row whose buttons are highlighted, so the next
        /// setFocus can find that row and clear it.
        /// </summary>
        internal bool fucosed;
        /// <summary>
        /// One-based row number, shown on the game control and used by next and pre, which assume
        /// this row sits at mt.line[num - 1].
        /// </summary>
        internal int num;
        /// <summary>
        /// Whether the row is fixed; while true, mouse clicks on the tag cells are ignored. pin()
        /// toggles it together with pinned.
        /// </summary>
        internal bool fix;
        internal bool pinned;
        /// <summary>
        /// Selected tag, 0 to 3, used as an index into GameCtrl.tagColor and tagBrush; 0 also
        /// serves as the cleared state.
        /// </summary>
        internal int b;
        /// <summary>
        /// Double-base flag: dBase only turns it on when three picks exist, and orderView turns it
        /// off when fewer remain.
        /// </summary>
        internal bool db;
        private Color[] Colors = { Color.Maroon, Color.DarkSlateBlue, Color.DarkGreen };
        /// <summary>
        /// order picked odds: 1 is 1, X is 2, 2 is 4
        /// </summary>
        internal byte[] order = new byte[4];

        /// <summary>
        /// Constructur
        /// </summary>
        public GLine()
        {
            // This form leaves mt unset and gameCtrl1 without its owning line, so only rows built
            // by the two-argument constructor can handle input, which goes through mt and
            // gameCtrl1.gline.
            InitializeComponent();
            lteam.BackColor = lTeamColor;
            lteam.ForeColor = Color.Black;
        }


        /// <summary>
        /// Z from   Z
        /// police can changethe orders
        /// after pick order: home,away,draw adds are permited
        /// </summary>
        /// <param name="z"></param>
        /// <returns></returns>
        public byte getZ333(byte z)
        {
            // Treats z as a bitmask of pick positions (1 = first, 2 = second, 4 = third) and
            // returns the bitmask of the outcomes picked at those positions. The picked values 1,
            // 2 and 4 each appear at most once, so their sum equals their bitwise OR and stays at
            // or below 7.
            int i;
            // Zeroes every slot past the pick count, so stale picks never enter the sums below;
            // calling this method therefore writes to order.
            for (i = order[0] + 1; i < 4; i++) { order[i] = 0; }
            // With fewer than three picks there is no third position, so z = 4 yields 0.
            if (order[0] < 3)
                if (z == 4)
                    return 0;
            // Under double base this method never reports the third position on its own.
            if (db)
                if (z == 4)
                    return 0;
            switch (z)
            {
                case 1: return order[1];
                case 2: return order[2];
                case 4: return order[3];
                // Example: order {3, 2, 4, 1} gives 2 + 4 = 6 normally and 7 with double base.
                case 3:
                    if (db)
                        return (byte)(order[1] + order[2] + order[3]);
                    else return ((byte)(order[1] + order[2]));
                // With the same order {3, 2, 4, 1}, z = 5 gives 2 + 1 = 3 normally, but only the
                // first pick, 2, with double base.
                case 5:
                    if (db)
                        return order[1];
                    else return (byte)(order[1] + order[3]);
                // With double base, positions 2 and 3 report only the third pick.
                case 6:
                    if (db)
                        return order[3];
                    else return (byte)(order[2] + order[3]);
                case 7: return (byte)(order[1] + order[2] + order[3]);
            }
            return 0;
        }

        /// <summary>
        /// Uses the same position-to-outcome mapping as getZ333, except that double base merges
        /// positions 1 and 2, so z = 1 and z = 2 both return the first two picks together, and z =
        /// 4 still returns the third pick. Example: order {3, 1, 4, 2} with double base gives 1 + 4
        /// = 5 for z = 1 or z = 2.
        /// </summary>
        public byte getZ(byte z)
        {
            int i;
            // Like getZ333, this loop zeroes slots past the count, so reading a value also writes
            // to order.
            for (i = order[0] + 1; i < 4; i++) { order[i] = 0; }
            if (order[0] < 3)
                if (z == 4)
                    return 0;
            switch (z)
            {
                case 1: if (db) return (byte)(order[1] + order[2]);
                    else return order[1];
                case 2: if (db) return (byte)(order[2] + order[1]);
                    else return order[2];
                case 4: return order[3];
                case 3:
                    if (db)
                        return (byte)(order[1] + order[2] + order[3]);
                    else return ((byte)(order[1] + order[2]));
                case 5:
                    if (db)
                        return order[1];
                    else return (byte)(order[1] + order[3]);
                case 6:
                    if (db)
                        return order[3];
                    else return (byte)(order[2] + order[3]);
                case 7:
                    return (byte)(order[1] + order[2] + order[3]);
            }
            return 0;
        }

        /// <summary>
        /// constructor set mt! and num as identyfier
        /// </summary>
        /// <param name="mt"></param>
        /// <param name="num"></param>
        public GLine(MasterTable mt, int num)
        {
            // mt and num are stored before anything else, because lxInsert, setB and focus
            // movement all go through mt.
            this.mt = mt;
            this.num = num;
            InitializeComponent();
            lteam.BackColor = lTeamColor;
            lteam.ForeColor = Color.Black;
            // Links the game control back to this row so that its key handlers can call setK,
            // dBase, lxInsert, next and pre.
            gameCtrl1.gline = this;
            gameCtrl1.num = num;
            gameCtrl1.Text = num.ToString();

            this.order[0] = 0;
            this.fix = false;
            l1.Text = "1";
            lx.Text = "X";
            l2.Text = "2";


            // Clicking the team label opens a statistics page in a browser.
            lteam.Click += new EventHandler(lteam_Click);
        }

        /// <summary>
        /// designer sets nothing    
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.ToolTip toolTip1;
        internal System.Windows.Forms.Label lteam;
        internal GameCtrl gameCtrl1;
        private xButt l1;
        private xButt lx;
        private xButt l2;

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.lteam = new System.Windows.Forms.Label();
            this.l1 = new xButt();
            this.lx = new xButt();
            this.l2 = new xButt();
            this.gameCtrl1 = new zennoLin.toto.GameCtrl();
            this.SuspendLayout();
            // 
            // lteam
            // 
            this.lteam.BackColor = System.Drawing.SystemColors.Info;
            this.lteam.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lteam.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lteam.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.lteam.ForeColor = System.Drawing.Color.Blue;
            this.lteam.Location = new System.Drawing.Point(170, 1);
            this.lteam.Name = "lteam";
            this.lteam.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lteam.Size = new System.Drawing.Size(142, 29);
            this.lteam.TabIndex = 5;
            this.lteam.Text = "הפועל - מכבי";
            this.lteam.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.toolTip1.SetToolTip(this.lteam, "הקלק בכדי לקבל סטטיסטיקה של הקבוצות");
            // 
            // l1
            // 
            this.l1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.l1.Location = new System.Drawing.Point(64, 0);
            this.l1.Name = "l1";
            this.l1.Size = new System.Drawing.Size(32, 30);
            this.l1.TabIndex = 4;
            this.l1.Click += new System.EventHandler(this.l1_Click);
            // 
            // lx
            // 
            this.lx.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lx.Location = new System.Drawing.Point(32, 0);
            this.lx.Name = "lx";
            this.lx.Size = new System.Drawing.Size(32, 30);
            this.lx.TabIndex = 1;
            this.lx.Click += new System.EventHandler(this.lx_Click);
            // 
            // l2
            // 
            this.l2.Cursor = System.Windows.Forms.Cursors.Hand;
            this.l2.Location = new System.Drawing.Point(0, 0);
            this.l2.Name = "l2";
            this.l2.Size = new System.Drawing.Size(32, 30);
            this.l2.TabIndex = 0;
            this.l2.Click += new System.EventHandler(this.l2_Click);
            // 
            // gameCtrl1
            // 
            this.gameCtrl1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.gameCtrl1.ForeColor = System.Drawing.Color.White;
            this.gameCtrl1.Location = new System.Drawing.Point(97, 0);
            this.gameCtrl1.Name = "gameCtrl1";
            this.gameCtrl1.Size = new System.Drawing.Size(72, 30);
            this.gameCtrl1.TabIndex = 3;
            this.toolTip1.SetToolTip(this.gameCtrl1, "הקלק ק-קבוע, כ-בסיס כפול, א-ד בתים");
            this.gameCtrl1.MouseUp += new System.Windows.Forms.MouseEventHandler(this.gameCtrl1_MouseUp);
            // 
            // GLine
            // 
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.l2);
            this.Controls.Add(this.lx);
            this.Controls.Add(this.l1);
            this.Controls.Add(this.lteam);
            this.Controls.Add(this.gameCtrl1);
            this.Name = "GLine";
            this.Size = new System.Drawing.Size(312, 30);
            this.ResumeLayout(false);

        }

        #endregion
        /// <summary>
        /// remove the order at idx and shift the following ones down
        /// </summary>
        /// <param name="idx"></param>
        private void orderRemove(int idx)
        {
            // Shifts the later picks down one slot and zeroes each vacated slot. Example: {2, 2,
            // 1, 0} with idx 1 becomes {1, 1, 0, 0}.
            for (int i = idx + 1; i < 4; i++)
            {
                this.order[i - 1] = this.order[i];
                this.order[i] = 0;
            }
            // idx must come from a search within 1..order[0], since decrementing a zero count
            // wraps the byte to 255.
            this.order[0]--;
        }

        /// <summary>
        /// set all orders to blank
        /// </summary>
        internal void setBlanke()
        {
            // Resets only the data; the child controls keep showing the old picks and tag until
            // clear, or orderView and refresh, update them.
            this.order[0] = 0;
            this.order[1] = 0;
            this.order[2] = 0;
            this.order[3] = 0;
            this.b = 0;
        }

        /// <summary>
        /// obvios:  refresh the graphic screen  
        /// </summary>

        private void orderView()
        {
            // Double base needs three picks, so losing one turns it off and repaints every child.
            if (this.order[0] < 3 && this.db)
            {
                this.db = false;
                this.gameCtrl1.d = false;
                this.l1.d = false;
                this.lx.d = false;
                this.l2.d = false;
                refresh();
            }
            // lSize mirrors the pick count, and GameCtrl colours its left strip from it.
            this.gameCtrl1.lSize = order[0];
            // IndexOf searches only order[1..count] and returns the array index, so each button's
            // sidori is its pick position (1 to 3), or -1 if that outcome is not picked. The three
            // blocks below handle value 4 (l2), value 2 (lx) and value 1 (l1).
            int i = Array.IndexOf<byte>(order, 4, 1, order[0]);
            bool g_k = gameCtrl1.k;
            // Each block sets the game control's k to whether there is exactly one pick and it is
            // this outcome. Once a block has changed k from its value on entry (g_k), l2_set makes
            // the later blocks leave k alone.
            gameCtrl1.k = (order[0] == 1 && i == 1);
            bool l2_set = (g_k != gameCtrl1.k);
            // A button is updated and repainted only when its position changed.
            if (i != l2.sidori)
            {
                l2.sidori = i;
                l2.k = (order[0] == 1 && i == 1);
                l2.Refresh();
            }
            i = Array.IndexOf<byte>(order, 2, 1, order[0]);
            if (!l2_set)
                gameCtrl1.k = (order[0] == 1 && i == 1);
            l2_set = (g_k != gameCtrl1.k);
            if (i != lx.sidori)
            {
                lx.k = (order[0] == 1 &&   i == 1);
                lx.sidori = i;
                lx.Refresh();
            }
            i = Array.IndexOf<byte>(order, 1, 1, order[0]);
            if (!l2_set)
                gameCtrl1.k = (order[0] == 1 && i == 1);

            if (i != l1.sidori)
            {
                l1.k = (order[0] == 1 && i == 1);
                l1.sidori = i;
                l1.Refresh();
            }
            if (g_k != gameCtrl1.k)
                this.gameCtrl1.Refresh();
            // The buttons follow the game control: all are cleared when it is not pinned, and
            // otherwise every picked button is marked.
            if (gameCtrl1.k == false)
            {
                if (l1.k)
                {
                    l1.k = false;
                    l1.Refresh();
                }
                if (lx.k)
                {
                    lx.k = false;
                    lx.Refresh();
                }
                if (l2.k)
                {
                    l2.k = false;
                    l2.Refresh();
                }
            }
            else
            {
                if (l1.sidori  > 0)
                {
                    if (!l1.k)
                    {
                        l1.k = true;
                        l1.Refresh();
                    }
                }
                if (lx.sidori  > 0)
                {
                    if (!lx.k)
                    {
                        lx.k = true;
                        lx.Refresh();
                    }
                }
                if (l2.sidori  > 0)
                {
                    if (!l2.k)
                    {
                        l2.k = true;
                        l2.Refresh();
                    }
                }
            }
            this.gameCtrl1.lSize = order[0];
            // pinned mirrors the game control here, but fix is not touched, so the mouse lock on
            // the tags stays as it was.
            pinned = gameCtrl1.k;
            
        }

        /// <summary>
        /// event hendlers....
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void l2_Click(object sender, EventArgs e)
        {
            // The buttons are laid out right to left: l2 at x 0 inserts value 4, lx at x 32
            // inserts value 2, and l1 at x 64 inserts value 1.
            lxInsert(4);
         }
        private void lx_Click(object sender, EventArgs e)
        {
              lxInsert(2);
        }

        /// <summary>
        /// magic to encounder add ppull out order and control fix
        /// </summary>
        /// <param name="x"></param>
        internal void lxInsert(byte x)
        {
            // Toggles outcome x in order: if x is already picked, it is removed and the later
            // picks shift down; otherwise it is appended at order[0] + 1. Example: from {0, 0, 0,
            // 0}, x = 2 gives {1, 2, 0, 0}; then x = 1 gives {2, 2, 1, 0}; then x = 2 again gives
            // {1, 1, 0, 0}.
            int i = Array.IndexOf<byte>(order, x, 1, this.order[0]);
            if (i > 0)
            {
                this.orderRemove(i);
                // The table is told through fixOrder only when the row goes from picked to empty,
                // or from empty to one pick.
                if (this.order[0] == 0) mt.fixOrder(num);
            }
            else
            {
                // With the values 1, 2 and 4, the append branch can't run at count 3, because all
                // three values are then present and take the removal branch.
                this.order[0]++;
                this.order[order[0]] = x;
                if (this.order[0] == 1) mt.fixOrder(num);
            }
            // The display, the totals and the focus are updated after every toggle, in that
            // sequence.
            this.orderView();
            mt.count();
            setFocus();
        }
        /// <summary>
        /// 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void l1_Click(object sender, EventArgs e)
        {
            lxInsert(1);
        }

        /// <summary>
        /// Derecated
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void button1_Click(object sender, EventArgs e)
        {
            if (fix) return;
            if (b != 0)
            {
                b = 0;
            }
        }

        /// <summary>
        /// B2 Event
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void button2_Click(object sender, EventArgs e)
        {
            if (fix) return;
            if (b != 1)
            {
                b = 1;
            }
        }
        private void button3_Click(object sender, EventArgs e)
        {
            if (fix) return;
            if (b != 2)
            {
                b = 2;
            }
        }

        internal void dBase()
        {
            // Double base is only available when all three outcomes are picked; with fewer picks
            // the call does nothing.
            if (order[0] < 3)
                return;
            this.db = !this.db;
            // orderView leaves db as toggled because the count is at least 3; the children then
            // take the new value, and mt.count recomputes the totals.
            orderView();
            if (gameCtrl1.d != db)
            {
                this.gameCtrl1.d = db;
                l1.d = db;
                l2.d = db;
                lx.d = db;
                refresh();
                mt.count();
            }
        }
        /// <summary>
        /// fixing mechanizem
        /// event after orderview because pinned means all is on  in z_kind
        /// and kind is also displayed
        /// </summary>
        private void pin()
        {
            // Toggles pinned and copies it into fix, so fix follows the pin state; mt.count then
            // recomputes with the new state.
            pinned = !pinned;
            fix = pinned;
            mt.count();
        }
        /// <summary>
        /// event  set b to 0
        /// because next there are orders event redraw
        /// </summary>
        internal void resetB()
        {
            // Unlike setB, this clears the tag without calling mt.markB or mt.count, and only
            // repaints.
            this.b = 0;
            gameCtrl1.tag = 0;
            l1.tag = 0;
            lx.tag = 0;
            l2.tag = 0;
            refresh();
        }
        /// <summary>
        /// magical event refresh BetLine
        /// </summary>
        private void refresh()
        {
            // Repaints the game control and all three buttons synchronously, so the new state
            // shows at once.
            this.gameCtrl1.Refresh();
            this.lx.Refresh();
            this.l1.Refresh();
            this.l2.Refresh();
        }
        /// <summary>
        /// no input detect
        /// set all on if reach fix
        /// because pin depends on k and there fore fix if pin
        /// </summary>
        internal void setK()
        {
            // Pinning needs at least two picks; with fewer the call does nothing. Otherwise it
            // toggles the game control's k and, through pin, both pinned and fix, and each picked
            // button then shows the new pinned value.
            if (order[0] < 2)
                return;
            gameCtrl1.k = !gameCtrl1.k;
            pin();
            if (l1.sidori > 0)
            {
                l1.k = this.pinned;
                l1.Refresh();
            }
            if (l2.sidori > 0)
            {
                l2.k = this.pinned;
                l2.Refresh();
            }
            if (lx.sidori > 0)
            {
                lx.k = this.pinned;
                lx.Refresh();
            }
            mt.count();
            gameCtrl1.Refresh();
        }

        /// <summary>
        /// detect mouse input on the areas of the game control
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void gameCtrl1_MouseUp(object sender, MouseEventArgs e)
        {
            // Hit areas use the game control's own coordinates and match OnPaint at its width of
            // 72: in the top row (y below 16), the pin box spans x 24 to 35 and the double-base
            // box spans x 36 to 47.
            if (e.X >= 24 && e.X < 36 && e.Y < 16)
            {
                setK();
                return;
            }
            if (e.X >= 36 && e.X < 48 && e.Y < 16)
                dBase();
            // While the row is fixed, only the two top boxes respond and the tag cells are locked.
            if (fix) return;
            // In the bottom row, four 12-pixel cells starting at x 24 select tags 0 to 3, and
            // clicking the active tag returns it to 0. Example: a click at x 50, y 20 with b = 2
            // falls in cell 2 and gives b = 0.
            if (e.X >= 24 && e.X < 72 && e.Y > 15)
            {
                if (e.X >= 24 && e.X < 36 && e.Y > 15)
                {
                    if (b == 0)
                    {

                        b = 0;
                    }
                    else
                    {

                        b = 0;
                    }
                }
                if (e.X >= 36 && e.X < 48 && e.Y > 15)
                {
                    if (b == 1)
                    {

                        b = 0;
                    }
                    else
                    {

                        b = 1;
                    }
                }
                if (e.X >= 48 && e.X < 60 && e.Y > 15)
                {
                    if (b == 2)
                    {

                        b = 0;
                    }
                    else
                    {

                        b = 2;
                    }
                }
                if (e.X >= 60 && e.X < 72 && e.Y > 15)
                {
                    if (b == 3)
                    {

                        b = 0;
                    }
                    else
                    {

                        b = 3;
                    }
                }
                // Any click in this area reaches setB, which pushes b to the children and the
                // table.
                setB(b);
            }


        }

        internal void setB(int b)
        {
            // Copies the tag to the row and to each child so they paint its colour, then lets the
            // table record it with markB and recount before repainting.
            this.b = b;
            gameCtrl1.tag = b;
            l1.tag = b;
            lx.tag = b;
            l2.tag = b;
            mt.markB(b);
            mt.count();
            refresh();
        }
        /// <summary>
        /// public simple clear event
        /// </summary>
        internal void clear()
        {
            // Resets only what the children display; order and b are left as they are, so pair
            // this with setBlanke to empty the row fully.
            gameCtrl1.sidori = 0;
            gameCtrl1.k = false;
            gameCtrl1.d = false;
            gameCtrl1.tag = 0;
            gameCtrl1.lSize = 0;
            l1.k = false;
            l2.k = false;
            lx.k = false;
            l1.d = false;
            l2.d = false;
            lx.d = false;
            l1.tag = 0;
            l2.tag = 0;
            lx.tag = 0;
            l1.sidori = 0;
            lx.sidori = 0;
            l2.sidori = 0;
            refresh(); //refresh display update display
        }

        /// <summary>
        /// statistic event
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lteam_Click(object sender, EventArgs e)
        {
            // Starts a browser process at a fixed address; nothing from this row is passed to it.
            System.Diagnostics.Process.Start("iexplore.exe", "http://stats.betradar.com/s4/?clientid=CLIENT_ID#2_1");

        }

        /// <summary>
        ///  GUI application design focus
        ///  reset GUI input on all the other gameLines
        /// </summary>
        internal void setFocus()
        {
            // If this row already holds the highlight, only keyboard focus is restored.
            if (this.fucosed)
            {
                gameCtrl1.Focus();
                return;
            }
            // Clears the highlight on every row flagged fucosed, so at most one row stays
            // highlighted as long as focus changes come through here.
            for (int i = 0; i < mt.length; i++)
            {
                if (mt.line[i].fucosed)
                {
                    mt.line[i].l1.BackColor = Color.White;
                    mt.line[i].l1.BorderStyle = BorderStyle.None;


                    mt.line[i].lx.BackColor = Color.White;
                    mt.line[i].lx.BorderStyle = BorderStyle.None;

                    mt.line[i].l2.BackColor = Color.White;
                    mt.line[i].l2.BorderStyle = BorderStyle.None;
                    mt.line[i].fucosed = false;
                }
            }
            l1.BackColor = System.Drawing.SystemColors.Info;
            l1.BorderStyle = BorderStyle.FixedSingle;
            lx.BackColor = System.Drawing.SystemColors.Info;
            lx.BorderStyle = BorderStyle.FixedSingle;
            l2.BackColor = System.Drawing.SystemColors.Info;
            l2.BorderStyle = BorderStyle.FixedSingle;
            // gameCtrl1 takes keyboard focus, so its key handlers now drive this row.
            gameCtrl1.Focus();
            fucosed = true;
        }

        internal void next()
        {
            // Because num is one-based, mt.line[num] is the following row, and past the last row
            // the index wraps to 0. Example: with length 13 and num 13, the index is 0.
            int p = this.num;
            if (p >= mt.length)
                p = 0;
            mt.line[p].setFocus();
        }

        internal void pre()
        {
            // num - 2 is the previous row's index; row 1 wraps to the last row, at index mt.length
            // - 1.
            int p = this.num - 2;
            if (p < 0)
                p = mt.length - 1;
            mt.line[p].setFocus();
        }

        /// <summary>
        ///static color the only
        /// </summary>
        private static Color lTeamColor = Color.LightBlue ;
    }

}
