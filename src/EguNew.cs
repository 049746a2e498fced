/*
 * Drives a serial link at 115200 baud, 8 data bits, no parity and one stop bit. setCom or resetCom
 * pick a port: the number selected in the main form's combo box if that port is listed, otherwise
 * the first listed port. They open it and write the choice back into the combo box with
 * job.mainF.intern raised. The send and read methods move single bytes through serialPort1 and,
 * when the show box is checked, mirror them into txtOut and txtIn. A background thread started by
 * the constructor checks the main form's clock and state every second, setting serialPort1 to null
 * while any blocking condition holds and restoring it when none does.
 */
using System;
using System.Windows.Forms;
using System.IO.Ports;
using SunCRC.Crc.Crc32;
using System.Threading;



namespace zennoLin
{
	/// <summary>
	/// Summary description for EguNew.
	/// </summary>
	public class EguNew
	{
			/// <summary>
			/// Gives access to the main form (mainF), whose combo box, show check box and clock
			/// this class reads and writes.
			/// </summary>
			internal transmitJob job;

			internal SerialPort serialPort1 = new SerialPort();
			
			/// <summary>
			/// Port number chosen by the last setCom or resetCom, or -1 when none was found; both
			/// methods only open a port when it is above 0.
			/// </summary>
			internal int wCom=-1;
			/// <summary>
			/// While empty, the background thread leaves jPlus1 alone; otherwise it needs at least
			/// five characters, or Substring throws on the monitoring thread.
			/// </summary>
			internal static	string terminal="";


		
			/// <summary>
			/// Returns the port number chosen in the main combo box if that port exists. Otherwise
			/// it returns the number of the first listed name ("COM7" gives 7, see comNum). It
			/// returns -1 when there are no ports.
			/// </summary>
			private int findCom() {
			string[] names=SerialPort.GetPortNames();
			if (names.Length==0) {
			    return -1;
			}
			int ret=comNum(names[0]);
			
			// The combo index is used as the port number, so item i must stand for port i.
			int prefer=job.mainF.comboBox1.SelectedIndex;
			for(int a=0;a<names.Length;a++) {
				if (comNum(names[a])==prefer) {
					return prefer;
				}
			}
			return ret;
		}

			/// <summary>
			/// The number at the end of a port name: "COM7" and, under Mono, "/dev/ttyS7" give 7;
			/// -1 when the name has none.
			/// </summary>
			internal static int comNum(string name) {
				// Walks back over trailing digits: for "COM12", i drops from 5 to 3 and
				// Substring(3) gives 12; for "COM", i stays at Length and the result is -1.
				int i=name.Length;
				while (i>0 && char.IsDigit(name[i-1])) i--;
				return i<name.Length ? Convert.ToInt32(name.Substring(i)) : -1;
			}

			/// <summary>
			/// The listed port whose number is n, else "COM"+n.
			/// </summary>
			internal static string portName(int n) {
				// If two listed names end in the same number, the first one listed wins.
				foreach (string name in SerialPort.GetPortNames()) {
					if (comNum(name)==n) return name;
				}
				return "COM"+n;
			}

			/// <summary>
			/// Same search as findCom, but it returns -1 instead of the first port when the combo
			/// index matches no listed port, so callers can tell a valid selection from a fallback.
			/// </summary>
			private int isComBoxValid() {
			string[] names=SerialPort.GetPortNames();
			if (names.Length==0) {
				return -1;
			}
			int ret=comNum(names[0]);
			
			int prefer=job.mainF.comboBox1.SelectedIndex;
			for(int a=0;a<names.Length;a++) {
				if (comNum(names[a])==prefer) {
					return prefer;
				}
			}
			return -1;
		}

			/// <summary>
			/// Closes and disposes the current port, then reopens one from the combo selection or
			/// findCom. It returns at once while serialPort1 is null (as when the background thread
			/// has taken it). When no port number above 0 is found, serialPort1 keeps the disposed
			/// object.
			/// </summary>
			internal void resetCom() {
				if  (serialPort1!=null) { 
					if (serialPort1.IsOpen) {
						serialPort1.Close();
					}
					serialPort1.Dispose();
				} 
				else {
					return;
				}
				wCom=isComBoxValid();
				if (wCom==-1) { 	
					wCom=findCom();
				}
				if (wCom>0) {
					serialPort1= new SerialPort(portName(wCom),115200,
						Parity.None,8,StopBits.One);
					// Both buffers are set to 100 times the size the new port reports.
					serialPort1.WriteBufferSize= serialPort1.WriteBufferSize*100;
					serialPort1.ReadBufferSize= serialPort1.ReadBufferSize*100;
					try {
					    serialPort1.Open();
						// The selection is written back with intern raised around the change;
						// index wCom stands for port wCom, the mapping findCom uses.
						job.mainF.intern=true;
						job.mainF.comboBox1.Enabled=false;
					    job.mainF.comboBox1.SelectedIndex=wCom;
						job.mainF.comboBox1.Enabled=true;
						job.mainF.intern=false;
					} 
					catch(Exception exc) {
					    // If Open throws, the message is shown and the combo goes to index 0,
					    // while serialPort1 keeps the unopened port object.
					    System.Windows.Forms.MessageBox.Show(
						    exc.Message);
						job.mainF.intern=true;
						job.mainF.comboBox1.Enabled=false;
						job.mainF.comboBox1.SelectedIndex=0;
						job.mainF.comboBox1.Enabled=true;
						job.mainF.intern=false;
					
					}
				}
			}

			/// <summary>
			/// Like resetCom, but it also runs when serialPort1 is null, and it disposes the old
			/// port only if it was open. When no port number above 0 exists, it sets serialPort1 to
			/// null and the combo to index 0.
			/// </summary>
			internal void setCom() {
				if  (serialPort1!=null && serialPort1.IsOpen) { 
					serialPort1.Close();
					serialPort1.Dispose();
				} 
				wCom=isComBoxValid();
				if (wCom==-1)	{
					wCom=findCom();
				}
				if (wCom>0) {
					serialPort1= new SerialPort(portName(wCom),115200,
						Parity.None,8,StopBits.One);
					serialPort1.WriteBufferSize= serialPort1.WriteBufferSize*100;
					serialPort1.ReadBufferSize= serialPort1.ReadBufferSize*100;

					try {
					    serialPort1.Open();
						job.mainF.intern=true;
						job.mainF.comboBox1.Enabled=false;
					    job.mainF.comboBox1.SelectedIndex=wCom;
						job.mainF.comboBox1.Enabled=true;
						job.mainF.intern=false;
					} 
					catch(Exception exc) {
					    System.Windows.Forms.MessageBox.Show(
						    exc.Message);
						job.mainF.intern=true;
						job.mainF.comboBox1.Enabled=false;
						job.mainF.comboBox1.SelectedIndex=0;
						job.mainF.comboBox1.Enabled=true;
						job.mainF.intern=false;
					
					}
				}
				else {
						job.mainF.intern=true;
						job.mainF.comboBox1.Enabled=false;
					    job.mainF.comboBox1.SelectedIndex=0;
						job.mainF.comboBox1.Enabled=true;
						job.mainF.intern=false;
						serialPort1=null;
				}
			}
		
			/// <summary>
			/// Shared by every getSunCrc32 call and built from the polynomial listed as CRC32 in
			/// Crc32Database.
			/// </summary>
			private SunCRC.Crc.Crc32.Crc32 sCrc32= new SunCRC.Crc.Crc32.Crc32(
				new SunCRC.Crc.Crc32.Crc32Model (Crc32Database.CRC32.Polynomial, 
				0xFFFFFFFF, 0xFFFFFFFF, true, true));

		
			//=================================================

			internal void clearRX() {
				// Drains whatever is buffered, so the next read starts on new data; bytes that
				// arrive during the loop are drained too.
				while(serialPort1.BytesToRead>0) {
					serialPort1.ReadByte();
				}
			}

			internal TextBox txtOut, txtIn;
			private Form1 f0;
			private Thread z;
			private byte err;
			public bool pressed;

			/// <summary>
			/// t mirrors sent bytes and t1 received ones; the monitor runs as a background thread,
			/// so it does not keep the process alive.
			/// </summary>
			public EguNew (transmitJob job, TextBox t, TextBox t1) {
				this.job=job;
				txtIn=t1;
				txtOut=t;
				
				this.job=job;
				txtOut=t;
				txtIn=t1;
				z= new Thread(new ThreadStart(zed));
				z.IsBackground=true;
				z.Start();
			}

			public void setTxtout(TextBox t) {
				txtOut=t;
			}

		
			public void setTxtin(TextBox t) {
				txtIn=t;
			}
			
			/// <summary>
			/// Once a second it sets jPlus1 when terminal's first five characters differ from
			/// Form1.cr.tahana, then pushes the main form's state into the job, then takes or
			/// restores the port.
			/// </summary>
			private void zed() {
				SerialPort q=null;
				while(true) {
					Thread.Sleep(1000);
					if (terminal!="") {
						if (Form1.cr.tahana!=terminal.Substring(0,5)) {
							job.mainF.clock.setjPlus1(true);
						}
						else  {
							job.mainF.clock.setjPlus1(false);
						}
					}

					// setM is true when getN holds or stsrt.id is below 32000, two of the tests
					// that also take the port away below.
					job.setC(!job.mainF.isOk());
					job.setV(job.mainF.clock.getV());
					job.setM((job.mainF.clock.getN() || stsrt.id<32000));
					
					// The port object is kept in q while serialPort1 is null, so a method that
					// dereferences serialPort1 during this time throws NullReferenceException.
					if ((job.mainF.clock.getjPlus1() || job.mainF.clock.getN() ||
					   stsrt.id<32000 ||   
						!job.mainF.isOk() || job.mainF.clock.getV())) {
					    if (serialPort1!=null) {
							q=serialPort1;
							serialPort1=null;
						}
					}
					else  {
						// q is restored only if the field is still null, so a port opened by
						// setCom in the meantime is kept.
						if (serialPort1==null) {
							serialPort1=q;
							
						}
					}
				}
			}
			
			public bool waitEgu(int seconds) {
				// Polls every 10 ms, seconds*100 times: waitEgu(2) gives up after about 2 s, and
				// zero or negative seconds return false at once.
				for(int a=0;a<seconds*100;a++) {
					if (serialPort1.BytesToRead>0) {
						return true;
					}
					Thread.Sleep(10);
				}
				return false;
			}

			internal uint getSunCrc32(byte[] b) {
				return sCrc32.Compute_Simple(b);
			}

			internal bool Ready() {
				return serialPort1.BytesToRead>0;
			}

			/// <summary>
			/// Stops and returns false at the first write that reports failure. When mirrored, the
			/// first 16 bytes appear as decimal numbers and later ones as characters: 0x41 at
			/// position 3 shows " 65", at position 20 " A".
			/// </summary>
			internal bool sendByteArray(byte[] b, int length) {
				for(int a=0;a<length;a++) {
					if (!writeB(b[a])) return false;

					if (job.mainF.checkShowCom.Checked && txtOut.Visible) {
						if (a<16) {
						    mirror(txtOut, " "+b[a]);
						}
						else {
						    mirror(txtOut, " "+(char)b[a]);
						}
					}
					
					
				}
				return true;
			}

			/// <summary>
			/// Sends the whole array and ignores writeB's result; its mirror adds no leading space,
			/// so consecutive values run together.
			/// </summary>
			internal void sendByteArray(byte[] b) {
				for(int a=0;a<b.Length;a++) {
					writeB(b[a]);
					
					if (job.mainF.checkShowCom.Checked && txtOut.Visible) {
						if (a<16) {
						    mirror(txtOut, ""+b[a]);
						}
						else {
						    mirror(txtOut, ""+(char)b[a]);
						}
					}
				}
			}

			// The sending thread adds to the boxes on their own thread (under Mono a write from
			// another thread deadlocks the box).
			private void mirror(TextBox t, string s) {
				t.BeginInvoke(new MethodInvoker(delegate { t.AppendText(s); }));
			}

			/// <summary>
			/// Sends one byte per call through a one-element array; an exception from Write reaches
			/// the caller, since none is caught here.
			/// </summary>
			private bool writeB(byte b) {
				byte[] by=new byte[1];
				by[0]=b;
				serialPort1.Write(by,0,1);
				return true;
			}

			internal byte[] readByteArray(int l) {
				// Each readByte waits until a byte arrives or the port's ReadTimeout expires,
				// which is infinite unless it is set.
				byte[] b= new byte[l];
				for(int a=0;a<l;a++) {
					b[a]=readByte();
				}
				return b;
			}

			/// <summary>
			/// Returns only bytes already buffered, without waiting; the buffer grows to hold all
			/// of them.
			/// </summary>
			internal byte[] readByteArray() {
				byte[] temp=new byte[4000];
				int len=0;
				while(serialPort1.BytesToRead>0) {
					if (len==temp.Length) Array.Resize(ref temp, len*2);
					temp[len]=(byte)serialPort1.ReadByte();
					if (job.mainF.checkShowCom.Checked && txtIn.Visible) {
						mirror(txtIn, " "+(char)temp[len]);
					}
					len++;
				}
				// The double space is appended even when mirroring is off or nothing was read, and
				// it marks the end of each read.
				mirror(txtIn, "  ");
				byte[] b=new byte[len];
				for(int a=0;a<len;a++) {
					b[a]=temp[a];
				}
				return b;
			}

			private byte readByte() {
				byte b = (byte) serialPort1.ReadByte();
                if (job.mainF.checkShowCom.Checked && txtIn.Visible) {
					mirror(txtIn, " "+(char)b);
				}
				return b;
			}
	}
}
