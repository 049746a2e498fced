using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace zennoLin.lotto
{
    /// <summary>
    /// Printer alignment: edits a printout's horizontal and vertical offsets (and, for the Lotto
    /// 37 printout, the shift of the slip's lower boxes) and saves them to its .prm file. fl may be
    /// null (the Chance window opens it with its own printout).
    /// </summary>
    public class FPrintParam : Form
    {
        private FLoto fl;
        private LPrint lp;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        internal System.Windows.Forms.NumericUpDown numericHorizontal;
        internal System.Windows.Forms.NumericUpDown numericVertical;
        internal System.Windows.Forms.NumericUpDown numericKivotz;
        private System.Windows.Forms.Button bSave;
        private System.ComponentModel.IContainer components = null;

        public FPrintParam(FLoto fl, LPrint lp)
        {
            this.fl = fl;
            this.lp = lp;
            // The spin boxes, with their -1000 to 1000 range, only exist once InitializeComponent
            // has run, so the saved values are set after it.
            InitializeComponent();
            // NumericUpDown throws on a value outside its range, so a saved offset beyond ±1000
            // makes the constructor throw.
            numericHorizontal.Value = lp.horizontal;
            numericVertical.Value = lp.vertical;
            numericKivotz.Value = lp.kivotz;
            // Only the Lotto 37 printout shifts the lower boxes.
            label3.Visible = lp is LPrint34;
            numericKivotz.Visible = lp is LPrint34;
            if (fl != null) Text = Text + " - " + fl.Name;
        }

        private void bSave_Click(object sender, EventArgs e)
        {
            lp.horizontal = (int)numericHorizontal.Value;
            lp.vertical = (int)numericVertical.Value;
            // The lower-box shift is written back even when it is hidden; for other printouts it
            // keeps the value that was read in.
            lp.kivotz = (int)numericKivotz.Value;
            lp.save();
            Close();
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
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.numericHorizontal = new System.Windows.Forms.NumericUpDown();
            this.numericVertical = new System.Windows.Forms.NumericUpDown();
            this.numericKivotz = new System.Windows.Forms.NumericUpDown();
            this.bSave = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.numericHorizontal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericVertical)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericKivotz)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 15);
            this.label1.Name = "label1";
            this.label1.Text = "הזזה אופקית";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 45);
            this.label2.Name = "label2";
            this.label2.Text = "הזזה אנכית";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(12, 75);
            this.label3.Name = "label3";
            this.label3.Text = "הזזת הטבלאות התחתונות";
            // 
            // numericHorizontal
            // 
            this.numericHorizontal.Location = new System.Drawing.Point(160, 13);
            this.numericHorizontal.Maximum = new decimal(new int[] { 1000, 0, 0, 0 });
            this.numericHorizontal.Minimum = new decimal(new int[] { 1000, 0, 0, -2147483648 });
            this.numericHorizontal.Name = "numericHorizontal";
            this.numericHorizontal.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.numericHorizontal.Size = new System.Drawing.Size(80, 20);
            this.numericHorizontal.TabIndex = 0;
            // 
            // numericVertical
            // 
            this.numericVertical.Location = new System.Drawing.Point(160, 43);
            this.numericVertical.Maximum = new decimal(new int[] { 1000, 0, 0, 0 });
            this.numericVertical.Minimum = new decimal(new int[] { 1000, 0, 0, -2147483648 });
            this.numericVertical.Name = "numericVertical";
            this.numericVertical.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.numericVertical.Size = new System.Drawing.Size(80, 20);
            this.numericVertical.TabIndex = 1;
            // 
            // numericKivotz
            // 
            this.numericKivotz.Location = new System.Drawing.Point(160, 73);
            this.numericKivotz.Maximum = new decimal(new int[] { 1000, 0, 0, 0 });
            this.numericKivotz.Minimum = new decimal(new int[] { 1000, 0, 0, -2147483648 });
            this.numericKivotz.Name = "numericKivotz";
            this.numericKivotz.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.numericKivotz.Size = new System.Drawing.Size(80, 20);
            this.numericKivotz.TabIndex = 2;
            // 
            // bSave
            // 
            this.bSave.Location = new System.Drawing.Point(160, 105);
            this.bSave.Name = "bSave";
            this.bSave.Size = new System.Drawing.Size(80, 23);
            this.bSave.TabIndex = 3;
            this.bSave.Text = "שמור";
            this.bSave.Click += new System.EventHandler(this.bSave_Click);
            // 
            // FPrintParam
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(254, 140);
            this.Controls.Add(this.bSave);
            this.Controls.Add(this.numericKivotz);
            this.Controls.Add(this.numericVertical);
            this.Controls.Add(this.numericHorizontal);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FPrintParam";
            this.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.Text = "כיוון מדפסת";
            ((System.ComponentModel.ISupportInitialize)(this.numericHorizontal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericVertical)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericKivotz)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
