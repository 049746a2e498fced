/*
 * Builds and keeps libraries of Shita objects, grouped by length in the static array Lib.wLib, and
 * sorts them with LibSort. buildWLib reads bit-packed .wxn files and decodes each record through
 * the outCode lookup that the Lib constructor fills. buildWIn reads .win text files of comma
 * lists, and expand appends a Shitax filled from a ComboRun. Both loaders finish by sorting each
 * filled slot on tnay, Serialize and deSerialize write or replace the whole array in MyFile.bin,
 * and list4Winner turns one slot into rows of strings.
 */
using System;
using sideClasses;
using System.Collections;
using System.Windows.Forms;

using System.IO;
using System.Text;
using System.Runtime.Serialization.Formatters.Binary;
using System.Runtime.Serialization;



namespace zennoLin.norlarel
{

	/// <summary>
	/// The static entry points wrap the list in a private instance so the recursive sorters share
	/// it through wLib; any sog outside 1 to 3 sorts nothing.
	/// </summary>
	public class LibSort
	{
		private System.Collections.ArrayList wLib;

		private LibSort()
		{}
		private LibSort(ref System.Collections.ArrayList wl)
		{
			wLib = wl;
		}

		/// <summary>
		/// sog - integer between 1 to 3 :  
		/// 1 - tnay
		/// 2 - movtach
		/// 3 - size
		/// </summary>
		public static void sort(ref System.Collections.ArrayList wl, int sog)
		{
			LibSort ls = new LibSort(ref wl);
			if (sog == 1)
				ls.sortTnay(0, wl.Count-1);
			if (sog == 2)
				ls.sortMovtach(0, wl.Count-1);
			if (sog == 3)
				ls.sortSize(0, wl.Count-1);
		}
		public static void sort(ref System.Windows.Forms.ListBox ls, ref System.Collections.ArrayList wl, int sog) 
		{
			sort(ref wl, sog);
			ls.Items.Clear();
			for (int i = 0; i < wl.Count; i++)
				ls.Items.Add(((Shita)wl[i]).name);

		}
		/// <summary>
		/// Quicksort around the middle element's size: i stops at the first element not below the
		/// pivot and j at the first not above it, they swap, then both sides recurse. Sizes {3,1,2}
		/// with pivot 1 become {1,3,2}, then ranges 0..0 and 1..2 are sorted.
		/// </summary>
		public void sortSize(int l, int r)
		{
			Shita X;

			int i, j;
			if(r>l)
			{
				X = (Shita)wLib[(l+r)/2];
				i=l;
				j=r;
				int XX = X.size;
				bool noSwitch = false;
				do
				{
					while(((Shita)wLib[i]).size < XX) i++;
					while(((Shita)wLib[j]).size > XX) j--;
					if(j<i)
						break;

					noSwitch = true;
					X = (Shita)wLib[i];
					wLib[i]=wLib[j];
					wLib[j]=X;
					i++;
					j--;

				}
				while(j>i);

				if (noSwitch)
				{
					sortSize(l,j);
					sortSize(i,r);
				}
			}
		}
		public void sortMovtach(int l, int r)
		{
			Shita X;

			int i, j;
			if(r>l)
			{
				X = (Shita)wLib[(l+r)/2];
				i=l;
				j=r;
				int XX = X.movtach;
				bool noSwitch = false;
				do
				{
					while(((Shita)wLib[i]).movtach < XX) i++;
					while(((Shita)wLib[j]).movtach > XX) j--;
					if(j<i)
						break;

					noSwitch = true;
					X = (Shita)wLib[i];
					wLib[i]=wLib[j];
					wLib[j]=X;
					i++;
					j--;

				}
				while(j>i);

				if (noSwitch)
				{
					sortMovtach(l,j);
					sortMovtach(i,r);
				}
			}
		}
		public void sortTnay(int l, int r)
		{
			Shita X;

			int i, j;
			if(r>l)
			{
				X = (Shita)wLib[(l+r)/2];
				i=l;
				j=r;
				int XX = X.tnay;
				bool noSwitch = false;
				do
				{
					while(((Shita)wLib[i]).tnay < XX) i++;
					while(((Shita)wLib[j]).tnay > XX) j--;
					if(j<i)
						break;

					noSwitch = true;
					X = (Shita)wLib[i];
					wLib[i]=wLib[j];
					wLib[j]=X;
					i++;
					j--;

				}
				while(j>i);

				if (noSwitch)
				{
					sortTnay(l,j);
					sortTnay(i,r);
				}
			}
		}

				
		
	}


	[Serializable]
	public class Lib
	{
		/// <summary>
		/// Static, so every Lib instance shares it; the slot index is the Shita length, and an
		/// index outside 0..20 throws.
		/// </summary>
		public static ArrayList[] wLib = new ArrayList[21];

        /// <summary>
        /// Produces one row per Shita: "myLib" plus its position, the board, then tnay, movtach and
        /// size as text. A board above 20 or an empty slot gives an empty list.
        /// </summary>
        public static ArrayList list4Winner(int board)
        {
            ArrayList agufim = new ArrayList();
            if (board > 20)
            {
                return agufim;
            }
            if (wLib[board]==null) 
            {
                return agufim;
            }
            for (int i = 0; i < wLib[board].Count; i++)
            {
                Shita s = ((Shita)wLib[board][i]);
                string[] machten = new string[5];
                machten[0] = "myLib" + i;
                machten[1] = "" + board;
                machten[2] = "" + s.tnay;
                machten[3] = "" + s.movtach;
                machten[4] = "" + s.size;
                agufim.Add(machten);
            }
            return agufim;
        }


		public void Serialize()
		{	
			try
			{
				IFormatter serializer;
				serializer = new BinaryFormatter();  
				using (Stream output = new FileStream("MyFile.bin", FileMode.Create, FileAccess.Write, FileShare.None))
					serializer.Serialize(output, wLib);

			}

			catch (Exception e)
			{
				MessageBox.Show("שמירת הספריה נכשלה: " + e.Message);
			}


		}
		

		/// <summary>
		/// wLib is replaced only after Deserialize succeeds, so a missing or unreadable file
		/// silently leaves the current libraries in place.
		/// </summary>
		public void deSerialize()
		{	
			try
			{	
				IFormatter deserializer;
				deserializer = new BinaryFormatter();
				using (Stream input = new FileStream("MyFile.bin", FileMode.Open, FileAccess.Read, FileShare.None))
					wLib = (ArrayList[])deserializer.Deserialize(input);
			}

			catch
			{
			}
		}

	
		
		public Lib()
		{
			buildOutCode();
		}
		
		/// <summary>
		/// Rows 3 to 5 are indexed by the number of bits read so far and columns by their value;
		/// 255 marks no symbol. buildOutCode fills it in the constructor, before wxnSt2winSt can
		/// read it.
		/// </summary>
		char[,] outCode = new char [6,23];
		
		short getCodeIndex(char ch)
		{
			if (ch.Equals(','))
				return 10;
			return (short)(ch-48);
		}

		

		byte  getOutCode(int size, int code)
		{
			return  (byte)outCode[size, code];
		}
		void buildOutCode()
		{
			for (int i = 0; i < 23; i++) 
			{
				for (int j = 3; j < 6; j++)
					outCode [j, i] = (char)255;
				
				switch (i)
				{
				
					case 0: 
						outCode[3,0] = ',';
						break;
					case 1:  
						outCode[3,1] = '1';
						break;
					case 7:  
						outCode[3,7] = '5';
						break;
					case 4:  
						outCode[4,4] = '2';
						break;
					case 5:  
						outCode[4,5] = '3';
						break;
					case 6:  
						outCode[4,6] = '4';
						break;
					case 10:  
						outCode[4,10] = '7';
						break;
					case 12:  
						outCode[4,12] = '6';
						break;
					case 14:  
						outCode[5,14] = '9';
						break;
					case 18:  
						outCode[5,18] = '0';
						break;
					case 22:   
						outCode[5,22] = '8';
						break;
					default:  
						break;
				}
				
			}
		}
		

		/// <summary>
		/// Reads bits most significant first and shifts each input byte in place, so the caller's
		/// array is consumed. After the third to fifth bit, a hit in outCode either adds a digit
		/// or, at ',' (44), turns the gathered digits into one output byte. A comma with no digits
		/// before it ends decoding, and digits with no closing comma are dropped.
		/// </summary>
		byte[]	wxnSt2winSt(byte [] bytes)
		{
			string outSt = "";
			byte[] outBytes = new byte[255];
			byte code = 0;
			byte count = 0;
			int inInd = 0;
			int outInd = 0;
			byte step = 0;
			byte put;
			while (inInd < bytes.Length)
			{
				code += (byte)((bytes[inInd] & 0x80)>>7);
				bytes[inInd]<<=1;
				count++;
				step++;
				if (step > 2 && step < 6) 
				{
					put = getOutCode(step, code);
					if (put != 255)
					{
						if (put == 44)
						{
							if (outSt == "")
								break;
							outBytes[outInd] = Convert.ToByte(outSt);
							outInd++;
							outSt="";
						}
						else
							outSt += (char)put;
						
						code = 0;
						step = 0;
					}

				}
				code <<= 1;
				if (count == 8) 
				{	
					inInd++;
					count = 0;
				}
			}

			byte[] rt = new byte[outInd];
			for (int i = 0; i < outInd; i++) 
			{
				rt[i] = outBytes[i];
			}

			return rt;
		}
		
		/// <summary>
		/// A record is a length byte, that many bytes and two trailing bytes. At end of stream the
		/// trailing ReadByte throws, so a short or missing record yields null and ends the caller's
		/// loop.
		/// </summary>
		private byte[] readBytes(ref BinaryReader reader) 
		{
			byte [] rt;
			try 
			{
				int l = reader.ReadByte();
				rt = reader.ReadBytes(l);
				reader.ReadByte();
				reader.ReadByte();
			}
			catch
			{
				return null;
			}

			return rt;

		}

		/// <summary>
		/// Reads through the line feed (byte 10) and keeps it; at end of stream it returns what it
		/// has, possibly "", never null.
		/// </summary>
		private string readPascalSt(ref BinaryReader reader) 
		{
			Encoding dd = new ASCIIEncoding();
			Decoder d = dd.GetDecoder();
			string st="";
			char c;
			do
			{
				try
				{
					c = reader.ReadChar();
				}
				catch
				{
					return st;
				}
				st+=c;
			}
			while ((byte)c != 10);
			 
			return st;
		}

		/// <summary>
		/// The length is the file-name slot i, and the fourth text line goes to setFromWXN. Binary
		/// records are then decoded until readBytes gives null; any failure returns null.
		/// </summary>
		private Shita buildShita(string fName, int i)
		{
			Shita s = new Shita();
			s.setL(i);
			BinaryReader reader= null;
			FileStream f = null;
			try 
			{
				
				f = System.IO.File.OpenRead(fName);
				reader = new BinaryReader(f);
				string c1 = readPascalSt(ref reader);
				c1 = readPascalSt(ref reader);
				c1 = readPascalSt(ref reader);
				c1 = readPascalSt(ref reader);
				s.setFromWXN(c1);
				
				byte[]  bb  = readBytes(ref reader);
				while (bb!=null)
				{
					byte[] bw = wxnSt2winSt(bb);
					s.addTor(bw);
					bb = readBytes(ref reader);
				}

			}
			catch 
			{
				s=null;
			}
			finally
			{
				if (reader != null)
					reader.Close();
				if (f != null)
					f.Close();
			}
			
			return s;
		}

		/// <summary>
		/// For each length 1 to 20, reads "n-*.wxn" files from sportToto\wlib. A slot with files
		/// gets a new list, dropping anything buildWIn or expand put there; a slot without files
		/// keeps its contents.
		/// </summary>
		public void buildWLib()
		{
			
			
			for (int i = 1; i < 21; i++ )
			{

				Encoding dd = new ASCIIEncoding();
				try
				{
					string[] dir = System.IO.Directory.GetFiles("sportToto\\wlib", i.ToString()+"-*.wxn");
					if (dir.Length > 0)
						wLib[i] = new ArrayList();
					
					for(int j = 0; j < dir.Length; j++) 
					{
						try 
						{
						Shita s = buildShita(dir[j], i);
						if (s != null) 
						{
							s.finalize();
							s.reverse();
							wLib[i].Add(s);
						}
						}
						catch(Exception eee) 
						{
							MessageBox.Show(eee.ToString());
						}
					}
				}
				catch
				{

				}
			
			}

			for (int i = 0; i < 21; i++)
			{
				if (wLib[i] != null)
					LibSort.sort(ref wLib[i],1);
			}

		}

		/// <summary>
		/// Appends a closing comma, which changes the caller's string, then turns each number into
		/// a byte: "3,10,1" gives {3,10,1}. An empty string, more than 22 numbers or a value above
		/// 255 throws.
		/// </summary>
		private byte[] winSt2bytes(ref string st)
		{
			int ind = 0;
			byte[] brt = new byte[22];
			int brtInd = 0;
			if (st[st.Length-1]!=',') 
			{
				st = st + ",";
			}
			int place;
			do 
			{
				place = st.IndexOf(",", ind);
				if (place <= 0)
					break;
				string num = st.Substring(ind, place-ind);
				brt[brtInd] = Convert.ToByte(num);
				brtInd++;
				ind = place+1;

			}
			while(place > 0);
			byte[] rt = new byte[brtInd];
			Buffer.BlockCopy(brt, 0, rt,0, brtInd);

			return rt;
		}

		/// <summary>
		/// Here the length is read from the file: the first line minus three characters, trimmed
		/// and parsed as an integer. The fourth line goes to setFromWXN, and each later line is one
		/// Tor.
		/// </summary>
		private Shita buildShita(string fName)
		{
			Shita s = new Shita();
			BinaryReader reader= null;
			FileStream f = null;
			try 
			{
				
				f = System.IO.File.OpenRead(fName);
				reader = new BinaryReader(f);
				string st = readPascalSt(ref reader);
				st = st.Remove(0,3);
				st = st.Trim();
				int k = Convert.ToInt32(st);
				s.setL(k);
				st = readPascalSt(ref reader);
				st = readPascalSt(ref reader);
				st = readPascalSt(ref reader);
				s.setFromWXN(st);
				st = readPascalSt(ref reader);
				st = st.Trim();
				// readPascalSt never returns null, so the loop ends at the first line that trims
				// to empty, including end of file.
				while (st != null)
				{
					
					byte[] bw = winSt2bytes(ref st);
					s.addTor(bw);
					// בגלל שבניצחון יש שורות ריקות
					// המיים הבאים מוודאים שזה לא
					// סיבוב סתם
					st = readPascalSt(ref reader);
					st = st.Trim();
					if(st.Equals("")) 
					{
						break;
					}

					
				}

			}
			catch 
			{
				s=null;
			}
			finally
			{
				if (reader != null)
					reader.Close();
				if (f != null)
					f.Close();
			}
			
			return s;
		}

		/// <summary>
		/// Adds each Shita to the slot named by its own length, keeping existing entries and
		/// skipping reverse, unlike buildWLib. A bad length throws inside the per-file try and is
		/// shown.
		/// </summary>
		public void buildWIn()
		{
			Encoding dd = new ASCIIEncoding();
			try
			{
				string[]  dir = System.IO.Directory.GetFiles("sportToto\\wlib","*.win" );
				for(int j = 0; j < dir.Length; j++) 
				{
					try 
					{
						
						Shita s = buildShita(dir[j]);
						if (s != null) 
						{
							int i = s.l;
							s.finalize();
							if (wLib[i] == null) 
								wLib[i] = new ArrayList();
							wLib[i].Add(s);
						}
					}
					catch(Exception eee) 
					{
						MessageBox.Show(eee.ToString());
					}
				}



			}
			catch(Exception ee)
			{
				MessageBox.Show(ee.ToString());
			}

			for (int i = 0; i < 21; i++)
			{
				if (wLib[i] != null)
					LibSort.sort(ref wLib[i],1);
			}

		}


		/// <summary>
		/// Adds each Tor of cr to shx, then appends shx to slot cr.combo.length without re-sorting
		/// that slot.
		/// </summary>
		public void expand(ComboRun cr, Shitax shx)
		{
			
			for (int i = 0; i < cr.torim.Count; i++)
			{
				Tor t = (Tor)cr.torim[i];
				shx.addTor(t);
			}
			
			if (wLib[cr.combo.length] == null)
				wLib[cr.combo.length] = new ArrayList();
			wLib[cr.combo.length].Add(shx);
			return;
			
		
		}

		/// <summary>
		/// i = 3 gives j 0..3 and i = 10 gives j 0..7, for 57 calls to OddsCalc.meal in all.
		/// </summary>
		public void buildWtnay()
		{
			for (int i = 2; i <11; i++) 
			{
				for (int j =0; j < 8 && j<=i; j++) 
				{
					OddsCalc.meal(i, j);
				}
			}

			return;
		}
	}
}
