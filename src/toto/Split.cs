/*
 * Splits a byte array into simpler arrays using a stack of up to 1000 entries. The last two bytes
 * hold counts whose product, 2 to the second-last times 3 to the last, is compared with gag. next
 * pops one array, and while that product exceeds gag it splits a 3, 5 or 6 into two single values,
 * or a 7 into 1 and 6. It pushes the other half for later calls.
 */
using System;

namespace zennoLin.toto
{
	public class Split
	{
		private byte[][] stack = new byte[1000][];

		private int count;
		private int gag;

		public Split()
		{
		}
		private void push(ref byte[] b)
		{
			stack[count] = b;
			count++;
		}

		private byte[] pop()
		{
			if (count == 0)
				return null;
			count--;
			return stack[count];
		}
		internal byte[] next()
		{
			byte[] b = pop();
			if (b == null)
				return null;
			// Example: counts 2 and 1 give 4 × 3 = 12; with gag 6, one split of a 3, 5 or 6 halves
			// it to 6 and the array is returned.
			int gag = (int)(Math.Pow(3, b[b.Length - 1]) * Math.Pow(2, b[b.Length - 2]));
			if (gag <= this.gag)
				return b;

			// b is changed in place, so the array given to the constructor is altered by next.
			for (int j = 0; j < b.Length; j++)
			{
				switch (b[j])
				{
					case 3:
					{
						b[b.Length - 2]--;
						byte[] tor1 = (byte[])b.Clone();
						b[j] = 1;
						tor1[j] = 2;
						gag /= 2;
						push(ref tor1);
					}
						break;
					case 5:
					{
						b[b.Length - 2]--;
						byte[] tor1 = (byte[])b.Clone();
						b[j] = 1;
						tor1[j] = 4;
						gag /= 2;
						push(ref tor1);
					}
						break;
					case 6:
					{
						b[b.Length - 2]--;
						byte[] tor1 = (byte[])b.Clone();
						b[j] = 2;
						tor1[j] = 4;
						gag /= 2;
						push(ref tor1);
					}
						break;
					case 7:
					{
						// The copy keeps a 6, which still counts as a two-way split, so it moves
						// one count from the last byte to the second-last.
						b[b.Length - 1]--;
						byte[] tor1 = (byte[])b.Clone();
						tor1[tor1.Length - 2]++;
						b[j] = 1;
						tor1[j] = 6;
						gag /= 3;
						push(ref tor1);
					}
						break;
				}
				if (gag <= this.gag)
					return b;
			}
			return b;
		}
		/// <summary>
		/// Seeds the stack with tor as its only entry; the parameterless constructor leaves the
		/// stack empty, so next returns null at once.
		/// </summary>
		public Split(byte[] tor, int gag)
		{
			this.gag = gag;
			count = 1;
			stack[0] = tor;
		}
	}
}
