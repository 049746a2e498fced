/*
 * Fills one list with the run's columns while the constructor builds the window. A Tofes over the
 * window walks the slips, and each slip adds a heading with its number and then one row per
 * column: each line's mask printed by FToto.X12 in a four-wide field, followed by the column's
 * sum.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace zennoLin.toto
{
    /// <summary>
    /// The run's columns slip by slip, a column's picks line by line (1, X, 2 and their sums) and
    /// the plain columns it stands for.
    /// </summary>
    public class FDisplay : Form
    {
        private IContainer components = null;
        internal ListBox listTorim;

        public FDisplay(FToto ft)
        {
            InitializeComponent();
            Text = "טורים - " + FToto.name + " " + FToto.machzor;
            // BeginUpdate holds off redrawing until EndUpdate, so the whole listing repaints once.
            listTorim.BeginUpdate();
            Tofes tofes = new Tofes(ft);
            while (tofes.isNext())
            {
                // nextTofes loads the next slip before its num, onTofes and torim are read.
                tofes.nextTofes();
                listTorim.Items.Add("טופס " + tofes.num);
                for (int i = 0; i < tofes.onTofes; i++)
                {
                    Tor t = tofes.torim[i];
                    string st = "";
                    for (int l = 0; l < t.b.Length; l++)
                    {
                        // Each line's mask shows as its text (3 shows as "1X"), padded to four
                        // characters so the lines align in the fixed-width font.
                        st += FToto.X12[t.b[l]].PadRight(4);
                    }
                    listTorim.Items.Add(st + "(" + t.sum + ")");
                }
            }
            listTorim.EndUpdate();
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
            this.listTorim = new System.Windows.Forms.ListBox();
            this.SuspendLayout();
            // 
            // listTorim
            // 
            this.listTorim.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listTorim.Font = new System.Drawing.Font("Courier New", 9F);
            this.listTorim.HorizontalScrollbar = true;
            this.listTorim.Name = "listTorim";
            this.listTorim.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.listTorim.TabIndex = 0;
            // 
            // FDisplay
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(620, 500);
            this.Controls.Add(this.listTorim);
            this.Name = "FDisplay";
            this.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.Text = "טורים";
            this.ResumeLayout(false);

        }
    }
}
