/*
 * Reads the round's results typed one character a match and turns them into pick masks with parse;
 * count then walks every column in MasterTable.store and tallies how many plain columns hit each
 * number of matches. bOk_Click lists those tallies from all marked matches down to none. parse
 * must succeed before count runs, since count sizes its tallies by the length of the results.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace zennoLin.toto
{
    /// <summary>
    /// Checks the run's columns against the round's results: how many plain columns hit each
    /// number of matches, from all of them down.
    /// </summary>
    public class FCheck : Form
    {
        private IContainer components = null;
        private Label label1;
        internal TextBox tResults;
        internal Button bOk;
        internal ListBox listHits;

        /// <summary>
        /// The title takes FToto's static name and round, which all Toto windows share.
        /// </summary>
        public FCheck(FToto ft)
        {
            InitializeComponent();
            Text = "בדיקת זכיות - " + FToto.name + " " + FToto.machzor;
        }

        private void bOk_Click(object sender, EventArgs e)
        {
            // parse returns null on a wrong length or on any character other than 1, X, x, 3 or 2,
            // and then nothing is counted.
            byte[] results = parse(tResults.Text);
            if (results == null)
            {
                MessageBox.Show("יש להקליד תוצאה לכל אחד מ-" + MasterTable.marked + " המשחקים: 1, X או 2");
                return;
            }
            long[] hits = count(results);
            listHits.Items.Clear();
            // hits has marked + 1 slots, so k runs from every match hit down to none.
            for (int k = MasterTable.marked; k >= 0; k--)
            {
                listHits.Items.Add(k + " פגיעות: " + hits[k] + " טורים");
            }
        }

        /// <summary>
        /// One result a match (1, X or 3 for a draw, 2), spaces ignored, as pick masks; null
        /// unless there is one for each marked match.
        /// </summary>
        internal static byte[] parse(string st)
        {
            st = st.Replace(" ", "");
            if (st.Length != MasterTable.marked) return null;
            byte[] r = new byte[st.Length];
            for (int i = 0; i < st.Length; i++)
            {
                // The character's position in the string picks the mask: 0 ('1') gives 1, 1 to 3
                // ('X', 'x', '3') give 2, and 4 ('2') gives 4.
                int x = "1Xx32".IndexOf(st[i]);
                if (x < 0) return null;
                r[i] = (byte)(x == 0 ? 1 : x == 4 ? 4 : 2);
            }
            return r;
        }

        /// <summary>
        /// hits[k]: the plain columns of the store that hit exactly k of the results. A column
        /// with several picks on a line stands for one plain column a pick, the result's among them.
        /// </summary>
        internal static long[] count(byte[] results)
        {
            // hits[k] adds up over all columns. A column with several triples stands for 3 to the
            // power of their count plain columns, which is why the tallies are long.
            long[] hits = new long[results.Length + 1];
            Store store = MasterTable.store;
            store.initNext();
            while (store.isNextOut())
            {
                Tor t = store.nextTor();
                // h grows, line by line, as the product of (miss + hit·x): h[k] counts the plain
                // columns with k hits over the lines so far. For example, a double that holds the
                // result (hit 1, miss 1) and then a single that misses (hit 0, miss 1) give [1,1]
                // after the first line and [1,1,0] after the second.
                long[] h = new long[results.Length + 1];
                h[0] = 1;
                for (int l = 0; l < results.Length; l++)
                {
                    // hit is 1 when the result's bit is among the line's picks, and miss counts
                    // the picks left over; a triple gives hit 1, miss 2.
                    int hit = (t.b[l] & results[l]) > 0 ? 1 : 0;
                    int miss = FToto.lSum[t.b[l]] - hit;
                    // k runs downward so that h[k-1] still holds the previous line's value when
                    // h[k] uses it. k starts at l + 1, the most hits possible after line l.
                    for (int k = l + 1; k >= 0; k--)
                    {
                        h[k] = h[k] * miss + (k > 0 ? h[k - 1] * hit : 0);
                    }
                }
                for (int k = 0; k < hits.Length; k++) hits[k] += h[k];
            }
            return hits;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.tResults = new System.Windows.Forms.TextBox();
            this.bOk = new System.Windows.Forms.Button();
            this.listHits = new System.Windows.Forms.ListBox();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(8, 8);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(304, 18);
            this.label1.Text = "תוצאות המחזור לפי סדר המשחקים (1, X או 2):";
            // 
            // tResults
            // 
            this.tResults.Font = new System.Drawing.Font("Courier New", 11F);
            this.tResults.Location = new System.Drawing.Point(8, 30);
            this.tResults.Name = "tResults";
            this.tResults.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.tResults.Size = new System.Drawing.Size(224, 24);
            this.tResults.TabIndex = 0;
            // 
            // bOk
            // 
            this.bOk.Location = new System.Drawing.Point(238, 30);
            this.bOk.Name = "bOk";
            this.bOk.Size = new System.Drawing.Size(74, 24);
            this.bOk.TabIndex = 1;
            this.bOk.Text = "בדוק";
            this.bOk.Click += new System.EventHandler(this.bOk_Click);
            // 
            // listHits
            // 
            this.listHits.Location = new System.Drawing.Point(8, 62);
            this.listHits.Name = "listHits";
            this.listHits.Size = new System.Drawing.Size(304, 238);
            this.listHits.TabIndex = 2;
            // 
            // FCheck
            // 
            this.AcceptButton = this.bOk;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(320, 308);
            this.Controls.Add(this.listHits);
            this.Controls.Add(this.bOk);
            this.Controls.Add(this.tResults);
            this.Controls.Add(this.label1);
            this.Name = "FCheck";
            this.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.Text = "בדיקת זכיות";
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
