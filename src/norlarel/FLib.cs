/*
 * A dialog that records the current fWinner result as a library entry. The constructor that takes
 * fWinner shows the lengths of fw.order and fw.cr.count and fills the condition combo. Picking a
 * condition refills the guaranteed combo with the values from 0 up to that condition. OK builds a
 * Shitax from fw.order and the chosen values, expands it through fw.lib, finalizes it, serializes
 * the library and disposes the form. Cancel only disposes the form.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace zennoLin.norlarel
{
    public class FLib : System.Windows.Forms.Form
    {
        private System.Windows.Forms.Label lNum;
        private System.Windows.Forms.Label lNum0;
        private System.Windows.Forms.ComboBox comboTnay;
        private System.Windows.Forms.Label lTnay;
        private System.Windows.Forms.ComboBox comboMovtach;
        private System.Windows.Forms.Label lmovtach;
        private System.Windows.Forms.Label lTorim;
        private System.Windows.Forms.Label lHazakim;
        private System.Windows.Forms.TextBox textComment;
        private System.Windows.Forms.Label lComment;
        private System.Windows.Forms.Button bancel;
        private System.Windows.Forms.Button bOk;
        private fWinner fw;
        private System.Windows.Forms.Label lTorim0;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components;

        public FLib()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
        }

        public FLib(fWinner fw)
        {
            this.fw = fw;
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
            lNum0.Text = fw.order.Length.ToString();
            lTorim0.Text = fw.cr.count.ToString();
            // Adds order.Length+1 items, so the choices run from 0 to order.Length inclusive; for
            // example, an order of 6 gives 0 through 6.
            for (int i = 0; i < fw.order.Length + 1; i++)
            {
                comboTnay.Items.Add(i.ToString());
            }
            // Setting the index raises SelectedIndexChanged, so comboMovtach is already filled
            // when the form opens.
            comboTnay.SelectedIndex = 0;
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            if( disposing )
            {
                if (components != null) 
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.lNum = new System.Windows.Forms.Label();
            this.lNum0 = new System.Windows.Forms.Label();
            this.comboTnay = new System.Windows.Forms.ComboBox();
            this.lTnay = new System.Windows.Forms.Label();
            this.comboMovtach = new System.Windows.Forms.ComboBox();
            this.lmovtach = new System.Windows.Forms.Label();
            this.lTorim = new System.Windows.Forms.Label();
            this.lTorim0 = new System.Windows.Forms.Label();
            this.lHazakim = new System.Windows.Forms.Label();
            this.textComment = new System.Windows.Forms.TextBox();
            this.lComment = new System.Windows.Forms.Label();
            this.bancel = new System.Windows.Forms.Button();
            this.bOk = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lNum
            // 
            this.lNum.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.lNum.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.lNum.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.lNum.Location = new System.Drawing.Point(224, 8);
            this.lNum.Name = "lNum";
            this.lNum.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.lNum.Size = new System.Drawing.Size(64, 23);
            this.lNum.TabIndex = 0;
            this.lNum.Text = "מספרים:";
            this.lNum.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lNum0
            // 
            this.lNum0.BackColor = System.Drawing.Color.SkyBlue;
            this.lNum0.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.lNum0.ForeColor = System.Drawing.Color.Yellow;
            this.lNum0.Location = new System.Drawing.Point(168, 8);
            this.lNum0.Name = "lNum0";
            this.lNum0.Size = new System.Drawing.Size(56, 23);
            this.lNum0.TabIndex = 1;
            this.lNum0.Text = "label1";
            this.lNum0.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // comboTnay
            // 
            this.comboTnay.BackColor = System.Drawing.Color.SkyBlue;
            this.comboTnay.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.comboTnay.ForeColor = System.Drawing.Color.Yellow;
            this.comboTnay.Location = new System.Drawing.Point(168, 32);
            this.comboTnay.Name = "comboTnay";
            this.comboTnay.Size = new System.Drawing.Size(56, 21);
            this.comboTnay.TabIndex = 2;
            this.comboTnay.Text = "תנאי:";
            this.comboTnay.SelectedIndexChanged += new System.EventHandler(this.comboTnay_SelectedIndexChanged);
            // 
            // lTnay
            // 
            this.lTnay.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.lTnay.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.lTnay.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.lTnay.Location = new System.Drawing.Point(224, 32);
            this.lTnay.Name = "lTnay";
            this.lTnay.Size = new System.Drawing.Size(64, 23);
            this.lTnay.TabIndex = 3;
            this.lTnay.Text = "תנאי:";
            this.lTnay.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // comboMovtach
            // 
            this.comboMovtach.BackColor = System.Drawing.Color.SkyBlue;
            this.comboMovtach.Enabled = false;
            this.comboMovtach.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.comboMovtach.ForeColor = System.Drawing.Color.Yellow;
            this.comboMovtach.Location = new System.Drawing.Point(168, 56);
            this.comboMovtach.Name = "comboMovtach";
            this.comboMovtach.Size = new System.Drawing.Size(56, 21);
            this.comboMovtach.TabIndex = 4;
            // 
            // lmovtach
            // 
            this.lmovtach.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.lmovtach.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.lmovtach.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.lmovtach.Location = new System.Drawing.Point(224, 56);
            this.lmovtach.Name = "lmovtach";
            this.lmovtach.Size = new System.Drawing.Size(64, 23);
            this.lmovtach.TabIndex = 5;
            this.lmovtach.Text = "מובטח:";
            this.lmovtach.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lTorim
            // 
            this.lTorim.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.lTorim.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.lTorim.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.lTorim.Location = new System.Drawing.Point(224, 80);
            this.lTorim.Name = "lTorim";
            this.lTorim.Size = new System.Drawing.Size(64, 23);
            this.lTorim.TabIndex = 6;
            this.lTorim.Text = "טורים:";
            this.lTorim.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lTorim0
            // 
            this.lTorim0.BackColor = System.Drawing.Color.SkyBlue;
            this.lTorim0.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.lTorim0.ForeColor = System.Drawing.Color.Yellow;
            this.lTorim0.Location = new System.Drawing.Point(168, 80);
            this.lTorim0.Name = "lTorim0";
            this.lTorim0.Size = new System.Drawing.Size(56, 23);
            this.lTorim0.TabIndex = 7;
            this.lTorim0.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lHazakim
            // 
            this.lHazakim.BackColor = System.Drawing.SystemColors.Info;
            this.lHazakim.Location = new System.Drawing.Point(8, 104);
            this.lHazakim.Name = "lHazakim";
            this.lHazakim.Size = new System.Drawing.Size(280, 48);
            this.lHazakim.TabIndex = 8;
            this.lHazakim.Text = "טורים חזקים:";
            // 
            // textComment
            // 
            this.textComment.Location = new System.Drawing.Point(0, 176);
            this.textComment.Multiline = true;
            this.textComment.Name = "textComment";
            this.textComment.Size = new System.Drawing.Size(288, 88);
            this.textComment.TabIndex = 9;
            this.textComment.Text = "רשום פה, פרטים מיוחדים על השיטה";
            // 
            // lComment
            // 
            this.lComment.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.lComment.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.lComment.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.lComment.Location = new System.Drawing.Point(224, 152);
            this.lComment.Name = "lComment";
            this.lComment.Size = new System.Drawing.Size(64, 23);
            this.lComment.TabIndex = 10;
            this.lComment.Text = "הערה:";
            this.lComment.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // bancel
            // 
            this.bancel.Location = new System.Drawing.Point(216, 264);
            this.bancel.Name = "bancel";
            this.bancel.TabIndex = 11;
            this.bancel.Text = "ביטול";
            this.bancel.Click += new System.EventHandler(this.bancel_Click);
            // 
            // bOk
            // 
            this.bOk.Location = new System.Drawing.Point(0, 264);
            this.bOk.Name = "bOk";
            this.bOk.TabIndex = 12;
            this.bOk.Text = "אישור";
            this.bOk.Click += new System.EventHandler(this.bOk_Click);
            // 
            // FLib
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(292, 286);
            this.Controls.Add(this.bOk);
            this.Controls.Add(this.bancel);
            this.Controls.Add(this.lComment);
            this.Controls.Add(this.textComment);
            this.Controls.Add(this.lHazakim);
            this.Controls.Add(this.lTorim0);
            this.Controls.Add(this.lTorim);
            this.Controls.Add(this.lmovtach);
            this.Controls.Add(this.comboMovtach);
            this.Controls.Add(this.lTnay);
            this.Controls.Add(this.comboTnay);
            this.Controls.Add(this.lNum0);
            this.Controls.Add(this.lNum);
            this.Name = "FLib";
            this.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.Text = "FLib";
            this.ResumeLayout(false);

        }
        #endregion

        private void bancel_Click(object sender, System.EventArgs e)
        {
            Dispose(true);
        }

        private void comboTnay_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            comboMovtach.Items.Clear();
            // Item i holds the text of i, so each index equals its value; for example, tnay 3
            // gives 0, 1, 2, 3.
            for (int i = 0; i <= comboTnay.SelectedIndex; i++)
            {
                comboMovtach.Items.Add(i.ToString());
            }
            comboMovtach.Enabled = true;
            // Preselects the value one below the condition, so tnay 3 selects 2. With tnay 0 this
            // is -1, which leaves no selection.
            comboMovtach.SelectedIndex = comboTnay.SelectedIndex - 1;
        }

        private void bOk_Click(object sender, System.EventArgs e)
        {
            Shitax sf = new Shitax(fw.order);
            sf.setL(fw.cr.combo.length);
            sf.setComment(textComment.Text);
            // Indices are passed as values because each item's text is its own index. With no
            // selection, setMovtach receives -1.
            sf.setTnay(comboTnay.SelectedIndex);
            sf.setMovtach(comboMovtach.SelectedIndex);
            // The filled sf goes through expand, then finalize, then Serialize, in that order,
            // before the form is disposed.
            fw.lib.expand(fw.cr, sf);
            sf.finalize();
            fw.lib.Serialize();
                
            Dispose(true);
        }

    }
}
