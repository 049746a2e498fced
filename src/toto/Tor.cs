/*
 * A row of per-position bit values with a running sum, a pass counter array and bookkeeping
 * fields. Each split divides one row into two rows that differ only at one position, and rescales
 * both sums through FToto.lSum.
 */
namespace zennoLin.toto
{
    public class Tor
	{
		internal byte[] b;
		internal int sum;

		internal int wLine;

		internal byte n;

		
        internal byte[] pass;

        internal int valu;
        internal int valu0;
        internal int gadolMax;
        internal int katanMin;

		public Tor()
		{
			
		}

		public Tor(int l, int p)
		{
			b=new byte[l];
			pass=new byte[p];
		}

		public Tor(byte[] b, int p, int sum)
		{
			this.b=b;
			pass=new byte[p];
			this.sum=sum;
		}

		internal Tor split(int l)
		{
			Tor tor=new Tor();
			tor.b=(byte[])b.Clone();
			
			byte bas=1;
			// A value of 6 keeps 2 here and gives 4 to the copy. Any other value keeps 1, so 3
			// splits into 1 and 2.
			if(b[l]==6)
			{
				bas=2;
			}

			int oldS=FToto.lSum[b[l]];
			int newS=FToto.lSum[bas];

			b[l]=bas;
			tor.b[l]-=bas;

			tor.sum=(sum/oldS)*FToto.lSum[tor.b[l]];
						
			sum=(sum/oldS)*newS;

			return tor;
		}

        internal Tor split(int l, byte basis, int wLine)
        {
            Tor tor=new Tor();

            // Both lookups must read b[l] before it is masked below.
            int oldS=FToto.lSum[b[l]];
            int newS=FToto.lSum[(byte)(basis&b[l])];

            tor.sum=sum;
            tor.wLine=wLine;

            tor.b=(byte[])b.Clone();
            tor.pass=(byte[])pass.Clone();

            b[l]=(byte)(b[l]&basis);
            sum=(sum/oldS)*newS;

            // The copy gets the bits outside basis: with b[l]=7 and basis=5, this row keeps 5 and
            // the copy gets 2.
            tor.b[l]-=b[l];

            tor.n=n;
            tor.gadolMax=gadolMax;
            tor.katanMin=katanMin;
            tor.valu0=valu0;
            tor.valu=valu;

            tor.sum=(tor.sum/oldS)*FToto.lSum[tor.b[l]];
            
            return tor;
        }
	}
}
