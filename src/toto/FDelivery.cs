/*
 * A small fixed-size topmost dialog that, when given a number, shows a success message and a link
 * labelled with that number. Clicking the link starts iexplore.exe on a tracking page for that
 * number and closes the dialog.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace zennoLin.toto
{
	public class FDelivery : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.LinkLabel linkMaakav;
		private string cartis;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// Leaves cartis null and keeps the placeholder texts set by InitializeComponent.
		/// </summary>
		public FDelivery()
		{
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
		}

		/// <summary>
		/// The texts are assigned after InitializeComponent, since calling it afterwards would
		/// overwrite them with the designer values.
		/// </summary>
		public FDelivery(string cartis)
		{
		   	this.cartis = cartis;
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			label1.Text = "טורים הועברו לאתר quameno בהצלחה\r\nניתן לעקוב אחר התקדמות המשלוח בדף המעקב";
		    linkMaakav.Text = "דף מעקב לכרטיס מספר "+cartis;
		}


		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.label1 = new System.Windows.Forms.Label();
			this.linkMaakav = new System.Windows.Forms.LinkLabel();
			this.SuspendLayout();
			// 
			// label1
			// 
			this.label1.BackColor = System.Drawing.SystemColors.Info;
			this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(177)));
			this.label1.Location = new System.Drawing.Point(0, 0);
			this.label1.Name = "label1";
			this.label1.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
			this.label1.Size = new System.Drawing.Size(292, 96);
			this.label1.TabIndex = 0;
			this.label1.Text = "aaaaaa";
			this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// linkMaakav
			// 
			this.linkMaakav.Location = new System.Drawing.Point(0, 104);
			this.linkMaakav.Name = "linkMaakav";
			this.linkMaakav.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
			this.linkMaakav.Size = new System.Drawing.Size(288, 23);
			this.linkMaakav.TabIndex = 1;
			this.linkMaakav.TabStop = true;
			this.linkMaakav.Text = "דף מעקב";
			this.linkMaakav.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.linkMaakav.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkMaakav_LinkClicked);
			// 
			// FDelivery
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.BackColor = System.Drawing.SystemColors.Control;
			this.ClientSize = new System.Drawing.Size(292, 138);
			this.Controls.Add(this.linkMaakav);
			this.Controls.Add(this.label1);
			this.MaximizeBox = false;
			this.MaximumSize = new System.Drawing.Size(300, 176);
			this.MinimizeBox = false;
			this.MinimumSize = new System.Drawing.Size(300, 176);
			this.Name = "FDelivery";
			this.TopMost = true;
			this.ResumeLayout(false);

		}
		#endregion

        private void linkMaakav_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // cartis is escaped with Uri.EscapeDataString so its characters stay inside the query
            // value; a null cartis gives an empty value.
            string url = "http://tickets.example/eyebet/history/MyFormes.aspx?cartis=" + (cartis == null ? "" : Uri.EscapeDataString(cartis));
            // Close runs only if Process.Start returns normally; any exception is swallowed and
            // the dialog stays open.
            try
            {
                System.Diagnostics.Process.Start("iexplore.exe", url);
                Close();
            }
            catch (Exception) 
            {}
        }
    }
}
