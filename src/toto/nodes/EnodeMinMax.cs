using System;
using System.Drawing;
using System.Windows.Forms;

namespace zennoLin.toto.nodes
{
	/// <summary>
	/// The range editor of a junction (how many of its n children a column must pass) and of the
	/// breaks node (how many breaks of n lines), shown in the tree beside the node. comboM holds
	/// the minimum 0..n, its index the value; comboAd lists the minimum up to n, so its index is
	/// the maximum's offset from the minimum. The node reads both on bOk and disposes the editor.
	/// </summary>
	public class EnodeMinMax : System.Windows.Forms.UserControl
	{
		private int n;
		private Label lName;
		private Label lFrom;
		private Label lTo;
		internal ComboBox comboM;
		internal ComboBox comboAd;
		internal Button bOk;
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// With current set the editor starts at the node's own range (min, max), else at the
		/// whole range 0..n.
		/// </summary>
		public EnodeMinMax(int n, int min, int max, string st, bool current)
		{
			this.n = n;
			InitializeComponent();
			lName.Text = st;
			for (int i = 0; i <= n; i++)
			{
				comboM.Items.Add(i.ToString());
			}
			if (!current || min < 0 || min > n)
			{
				min = 0;
				max = n;
			}
			comboM.SelectedIndex = min;
			if (max >= min && max <= n)
			{
				comboAd.SelectedIndex = max - min;
			}
		}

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

		#region Component Designer generated code
		private void InitializeComponent()
		{
			this.lName = new System.Windows.Forms.Label();
			this.lFrom = new System.Windows.Forms.Label();
			this.comboM = new System.Windows.Forms.ComboBox();
			this.lTo = new System.Windows.Forms.Label();
			this.comboAd = new System.Windows.Forms.ComboBox();
			this.bOk = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// lName
			// 
			this.lName.BackColor = System.Drawing.Color.DarkGreen;
			this.lName.ForeColor = System.Drawing.Color.White;
			this.lName.Location = new System.Drawing.Point(0, 0);
			this.lName.Name = "lName";
			this.lName.Size = new System.Drawing.Size(120, 18);
			this.lName.TabIndex = 0;
			this.lName.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// lFrom
			// 
			this.lFrom.Location = new System.Drawing.Point(84, 24);
			this.lFrom.Name = "lFrom";
			this.lFrom.Size = new System.Drawing.Size(32, 18);
			this.lFrom.TabIndex = 1;
			this.lFrom.Text = "מ";
			// 
			// comboM
			// 
			this.comboM.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboM.Location = new System.Drawing.Point(4, 22);
			this.comboM.Name = "comboM";
			this.comboM.Size = new System.Drawing.Size(76, 21);
			this.comboM.TabIndex = 2;
			this.comboM.SelectedIndexChanged += new System.EventHandler(this.comboM_SelectedIndexChanged);
			// 
			// lTo
			// 
			this.lTo.Location = new System.Drawing.Point(84, 50);
			this.lTo.Name = "lTo";
			this.lTo.Size = new System.Drawing.Size(32, 18);
			this.lTo.TabIndex = 3;
			this.lTo.Text = "עד";
			// 
			// comboAd
			// 
			this.comboAd.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboAd.Location = new System.Drawing.Point(4, 48);
			this.comboAd.Name = "comboAd";
			this.comboAd.Size = new System.Drawing.Size(76, 21);
			this.comboAd.TabIndex = 4;
			// 
			// bOk
			// 
			this.bOk.Location = new System.Drawing.Point(4, 74);
			this.bOk.Name = "bOk";
			this.bOk.Size = new System.Drawing.Size(112, 24);
			this.bOk.TabIndex = 5;
			this.bOk.Text = "אישור";
			// 
			// EnodeMinMax
			// 
			this.BackColor = System.Drawing.Color.Honeydew;
			this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.Controls.Add(this.bOk);
			this.Controls.Add(this.comboAd);
			this.Controls.Add(this.lTo);
			this.Controls.Add(this.comboM);
			this.Controls.Add(this.lFrom);
			this.Controls.Add(this.lName);
			this.Name = "EnodeMinMax";
			this.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
			this.Size = new System.Drawing.Size(122, 102);
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// The maximum is chosen from the minimum up to n; it starts at n.
		/// </summary>
		private void comboM_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			comboAd.Items.Clear();
			for (int i = comboM.SelectedIndex; i <= n; i++)
			{
				comboAd.Items.Add(i.ToString());
			}
			comboAd.SelectedIndex = comboAd.Items.Count - 1;
		}
	}
}
