/*
 * Holds one system as a sequence of number lines and hands them out through getFirst and getNext.
 * In list mode the lines are in torim, filled by addTor or loaded from LaJola or Weefs. In
 * generated mode they come from a Tolaat per first-column value from dn to up. finalize builds a
 * fixed-width display name from l, tnay, movtach and size.
 */
using System;
using sideClasses;
using System.Collections;
namespace zennoLin.norlarel
{
	[Serializable]
	public class Shita
	{
		internal Tolaat tolaat=null;
		internal String makor;
		public String name;
		public int l;
		public int tnay;
		public int movtach;
		public int size;
		int index;
		public bool hafifa;
		internal bool isTolaat;
		int dn;
		int up;
		int top;
		int wTolaat; // in tolaat what is the current value of the first colomn
		internal System.Collections.ArrayList torim=new System.Collections.ArrayList();
		/// <summary>
		/// Generated mode; getFirst starts the first-column value at dn, and getNext advances it up
		/// to up.
		/// </summary>
		public Shita(int dn,int up,int top)
		{
			this.up=up;
			this.dn=dn;
			this.top=top;
			isTolaat=true;
		}
		/// <summary>
		/// Only the sources "lj" and "wfs" load lines; any other value leaves torim empty and size
		/// 0.
		/// </summary>
		public Shita(string makor,int l,int tnay,int movtach)
		{
			this.movtach=movtach;
			this.tnay=tnay;
			this.l=l;
			isTolaat=false;
			if(makor=="lj")
			{
					torim=sideClasses.LaJola.getWShita(l,tnay,movtach);
			}
			if(makor=="wfs")
			{
				torim=sideClasses.Weefs.weefs[movtach].getShita(l,movtach,tnay);
			}
			size=torim.Count;
		}
		public Shita() // empty shita
		{
			size=0;
		
		}

        /// <summary>
        /// Mirrors a line within 1..l and reverses its order, so an ascending line stays ascending;
        /// with l=10, {1,3,7} becomes {4,8,10}.
        /// </summary>
        void reverseTor(ref byte[] b)
        {
            byte[] a = (byte[])b.Clone();
            
            for (int i = 0; i < b.Length; i++)
            {
                b[i] = (byte)(l+1-a[b.Length - i - 1]);
            }
        }
        public void reverse()
        {
            for (int i = 0; i < torim.Count; i++)
            {
                byte[] a = (byte[])torim[i];
                reverseTor(ref a);
                torim[i] = a;
            }
        }
		public void setL(int l)
		{
			this.l=l;
		}
		
		public void setHafifa(bool hafifa)
		{
			this.hafifa=hafifa;
		}

		bool isNum(char c)
		{
			if(c>='0' && c<='9') return true;
			return false;
		}

		int findNum(ref String st,ref int i)
		{
			while(i<st.Length)
			{
				if(isNum(st[i]))
					return (int)i;
				i++;
			}
			return -1;
		}
		int getNum(ref String st,ref int i)
		{
			String st2="";
			while(i<st.Length)
			{
				if(isNum(st[i])) st2+=st[i];
				else break;
				i++;
			}
			return Convert.ToInt32(st2);
		}
		/// <summary>
		/// Reads the first four numbers in the text: the first is skipped, then movtach, l and tnay
		/// follow. With no digits it returns leaving only name cleared.
		/// </summary>
		public void setFromWXN(String st)
		{
			int i=0;
			name="";
			if(findNum(ref st,ref i)==-1) return;
			int t=getNum(ref st,ref i);
			int m=findNum(ref st,ref i);
			movtach=getNum(ref st,ref i);
			m=findNum(ref st,ref i);
			l=getNum(ref st,ref i);
			m=findNum(ref st,ref i);
			tnay=getNum(ref st,ref i);
		}
		public virtual String getComment()
		{
			return null;
		}
		/// <summary>
		/// Pads the fields to widths 8, 8, 9 and 5, so names line up as columns.
		/// </summary>
		public virtual void finalize()
		{
			String st=" "+l.ToString();
			while(st.Length<8) st+=" ";
			String st1=" "+tnay.ToString();
			while(st1.Length<8) st1+=" ";
			String st2=" "+movtach.ToString();
			while(st2.Length<9) st2+=" ";
			String st3=" "+size.ToString();
			while(st3.Length<5) st3+=" ";
			name=st+st1+st2+st3;
		}
		public void setName(String name)
		{
			this.name=name;
		}
		public virtual void addTor(byte[] aTor)
		{
			torim.Add(aTor);
			size++;
		}
		/// <summary>
		/// Must be called before getNext; in list mode index is 1-based and torim needs at least
		/// one line.
		/// </summary>
		public virtual byte[] getFirst()
		{
			if(isTolaat)
			{
				tolaat=new Tolaat(dn,top);
				wTolaat=dn;
				return tolaat.first();
			}
			index=1;
			return (byte[])torim[index-1];
		}
		/// <summary>
		/// When the current Tolaat is used up, a new one starts at the next first-column value,
		/// until wTolaat reaches up.
		/// </summary>
		public virtual byte[] getNext()
		{
			if(tolaat==null)
			{
				index++;
				if(index>size) return null;
				return (byte[])torim[index-1];
			}
			byte[] b=tolaat.next();
			if(b==null)
			{
				if(wTolaat>=up) return null;
				wTolaat++;
				tolaat=new Tolaat(wTolaat,top);
				return tolaat.first();
			}
			return b;
		}
	}
}
