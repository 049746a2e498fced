/*
 * Keeps a usage counter that a background thread raises by one every minute and saves to two
 * files, one holding its digits forward and one holding them reversed. At startup both files are
 * read back and compared, and the counter falls back to 721 if they disagree or cannot be read. A
 * separate check thread asks `Regs.reg.validate` for a result and turns it into an error code, a
 * reset of the counter and one of several flags that the form reads through the getters. `Form1`
 * is told to refresh (`updateM`) whenever the `k` flag ends up true.
 */
using System;

namespace zennoLin {
	public class ClockWise {
        private System.Threading.Thread countTime;
        private ulong counter;
        private Form1 f;
        private System.Threading.Thread chk;
        private bool  k;
        private bool v;
        private bool s;
        private bool n;
        private bool nd;

        internal bool getN(){
            // `k` counts as `n` as well, so this is true for either result tag.
            return n||k;
        }
        internal void setN(){
            n = false;
        }
        internal void setjPlus1(bool newk) {
            k = newk;
            // Only setting `k` to true refreshes the form; clearing it does not.
            if(k) {
                f.updateM();
            }
        }
        
        internal bool getjPlus1() {
            return k;
        }
        internal bool getV(){
            return v;
        }
        internal bool getS(){
            return s;
        }

        /// <summary>
        /// -99 is both the value before any check and the value after a check that threw.
        /// </summary>
        private int err = -99;		
		public ClockWise(Form1 f)
		{
            this.f = f;
			// `deCode` returns 37 and `codeDe` returns 12 when their file fails, so a missing or
			// unreadable file makes the two values differ. For example, a saved 1234 reads back as
			// 1234 from both files and is kept.
			if(deCode()!=codeDe())
			{
				counter = 721;
			}	
			else
			{
				counter = deCode();
			}
			// The label shows the value before `upCounter` adds 3, so it is 3 behind until the
			// next update.
			f.lCounter.Text = ""+counter;
			upCounter();

            countTime = new System.Threading.Thread(new System.Threading.ThreadStart(count));
            countTime.IsBackground = true;
            countTime.Start();
		}
        internal ulong getCounter(){
            return counter;
        }
        internal int getErr(){
            return err;
        }
        internal void check(){
            // Stops a check that is still running, so only the newest thread writes the flags.
            if(chk!=null && chk.IsAlive)chk.Abort();
            chk = new System.Threading.Thread(new System.Threading.ThreadStart(goChk));
            chk.IsBackground = true;
            chk.Start();
        }
        private void goChk() {
            try {
                string ter2 = zennoLin.EguNew.terminal;
                // The version is appended only when a terminal string is present.
                if(ter2 != "") {
                    ter2 += " " + Form1.getVer();
                }

                zennoLin.Regs.reg ei = new zennoLin.Regs.reg();
                string[] u = ei.validate(Form1.letMeIn, Form1.post, ter2);
                // `u[2]` carries the pass/fail result and `u[7]` the tag. At most one of `k`, `v`,
                // `s` and `n` becomes true, and `nd` also follows `k`.
                bool b = Convert.ToBoolean(u[2]);
                if(b) {
                    counter = 0;
                    err = 0;
                    k =(u[7] =="k");
                    v =(u[7] =="v");
                    s =(u[7] =="s");
                    n =(u[7] =="n");
                    nd =(u[7] =="nd")||k;
                    
                }else {
                    err = Convert.ToInt32(u[1]);
                    k =(u[7] =="k");
                    v =(u[7] =="v");
                    s =(u[7] =="s");
                    n =(u[7] =="n");
                    nd = (u[7]=="nd")||k;
                }
                if(k)f.updateM();
            }catch(Exception) {
                // The flags keep whatever values they had before the failed check.
                err = -99;
            }
            f.lCounter.Text = ""+counter;
        }
		private void asCode()
		{
			// Writes each digit as one byte to a file in the working directory, for example 1234
			// as "1234".
			System.IO.Stream aa = System.IO.File.Create("absa.klf");
			string rr = counter.ToString();
			for(int i=0; i<rr.Length; i++)
			{
				aa.WriteByte((byte)rr[i]);
			}
			aa.Close();
		}
		private void codeAs()
		{
			System.IO.Stream aa = System.IO.File.Create("asba.klf");
			string rr = counter.ToString();
			// Writes the same digits from last to first, so 1234 is stored as "4321".
			for(int i=rr.Length-1; i>-1; i--)
			{
				aa.WriteByte((byte)rr[i]);
			}
			aa.Close();
		}
		private ulong codeDe() 
		{
			try
			{
				System.IO.Stream aa = System.IO.File.Open("absa.klf",System.IO.FileMode.Open);
				byte[] bb = new byte[100];
				// Reads at most 90 bytes, which is more than the 20 digits a `ulong` can need.
				int num = aa.Read(bb,0,90);

				aa.Close();
				string rr = "";
				for(int i=0; i<num; i++)
				{
					rr += (char)bb[i];
				}
				// Sets `counter` as a side effect, before the constructor compares the two
				// results.
				counter = Convert.ToUInt64(rr);
			}
			catch {return 12;}
			return counter;
		}
		private ulong deCode() 
		{
			try
			{
				System.IO.Stream aa = System.IO.File.Open("asba.klf",System.IO.FileMode.Open);
				byte[] bb = new byte[100];
				int num = aa.Read(bb,0,90);

				aa.Close();
				string rr = "";
				for(int i=0; i<num; i++)
				{
					// Prepending each byte undoes the reversal written by `codeAs`.
					rr = ((char)bb[i])+rr;
				}
				counter = Convert.ToUInt64(rr);
			}
			catch {return 37;}
			return counter;
		}
		internal void upCounter() 
		{
			counter+=3;
		}
		
		private void count() 
		{
			while (true)
			{
				// Waits one minute, then adds one and rewrites both files.
				System.Threading.Thread.Sleep(60000);
				counter++;
				asCode();
				codeAs();
			}
		}

        internal bool isNd() {
            return nd;
        }
    }
}
