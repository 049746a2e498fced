/*
 * Builds a filter node from a per-line table of counts for three outcomes. eval turns the counts
 * into proportions, a score table scaled by 10000, an expected total mew and a spread s.
 * getGagRitzpa turns min and max into two integer thresholds through Z.zee_score. setWheal gives
 * each Tor an upper bound valu and a lower bound valu0, and nextTor counts Tors whose whole range
 * lies between the thresholds, splitting the others line by line and pushing the split-off parts.
 */
using System;

using sideClasses;
using System.Windows.Forms;
using System.IO;
using System.IO.Compression;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using System.Runtime.Serialization.Formatters.Binary;


namespace zennoLin.toto.nodes
{
  [Serializable]
  public class OddsNode : NodeTnay
  {
    /// <summary>
    /// Counts per line for each of three outcome columns; eval reads its first length rows.
    /// </summary>
    protected int[,] table;
    /// <summary>
    /// Upper threshold on a Tor's score, in v_table's ×10000 units; a Tor passes only if valu &lt;=
    /// gag.
    /// </summary>
    protected uint gag;
    /// <summary>
    /// Lower threshold; a Tor passes only if valu0 is strictly above it.
    /// </summary>
    protected uint ritzpa;
    /// <summary>
    /// Number of lines with at least two positive counts; only the first lines entries of index are
    /// scored.
    /// </summary>
    protected int lines;
    /// <summary>
    /// mew is the sum over included lines of the squared proportions, and s is the square root of
    /// the summed per-line variance terms.
    /// </summary>
    protected double mew;
    protected double s;
    protected double[,] s_table;
    protected int[,] v_table;

    /// <summary>
    /// Reads in the same order save writes, but skips the leading st string, so the stream must
    /// already be past it. Tables and thresholds come from the stream, not from eval.
    /// </summary>
    internal override void load(Stream stream, IFormatter formatter)
    {
      BinaryReader binaryReader = new BinaryReader(stream);
      min = binaryReader.ReadInt32();
      max = binaryReader.ReadInt32();
      sum = binaryReader.ReadInt32();
      nNode = binaryReader.ReadInt32();
      length = binaryReader.ReadByte();
      index = (byte[])formatter.Deserialize(stream);
      gag = binaryReader.ReadUInt32();
      ritzpa = binaryReader.ReadUInt32();
      lines = binaryReader.ReadInt32();
      mew = binaryReader.ReadDouble();
      s = binaryReader.ReadDouble();
      s_table = (double[,])formatter.Deserialize(stream);
      v_table = (int[,])formatter.Deserialize(stream);
      table = (int[,])formatter.Deserialize(stream);
      setMinMax();
    }

    internal override void save(Stream stream, IFormatter formatter)
    {
      BinaryWriter binaryWriter = new BinaryWriter(stream);
      binaryWriter.Write(st);
      binaryWriter.Write(min);
      binaryWriter.Write(max);
      binaryWriter.Write(sum);
      binaryWriter.Write(nNode);
      binaryWriter.Write(length);
      formatter.Serialize(stream, index);
      binaryWriter.Write(gag);
      binaryWriter.Write(ritzpa);
      binaryWriter.Write(lines);
      binaryWriter.Write(mew);
      binaryWriter.Write(s);
      formatter.Serialize(stream, s_table);
      formatter.Serialize(stream, v_table);
      formatter.Serialize(stream, table);

    }

    /// <summary>
    /// Insertion sort into s0 and index, descending by s. A tie goes after existing entries because
    /// the test is strict. s0 has 17 slots, so at most 17 lines fit.
    /// </summary>
    private void insertIndex(int lines, int i, double s)
    {
      for (int j = 0; j < lines; j++)
        if (s > s0[j])
        {
          for (int k = lines; k > j; k--)
            s0[k] = s0[k - 1];
          Buffer.BlockCopy(index, j, index, j + 1, lines - j);
          s0[j] = s;
          index[j] = (byte)i;
          return;
        }
      index[lines] = (byte)i;
      s0[lines] = s;
    }

    protected double[] s0 = new double[17];

    public OddsNode() { }

    public OddsNode(string st, Stream stream, IFormatter formatter)
    {
      SelectedImageIndex = 2;
      ImageIndex = 2;
      this.st = st;
      load(stream, formatter);
      setText();
    }


    /// <summary>
    /// Sums the proportion of each line's chosen column over all length lines, then standardizes
    /// against mew and s. Skipped lines add 0 because their s_table rows stay zero.
    /// </summary>
    public double z_eval(byte[] tor)
    {
      double coll = 0;
      int line;
      for (line = 0; line < length; line++)
        coll += s_table[line, FToto.log2[tor[line]]];
      double col = (mew - coll) / s;
      return Z.zee_integrate(col);
    }

    /// <summary>
    /// Example counts {50,30,20}: proportions .5/.3/.2, coll0 .38, v_table 5000/3000/2000, variance
    /// term .0072+.00192+.00648 = .0156, which adds to s and ranks the line in index.
    /// </summary>
    protected void eval(int[,] table)
    {
      s_table = new double[length, 3];
      v_table = new int[length, 3];
      index = new byte[length];
      s = 0;
      lines = 0;
      mew = 0;
      double coll;
      double coll0;
      double sum;
      int line;
      for (line = 0; line < length; line++)
      {
        coll = 0;
        int n = 0;
        for (int j = 0; j < 3; j++)
        {
          if (table[line, j] > 0)
          {
            coll += table[line, j];
            n++;
          }
        }
        // Lines with fewer than two positive counts stay out of mew, s and index.
        if (n >= 2)
        {
          coll0 = 0;
          sum = 0;
          if (coll > 0)
          {
            for (int j = 0; j < 3; j++)
            {
              s_table[line, j] = table[line, j] / coll;
              coll0 += s_table[line, j] * s_table[line, j];
              v_table[line, j] = (int)(s_table[line, j] * 10000);
            }
            for (int j = 0; j < 3; j++)
              if (table[line, j] > 0)
                sum += (coll0 - table[line, j] / coll) * (coll0 - table[line, j] / coll) * (table[line, j] / coll);
          }
          s += sum;
          mew += coll0;
          insertIndex(lines, line, sum);
          lines++;
        }
      }
      if (lines > 0) s = Math.Sqrt(s);

    }


    internal override bool getMinMax()
    {

      FOddsMinMax f = new FOddsMinMax(table, min, max);
      f.ShowDialog();
      // On cancel the node keeps its old values.
      if (!f.ok) return false;
      // The dialog's ritzpa becomes min and its gag becomes max; promile is later added in tenths
      // to max.
      min = f.ritzpa;
      max = f.gag;
      table = f.table;
      eval(table);

      getGagRitzpa(0, f.promile);


      setText();
      f.Dispose();
      return true;
    }

    /// <summary>
    /// min0 and max0 are tenths, so min 5 with min0 3 scores 5.3. Example: mew 1.5, s 0.2 and a
    /// score of 1.0 give (1.5−0.2)×10000 = 13000.
    /// </summary>
    protected void getGagRitzpa(int min0, int max0)
    {
      double gag_coll = min + (double)min0 / 10;
      double ritzpa_coll = max + (double)max0 / 10;

      gag = (uint)((mew - s * Z.zee_score(gag_coll)) * 10000);
      // With min 0, every int valu satisfies valu <= gag.
      if (min == 0) gag = 2147483647;
      ritzpa = (uint)((mew - s * Z.zee_score(ritzpa_coll)) * 10000);
      // With max 99, only Tors with valu0 above 0 pass the lower test.
      if (max == 99) ritzpa = 0;
    }

    internal override void refresh()
    {
      eval(table);
      getGagRitzpa(0, 0);
    }
    public OddsNode(string st, int length, int[,] table, int min, int min0, int max, int max0)
    {
      SelectedImageIndex = 2;
      ImageIndex = 2;
      this.min = min;
      this.max = max;
      this.st = st;
      setText();
      this.length = (byte)length;
      this.table = table;
      eval(table);
      getGagRitzpa(min0, max0);
    }


    internal override void setMinMax()
    {
      setText();
    }

    /// <summary>
    /// Pads the label to 16 characters, adds the range only when min is above -1, and adds sum
    /// right-aligned in 11 characters only when it is positive.
    /// </summary>
    internal override void setText()
    {
      string s = st + ":";
      s = String.Format("{0,-16}", s);
      Text = s;
      s = String.Format("מ {0,2} עד {1,2} ", min, max);
      if (min > -1) Text += s + "       ";
      if (sum > 0)
      {
        s = String.Format("{0,11}", (long)(sum));
        Text += s;
      }
    }


    protected internal override void setWheal(Tor tor)
    {
      tor.valu = getMax(ref tor);
      tor.valu0 = getMin(ref tor);
      base.setWheal(tor);
    }

    /// <summary>
    /// tor.b[l] holds allowed columns as bits 1, 2 and 4. For multi-bit masks, returns the column
    /// with the largest v_table value, ties going to the lower column: mask 5 with 4000/4000 gives
    /// 0.
    /// </summary>
    protected byte getMaxLine(int l, ref Tor tor)
    {
      switch (tor.b[l])
      {
        case 3: return (byte)(v_table[l, 0] >= v_table[l, 1] ? 0 : 1);
        case 5: return (byte)(v_table[l, 0] >= v_table[l, 2] ? 0 : 2);
        case 6: return (byte)(v_table[l, 1] >= v_table[l, 2] ? 1 : 2);
        case 7:
          if (v_table[l, 0] >= v_table[l, 1] && v_table[l, 0] >= v_table[l, 2]) return 0;
          if (v_table[l, 1] >= v_table[l, 2]) return 1;
          return 2;
        default: return FToto.log2[tor.b[l]];

      }
    }

    /// <summary>
    /// Picks the smallest value instead; the strict test sends ties to the higher column: mask 3
    /// with 3000/3000 gives 1.
    /// </summary>
    protected byte getMinLine(int l, ref Tor tor)
    {
      switch (tor.b[l])
      {
        case 3: return (byte)(v_table[l, 0] < v_table[l, 1] ? 0 : 1);
        case 5: return (byte)(v_table[l, 0] < v_table[l, 2] ? 0 : 2);
        case 6: return (byte)(v_table[l, 1] < v_table[l, 2] ? 1 : 2);
        case 7:
          if (v_table[l, 0] < v_table[l, 1] && v_table[l, 0] < v_table[l, 2]) return 0;
          if (v_table[l, 1] < v_table[l, 2]) return 1;
          return 2;

        default: return FToto.log2[tor.b[l]];
      }
    }

    /// <summary>
    /// Sums each included line's extreme value; lines outside index's first lines entries add
    /// nothing.
    /// </summary>
    protected int getMax(ref Tor tor)
    {
      int result = 0;
      for (int line = 0; line < lines; line++)
        result += v_table[index[line], getMaxLine(index[line], ref tor)];
      return result;
    }

    protected int getMin(ref Tor tor)
    {
      int result = 0;
      for (int line = 0; line < lines; line++)
        result += v_table[index[line], getMinLine(index[line], ref tor)];
      return result;
    }

    /// <summary>
    /// Splits off the line's maximizing outcome. The new Tor's valu replaces the old maximum with
    /// its own, and tor's valu0 replaces its old minimum with one recomputed after the split.
    /// </summary>
    private void splitGag(int l, ref Tor tor)
    {
      byte oldBin = getMaxLine(index[l], ref tor);
      byte opBin = getMinLine(index[l], ref tor);
      byte newBin = FToto.power2[oldBin];
      int oldValu = v_table[index[l], oldBin];
      int opValu = v_table[index[l], opBin];
      Tor newTor = tor.split(index[l], newBin, l);
      newTor.valu -= oldValu;
      newTor.valu += v_table[index[l], getMaxLine(index[l], ref newTor)];

      tor.valu0 -= opValu;
      tor.valu0 += v_table[index[l], getMinLine(index[l], ref tor)];
      push(ref newTor);
    }

    /// <summary>
    /// Mirror of splitGag: splits off the minimizing outcome, correcting the new Tor's valu0 and
    /// tor's valu.
    /// </summary>
    private void splitRitzpa(int l, ref Tor tor)
    {
      byte oldBin = getMinLine(index[l], ref tor);
      byte opBin = getMaxLine(index[l], ref tor);
      byte newBin = FToto.power2[oldBin];
      int oldValu = v_table[index[l], oldBin];
      int opValu = v_table[index[l], opBin];
      Tor newTor = tor.split(index[l], newBin, l);
      newTor.valu0 -= oldValu;
      newTor.valu0 += v_table[index[l], getMinLine(index[l], ref newTor)];

      tor.valu -= opValu;
      tor.valu += v_table[index[l], getMaxLine(index[l], ref tor)];
      push(ref newTor);
    }

    protected internal override Tor nextTor()
    {

      // Always returns the popped Tor; only pass and sum show whether it was counted.
      Tor tor = pop();
      if (tor.valu <= gag && tor.valu0 > ritzpa)
      {
        tor.pass[((ENode)Parent).nNode]++;
        sum += tor.sum;
        return tor;
      }
      // A Tor with sum 1 cannot split, so it returns uncounted.
      if (tor.sum == 1)
        return tor;
      // Starts at wLine and splits only lines with more than one allowed outcome. It raises a
      // too-low minimum first, otherwise lowers a too-high maximum.
      for (int l = tor.wLine; l < lines; l++)
        if (FToto.lSum[tor.b[index[l]]] != 1)
        {
          if (tor.valu0 <= ritzpa)
          {
            splitRitzpa(l, ref tor);
            // Stops once tor lies wholly outside the band.
            if (tor.valu0 > gag || tor.valu < ritzpa) return tor;
          }
          else if (tor.valu > gag)
          {
            splitGag(l, ref tor);
            if (tor.valu0 > gag || tor.valu < ritzpa) return tor;
          }
        }
      // After splitting, the narrowed Tor is counted if it now fits.
      if (tor.valu <= gag && tor.valu0 > ritzpa)
      {
        tor.pass[((ENode)Parent).nNode]++;
        sum += tor.sum;
      }
      return tor;
    }
  }
}
