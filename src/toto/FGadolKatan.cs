/*
 * Shows a fixed-size dialog with one row of labels per entry: gadol and katan values mapped
 * through FToto.X12, the team text of the matching master-table line, and the row number. A combo
 * box lists 0 to MasterTable.marked-1. Pressing the button stores the chosen index in hefresh and
 * closes the dialog with OK.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace zennoLin.toto{
public class FGadolKatan : System.Windows.Forms.Form{
	private System.ComponentModel.Container components;
	private Button bOk;
    private ComboBox comboBox1;
	/// <summary>
	/// Set to -1 by the array constructor and overwritten on OK. It is still -1 if nothing was
	/// selected, and otherwise equals the chosen number, since item i has index i.
	/// </summary>
	internal int hefresh;


    public FGadolKatan(){
        InitializeComponent();
        }
        
//*******************************************************************************
public FGadolKatan(byte[] gadol,byte[] katan){
    InitializeComponent();
    hefresh=-1;
	// Row i sits at y=30*i, and 29-pixel labels leave a one-pixel gap between rows.
	for(int i=0;i<gadol.Length;i++)
    	{
	    Label lab=new Label();
    	lab.BackColor=Color.Crimson;lab.BorderStyle=BorderStyle.FixedSingle;lab.ForeColor=Color.White;
    	lab.Location = new Point(0,30*i);lab.Name=i.ToString();lab.Size = new Size(30, 29);
    	lab.Text=FToto.X12[gadol[i]];lab.TextAlign=ContentAlignment.MiddleCenter;
	Controls.Add(lab);
    	Label slab=new Label();
    	slab.Size=new Size(180,29);slab.Location=new Point(60,i*30);
    	slab.Text=FToto.form1.ft.masterTable1.line[i].lteam.Text;
    	slab.TextAlign=ContentAlignment.MiddleLeft;
    	slab.BorderStyle=BorderStyle.FixedSingle;slab.ForeColor=Color.Black;
    	slab.BackColor=SystemColors.Info;
	Controls.Add(slab);
    	Label rab=new Label();
    	rab.BackColor=Color.DarkGreen;rab.BorderStyle=BorderStyle.FixedSingle;rab.ForeColor=Color.White;
    	rab.Location = new Point(240,30*i);rab.Size = new Size(30, 29);
    	rab.Text=(1+i).ToString();rab.TextAlign=ContentAlignment.MiddleCenter;
	Controls.Add(rab);
   	}	
	// katan values fill the column at x=30, between the gadol column and the team names.
	for(int i=0;i<katan.Length;i++)
    	{
	    Label lab=new Label();
    	lab.BackColor=Color.LavenderBlush;lab.BorderStyle=BorderStyle.FixedSingle;lab.ForeColor=Color.Crimson;
    	lab.Location = new Point(30,30*i);lab.Name=i.ToString();lab.Size = new Size(30, 29);
    	lab.Text=FToto.X12[katan[i]];lab.TextAlign=ContentAlignment.MiddleCenter;
	Controls.Add(lab);
   		}
    // Height fits MasterTable.marked rows plus the combo, the button and a 38-pixel margin. For
    // example, marked=13 with the designer sizes 21 and 58 gives 390+21+58+38=507. The bottom
    // anchors carry the combo and button down with the new height.
    Size=new Size(276,30*MasterTable.marked+comboBox1.Height+bOk.Height+38);
    // Equal minimum and maximum sizes keep the form from being resized.
    MaximumSize=new Size(Width,Height); MinimumSize=new Size(Width,Height); 
    
    
    for(int i=0;i<MasterTable.marked;i++)
        {comboBox1.Items.Add(i.ToString());}
    
    
    }     
//**********************************************************8
	protected override void Dispose(bool disposing){
		if( disposing ){
			if(components != null){
				components.Dispose();
			}
		}
		base.Dispose( disposing );
	}//****************************************
    void InitializeComponent(){
    this.bOk = new System.Windows.Forms.Button();
    this.comboBox1 = new System.Windows.Forms.ComboBox();
    this.SuspendLayout();
    // 
    // bOk
    // 
    this.bOk.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
    this.bOk.BackColor = System.Drawing.Color.DarkGreen;
    this.bOk.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
    this.bOk.ForeColor = System.Drawing.SystemColors.ControlLight;
    this.bOk.Location = new System.Drawing.Point(0, 344);
    this.bOk.Name = "bOk";
    this.bOk.Size = new System.Drawing.Size(136, 58);
    this.bOk.TabIndex = 1;
    this.bOk.Text = "אישור";
    this.bOk.Click += new System.EventHandler(this.bOk_Click);
    // 
    // comboBox1
    // 
    this.comboBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
    this.comboBox1.Location = new System.Drawing.Point(0, 320);
    this.comboBox1.Name = "comboBox1";
    this.comboBox1.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
    this.comboBox1.Size = new System.Drawing.Size(136, 21);
    this.comboBox1.TabIndex = 2;
    this.comboBox1.Text = "הפרש";
    // 
    // FGadolKatan
    // 
    this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
    this.ClientSize = new System.Drawing.Size(136, 402);
    this.Controls.Add(this.comboBox1);
    this.Controls.Add(this.bOk);
    this.MaximizeBox = false;
    this.MinimizeBox = false;
    this.Name = "FGadolKatan";
    this.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
    this.ShowInTaskbar = false;
    this.Text = "גדול-קטן";
    this.ResumeLayout(false);

}
 //****************************************
 private void bOk_Click(object sender, System.EventArgs e){
 hefresh=comboBox1.SelectedIndex;
 DialogResult=DialogResult.OK;
 }//*********
}}
