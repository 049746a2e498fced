/*
 * A library entry that stores rows as bytes renumbered through a position map, and keeps two price
 * values per row in a parallel list. The constructor builds the map from a string. addTor
 * translates a Tor into mapped bytes before handing them to the base. getFirstPrice and
 * getNextPrice walk the prices with a shared cursor.
 */
using System;
using System.Collections;

namespace zennoLin.norlarel
{
    [Serializable()]
	public class Shitax:Shita
	{
        private int xdex;

        private string comment;
        private ArrayList price=new ArrayList();

        private byte[] order=new byte[90];
		

        public Shitax(string order)
            
		{
			
            for(int i=0;i<order.Length;i++)
            {
                // Maps each character's code to its 1-based position: characters with codes 3 and
                // 1 set order[3]=1 and order[1]=2. Every code must be below 90.
                this.order[(byte)order[i]]=(byte)(i+1);
            }
		
        }

        public void setSize(int size)
        {
            this.size=size;
        }

        public void setTnay(int tnay)
        {
            this.tnay=tnay;
        }

        public void setMovtach(int movtach)
        {
            this.movtach = movtach;
        }

        public void setComment(string comment)
        {
            this.comment=comment;
        }

        public Shitax()
        {

        }
        

        public void addTor(Tor t)
        {
            int[] tor=t.ToBytes();

            byte[] bTor=new byte[tor.Length/2];

            int q=0;
             // Only the even entries of ToBytes are kept and mapped, so {3,x,1,y} becomes
             // {order[3],order[1]}.
             for(int i=0;i<tor.Length;i+=2)
            {
                
                bTor[q]=order[tor[i]];
                q++;
            }

            base.addTor(bTor);

            // Appends two entries per row, so the prices for row k sit at 2k and 2k+1.
            price.Add(t.cost1);
            price.Add(t.perok);
        }

		public override void addTor(byte[] aTor) 
        {
            
            base.addTor(aTor);
        }


        public int getFirstPrice()
        {
            // The cursor starts at 1 because price[0] is returned here, which requires price to be
            // non-empty.
            xdex=1;
            return (int)price[0];
        }

        public int getNextPrice()
        {
            // Returns -1 once every entry has been handed out.
            if(xdex>=price.Count)
            {
                return -1;
            }
            xdex++;
            return (int)price[xdex-1];
        }


        

        public override string getComment()
        {
            return comment;
        }

        public override byte[] getFirst()
        {
            
            return base.getFirst();
        }
        public override byte[] getNext()
        {
            return base.getNext();
        }

        public override void finalize()
        {
            base.finalize();
            name=name+"!";
        }
	}
}
