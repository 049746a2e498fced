/*
 * Lists the entries of the static FBig.torim collection in one multiline text box when the window
 * is first shown, and clears FBig's static reference to the window when it closes.
 */
using System;
using System.Windows.Forms;

namespace zennoLin.big
{
    public class FTzoga : System.Windows.Forms.Form
    {
        private System.ComponentModel.IContainer components;
        private TextBox textBox1;

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null) components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // textBox1
            // 
            this.textBox1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(0)))));
            this.textBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textBox1.Font = new System.Drawing.Font("Miriam Fixed", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.textBox1.ForeColor = System.Drawing.Color.White;
            this.textBox1.Location = new System.Drawing.Point(0, 0);
            this.textBox1.Multiline = true;
            this.textBox1.Name = "textBox1";
            this.textBox1.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.textBox1.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.textBox1.Size = new System.Drawing.Size(813, 697);
            this.textBox1.TabIndex = 0;
            // 
            // FTzoga
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(813, 697);
            this.Controls.Add(this.textBox1);
            this.Name = "FTzoga";
            this.Text = "טורים";
            this.Shown += new System.EventHandler(this.FTzoga_Shown);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FTzoga_FormClosed);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        public FTzoga()
        {
            InitializeComponent();
        }
        private void FTzoga_Shown(object sender, EventArgs e)
        {
            for (int i = 0; i < FBig.torim.Count; i++)
            {
                FBig.bTor bt = (FBig.bTor)FBig.torim[i];
                int y = i + 1;
                // Each entry starts a new line with its 1-based number padded to three places,
                // such as "  5.   " for the fifth, followed by its result pairs written as "a:b".
                textBox1.AppendText("\r\n" + y.ToString().PadLeft(3) + ".   ");
                for (int j = 0; j < bt.result.GetLength(0); j++)
                {
                    textBox1.AppendText(bt.result[j][0] + ":" + bt.result[j][1] + "    ");
                }
                // sikoy is multiplied by 100 before two-decimal formatting, so 0.1234 prints as
                // 12.34.
                textBox1.AppendText("  " + bt.machpil + "  " + bt.hechzer.ToString("f2") + "  " + (bt.sikoy * 100).ToString("f2") + "  " + bt.sign);
            }
        }

        private void FTzoga_FormClosed(object sender, FormClosedEventArgs e)
        {
            FBig.fTzoga = null;
        }

    }
}
