/*
 * A tree node that finds runs of consecutive positions whose bits fall within a basis mask, taking
 * the positions in the order given by index. refresh picks index, basis and length from the node's
 * text, and getMinMax asks the user for the run bounds. nextTor pops a row and splits off the
 * parts that break each run. It pushes those parts back, and each resumes scanning at its wLine.
 * Rows that have a closed run add to pass and to sum.
 */
using System;
using zennoLin.toto;
using System.IO;
using System.Runtime.Serialization;


namespace zennoLin.toto.nodes

{
	[Serializable()]
	public class RetzefNode: NodeTnay
	{
		

		public RetzefNode():base()
		{
			SelectedImageIndex=2;
			ImageIndex=2;
			
			
		}

		public RetzefNode(string st, Stream stream, IFormatter formatter):base(st,stream,formatter)
		{
			ImageIndex=2;
			SelectedImageIndex=2;
			this.st=st;
			setText();
			
		}

		public RetzefNode(string st, byte[][] basis):base()
		{
			SelectedImageIndex=2;
			ImageIndex=2;
			
			this.st=st;
			index=basis[0];
			this.basis=basis[1];
			length=basis[2][0];
			
			
		}

		internal override bool getMinMax()
		{
			
			FMinMax fMinMax=new FMinMax(this,st,length,min,max);
			
			fMinMax.ShowDialog();
			
			
			if(!fMinMax.ok)
			{
				fMinMax.Dispose();
				return false;			
			}
			
			

			min=fMinMax.comboBox1.SelectedIndex;
			
			// The second combo gives the span above min: picks of 2 and 3 give min 2 and max 5.
			max=fMinMax.comboBox2.SelectedIndex+min;
			fMinMax.Dispose();


			setText();
		

			return min>-1;

		}



		internal override void refresh()
		{
			
			byte[][] _basis=null;

			
			switch(st)
			{
				case "רצף הפתעות":

					_basis=ENode.ft.buildShBase(3);
					break;

				case "רצף מבסיס ראשון":

					_basis=ENode.ft.buildShBase(1);
					
					break;
				
				case "רצף מבסיס שני":

					_basis=ENode.ft.buildShBase(2);
					
					break;
				
				case "רצף 1":

					_basis=ENode.ft.buildBase(1);
					
					break;

				
				case "רצף 2":

					_basis=ENode.ft.buildBase(4);
					
					break;
				
				case "רצף X":

					_basis=ENode.ft.buildBase(2);

					
					break;
				
				
			}
			

			index=_basis[0];
			basis=_basis[1];
			length=_basis[2][0];
		}

		private int isRetzef(ref Tor tor, int i)
		{
			int n=0;
			// Counts matching positions starting at i, stopping at length or at one past max. With
			// max 3 and four matches, n reaches 4 and 3 is returned.
			while((tor.b[index[i+n]]&basis[index[i+n]])>0)
			{
				n++;
				if(i+n==length||n>max) 
					break;
			}
			if(n<min)
				return 0;

			if(n>max)
				return max;

			return n;
		}

		private void splitRetzef(ref Tor tor, int l, int rtzLength)
		{
			for(int i=0;i<rtzLength;i++)
			{
				byte o=index[l+i];
				byte bas=(byte)(tor.b[o]&basis[o]);
				
				// Bits outside basis go to a new row pushed with wLine l, which leaves this row
				// inside the run.
				if(bas!=tor.b[o])
				{
					Tor newTor=tor.split(o,bas,l);
					
					push(ref newTor);

					
				}
			}

		}
		
		private bool checkTor(ref Tor tor, int l, int n)
		{
			
			if(l+n>=length)
			{
				tor.n++;
				return true;
			}
			
			int o=index[l+n];
			byte bas=(byte)(tor.b[o]&basis[o]);
				
			if(bas>0)
			{
				// The next position still matches fully, so the run continues past n and the row
				// is returned without being counted.
				if(bas==tor.b[o])
					return false;

				// On a partial match, the non-basis bits end the run; they go to a pushed row that
				// is already counted.
				Tor newTor=tor.split(o,bas,l+n);
				newTor.n++;
				
				push(ref newTor);
				
				return false;
			}

            tor.n++;
			
			return true;
		}

		protected internal override Tor nextTor()
		{
			
			Tor tor=pop();
			
			for(int i=tor.wLine;i<length;i++)
			{
				
				int n=isRetzef(ref tor, i);
				
				if(n>=min)
				{
					
					splitRetzef(ref tor,i,n);

					if(!checkTor(ref tor,i,n))
					{
						return tor;
					}

				}

			}
			if(tor.n>0)
			{
				
				tor.pass[((ENode)this.Parent).nNode]++;
				sum+=tor.sum;
			}
			
			return tor;

		}

		
	}
}
