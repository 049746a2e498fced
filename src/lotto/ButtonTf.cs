/*
 * A WinForms button that acts as one tab in a group of form buttons. All members of the group
 * share one ArrayList, and selecting any member first resets each flat-styled member to blue
 * Standard style, then marks the chosen button flat and dark slate blue.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;

namespace zennoLin.lotto
{

	public class ButtonTf : System.Windows.Forms.Button
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		internal int tofes;
		/// <summary>
		/// The selection group; it starts as this button's own list and is replaced when setBtfa is
		/// called.
		/// </summary>
		private ArrayList btfa=new ArrayList();

		public ButtonTf()
		{
			InitializeComponent();
			BackColor=Color.Blue;
			ForeColor=Color.White;
			
		}
		/// <summary>
		/// Adopts the caller's shared list and then registers this button in it; the button is
		/// added again each time this runs.
		/// </summary>
		public void setBtfa(ref ArrayList btfa,int tofes)
			
		{
			this.btfa=btfa;
			
			btfa.Add(this);
			setTofes(tofes);
		}
		public void setTofes(int tofes){
			this.tofes=tofes;
			this.Text="טופס "+tofes;
		}
		public void selectTofes()
		{
			for(int i=0;i<btfa.Count;i++)
			{
				// Only buttons that are not Standard are repainted, so a button that was never
				// selected keeps whatever colours it already has.
				if(((ButtonTf)btfa[i]).FlatStyle!=FlatStyle.Standard)
				{
					((ButtonTf)btfa[i]).BackColor=Color.Blue;
					((ButtonTf)btfa[i]).FlatStyle=FlatStyle.Standard;
				}
			}
			FlatStyle=FlatStyle.Flat;
			this.BackColor=Color.DarkSlateBlue;
		}
		/// <summary>
		/// Does the same reset as selectTofes(), but marks the list entry at index, which need not
		/// be this button; index must be below btfa.Count.
		/// </summary>
		public void selectTofes(int index)
		{
			for(int i=0;i<btfa.Count;i++)
			{
				if(((ButtonTf)btfa[i]).FlatStyle!=FlatStyle.Standard)
				{
					((ButtonTf)btfa[i]).BackColor=Color.Blue;
					((ButtonTf)btfa[i]).FlatStyle=FlatStyle.Standard;
				}
			}
			((ButtonTf)btfa[index]).FlatStyle=FlatStyle.Flat;
			((ButtonTf)btfa[index]).BackColor=Color.DarkSlateBlue;
		}

		public ButtonTf(int tofes)
		{
			this.tofes=tofes;
			btfa.Add(this);
			InitializeComponent();
			this.Text="טופס "+tofes;
			BackColor=Color.Blue;
			ForeColor=Color.White;
			
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.SuspendLayout();
			// 
			// ButtonTf
			// 
			this.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((Byte)(177)));
			
			this.Click += new System.EventHandler(this.ButtonTf_Click);
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// A click repeats selectTofes() for this button.
		/// </summary>
		private void ButtonTf_Click(object sender, System.EventArgs e)
		{
			for(int i=0;i<btfa.Count;i++)
			{
				if(((ButtonTf)btfa[i]).FlatStyle!=FlatStyle.Standard)
				{
					((ButtonTf)btfa[i]).BackColor=Color.Blue;
					((ButtonTf)btfa[i]).FlatStyle=FlatStyle.Standard;
				}
			}
			FlatStyle=FlatStyle.Flat;
			this.BackColor=Color.DarkSlateBlue;
			
		}
	}
}
