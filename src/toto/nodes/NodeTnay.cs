/*
 * A tree node holding a condition: a scan order (index), per-line masks (basis) and a line count,
 * taken from an FToto builder or from the FEditTnay editor. Callers seed a Tor with setWheal, then
 * call nextTor while isNextTor is true. A partly fitting line can split a copy onto the internal
 * stack for later calls. Tors in range bump the parent's pass counter and add to sum.
 */
using System;
using System.Windows.Forms;
using System.IO;
using System.Runtime.Serialization;
namespace zennoLin.toto.nodes{
[Serializable()]
public class NodeTnay : ENode{
internal byte length=0;
internal byte[] index;
internal byte[] basis;
protected int count=0;
protected bool bc=false;
private ENode en;
FEditTnay fed;
internal override void refresh(){
byte[][] draRac=null;
// Each condition name picks a builder and argument. Plain "תנאי" leaves the arrays as they are.
switch (st){
    case "תנאי":
	    return;
	case "תנאי הפתעות"	   :
		draRac=ft.buildShBase(3);
    	break;
	case "תנאי בסיס ראשון":
		draRac=ft.buildShBase(1);
		break;
	case "תנאי בסיס שני":
		draRac=ft.buildShBase(2);
		break;
	case "תנאי ל1":
		draRac=ft.buildBase(1);
		break;
	case "תנאי ל2":
		draRac=ft.buildBase(4);
		break;
	case "תנאי לX":
		draRac=ft.buildBase(2);
		break;
}
// Builders return the scan order, the masks, and a one-element array holding the length.
index=draRac[0];
basis=draRac[1];
length=draRac[2][0];
}

//         סריאליזציה
internal override void save(Stream stream, IFormatter formatter) {  
BinaryWriter writer=new BinaryWriter(stream);
    writer.Write(st);
    writer.Write(min);
    writer.Write(max);
    writer.Write(sum);
    writer.Write(nNode);
    writer.Write(length);
    formatter.Serialize(stream,index);
    formatter.Serialize(stream,basis);
}
//          דסריאליזציה
internal override void load(Stream stream, IFormatter formatter) {  
	// Reading starts at min because st, which save writes first, arrives through the constructor.
	BinaryReader reader=new BinaryReader(stream);
    min=reader.ReadInt32();
    max=reader.ReadInt32();
    sum=reader.ReadInt32();
    nNode=reader.ReadInt32();
    length=reader.ReadByte();
    index=(byte[])formatter.Deserialize(stream);
    basis=(byte[])formatter.Deserialize(stream);
}
/// <summary>
/// Pending Tors, up to 100, with count as the top.
/// </summary>
Tor[] stack=new Tor[100];
    public NodeTnay(string st,Stream stream, IFormatter formatter){
    SelectedImageIndex=2;ImageIndex=2;
    this.st=st;
	load(stream,formatter);
	setText();
	}
    public NodeTnay(ENode en){
     SelectedImageIndex=2;ImageIndex=2;
	 this.en=en;
	 fed=new FEditTnay();
     fed.bOk.Click+=new System.EventHandler(bOk_Click);
	 fed.Show();
	}
	public NodeTnay(){
     SelectedImageIndex=2;ImageIndex=2;
	}
public NodeTnay(byte[] index,byte[] basis,int length){
     SelectedImageIndex=2;ImageIndex=2;
     this.index=index;this.basis=basis;this.length=(byte)length;
}
public NodeTnay(string st,byte[][] basis) {
     SelectedImageIndex=1;ImageIndex=1;
     this.st=st;
     index=basis[0];
     this.basis=basis[1];
     length=basis[2][0];
}

//**************************************************
internal override bool getMinMax(){
fed=new FEditTnay();
fed.Show();
fed.setTnayNode(this);
fed.bOk.Click+=new EventHandler(bOk_Click);
return true;
}
//**************************************************
internal override void setText(){
string stx=st +":";
stx=String.Format("{0,-16}",stx);
Text=(stx);
stx=String.Format("מ {0,2} עד {1,2} מתוך {2,2}",min,max,length);
if(min>-1){Text+=(stx);}
if(sum>0)
    {stx=String.Format("{0,11}",sum);Text+=(stx);}
}
internal override void setMinMax(){((ENode)Parent).setMinMax();}
protected void push(ref Tor tor){stack[count]=tor;count++;}
protected Tor pop(){
if( count==0 )return null;
count--;return stack[count];
}
protected internal override bool isNextTor(){return count>0;}
//*****************************************
internal Tor nextTor0(){
Tor tor=pop();
int len;
for(int i=tor.wLine;i<length;i++){
// len is the most matches still reachable. Example: with length 13, min 10 and n=2 at i=6, len is
// 9, so min is out of reach and the scan stops.
len=tor.n+length-i;
if(len<min)break;
// Stops once min is met and even all remaining lines cannot exceed max.
if(tor.n>=min && len<=max )break;
byte u=index[i];
//combine------------------------------------
if( (basis[u] & tor.b[u])>0 ){
if(basis[u]<tor.b[u]){                    //to much X2, divert to new Tor
    Tor tor1=tor.split(u,basis[u],i+1);
    push(ref tor1);
    }
tor.n+=1;
}

//combine------------------------
}//(int i...
if(tor.n >= min && tor.n  <= max  )
    {return tor;}
return null;
}
//*****************************************
protected internal override Tor nextTor(){
Tor tor=pop();
int len;
for(int i=tor.wLine;i<length;i++){
	len=tor.n+length-i;
	if(len<min)break;
	if(tor.n>=min && len<=max )break;
	byte  u=index[i];
	//combine------------------------------------
	if( (basis[u] & tor.b[u])>0 ){
	    // When the masks overlap and the node's mask has a larger FToto.lSum value, the line
	    // simply counts. Otherwise a differing mask splits off a copy limited to basis[u], which
	    // resumes from line i+1 and is pushed, and this Tor counts the line as well.
	    int ix=FToto.lSum[tor.b[u]];
	    int ix1=FToto.lSum[basis[u]];
    if(ix1>ix)tor.n+=1;
    else{
	    if(basis[u]!=tor.b[u]){                    //to much X2, divert to new Tor
	        Tor tor1=tor.split(u,basis[u],i+1);
    	    push(ref tor1);
        	}
	    tor.n+=1;
    	}
     //combine------------------------------------
	}
	}//for
	// Unlike nextTor0, the Tor is returned even when out of range.
	if(tor.n >= min && tor.n  <= max  )
    	{
     	tor.pass[((ENode)Parent).nNode]+=1;
     	sum+=tor.sum;
    	}
	return tor;
}
//*****************************************
protected internal override void setWheal(Tor tor){count=1;tor.n=0;tor.wLine =0;stack[0]=tor;}

//*************************************
private void bOk_Click(object sender, EventArgs e) {
// max is offset from min: indexes 3 and 2 give min 3 and max 5.
min=fed.comboBox1.SelectedIndex;max=fed.comboBox2.SelectedIndex+min;
length=(byte)fed.length;
basis=fed.basis;index=fed.index;st=fed.st;fed.Dispose();
setText();
// bc makes the node join en only on the first OK. Later edits just update it.
if(!bc && en!=null)
    {en.Nodes.Add(this);en.setMinMax();en.Expand();
     ft.markSelected(ft.treeShita.Nodes[0]);

    }
bc=true;
}//*******************
}
}
