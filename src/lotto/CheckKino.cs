/*
 * Scores every line of every form built from fchk.fl against the drawn-number flags from
 * seder2result, for form sizes 7 to 9 only. Each line's count of drawn numbers picks its points
 * from the prize table. When perot is set, each line that pays is listed. A summary then shows the
 * points per hit count and the total, multiplied by the factor chosen in checkedKeno0.
 */
using sideClasses;
using System.Windows.Forms;

namespace zennoLin.lotto
{
	public class CheckKino:Check
	{
		/// <summary>
		/// Rows are form sizes 7, 8 and 9 (row index size-7), and columns are the count of drawn
		/// numbers on one line (0 to 9); a zero cell pays nothing.
		/// </summary>
		int[,] prize=new int[,]{{1,0,0,2,5,7,40,500,0,0},
						{8,1,0,10,28,46,122,780,4000,0},
						{36,8,1,30,90,162,321,1207,5120,18000}};
		public CheckKino()
		{
		}
		public CheckKino(FCheck fchk)
		{
			this.fchk=fchk;
		}


		internal override void check()
		{
			int[] zchi=new int[10];
			fchk.textBox1.Clear();
			tofes=new Tofes(fchk.fl);
			byte[][] tor;
			bool[] result=seder2result();
			int size=fchk.fl.getShitaTofesSize();
			if(size>9 || size<7)
			{
				MessageBox.Show("ניתן לבדוק רק טפסי קינו בגודל 7,8,9");
				return;
			}
			int total=0;
			while((tor=tofes.nextTofes())!=null)
			{
				for(int i=0;i<tor.Length;i++)
				{
					// Despite its name, this counts the line's numbers whose result flag is true,
					// which is the hit count used as the prize column.
					int wrong=0;
					for(int j=0;j<size;j++)
					{
						if(result[tor[i][j]])
						{
							wrong++;
						}
					}
					// Example: an 8-number line with 5 hits reads prize[1,5], which is 46 points.
					int prization=prize[size-7,wrong];
					if(prization>0)
					{
						if(fchk.perot)
							fchk.textBox1.AppendText("\r\n טופס "+tofes.num.ToString().PadLeft(2)+" טור"+(i+1).ToString().PadLeft(2)
								+" ניחשת"+wrong.ToString().PadLeft(2));
						total+=prization;
						zchi[wrong]+=prization;
					}
				}
			}
			int[] pointsInt=new int[]{2,3,5,7};
			// The selected index 0 to 3 maps to a multiplier of 2, 3, 5 or 7, applied to the point
			// total.
			int points=pointsInt[fchk.fl.checkedKeno0.SelectedIndex];

			fchk.textBox1.AppendText("\r\n\r\n סיכום זכיות");
			fchk.textBox1.AppendText("\r\n ===========");
			for(int i=0;i<size+1;i++)
			{
				fchk.textBox1.AppendText("\r\n ניחוש "+i+" = "+zchi[i]+" נקודות");
			}

			fchk.textBox1.AppendText("\r\n\r\n סך הכל נקודות "+total);
			fchk.textBox1.AppendText("\r\n סך הכל זכיות   "+(points*total)+" שח");
		}
	}
}
