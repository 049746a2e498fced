/*
 * Tree-view condition node that passes a Tor by its count of breaks, a break being a pair of
 * neighbouring positions in tor.b that share no outcome bit. min and max bound the breaks, and
 * min0 and max0 are the matching bounds on tor.n, the count of pairs that do share a bit. refresh
 * and the dialog's OK handler both recompute min0 and max0. getMinMax shows an EnodeMinMax dialog
 * whose OK click sets the bounds. nextTor walks a popped Tor, pushing alternatives through
 * splitTzora and counting it as passed when its pair count fits.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.IO;
using sideClasses;
using EyeShirot;
using MyControls;
using System.Runtime.Serialization;

namespace zennoLin.toto.nodes
{
  [Serializable]
  public class ShbirotNode : NodeTnay
  {
    bool added = false;
    ENode en;
    EnodeMinMax emm;
    int min0, max0;
    /// <summary>
    /// Bit masks for the three outcomes; a byte in tor.b may combine several.
    /// </summary>
    byte[] tzora = new byte[] { 1, 2, 4 };
    internal override void save(Stream stream, IFormatter formatter)
    {
      BinaryWriter wr = new BinaryWriter(stream);
      wr.Write(st);
      wr.Write(min);
      wr.Write(max);
      wr.Write(sum);
      wr.Write(length);
      wr.Write(min0);
      wr.Write(max0);
    }
    internal override void load(Stream stream, IFormatter formatter)
    {
      // Reads the fields in save's order starting after st, which the loading constructor receives
      // as a parameter instead.
      BinaryReader wr = new BinaryReader(stream);
      min = wr.ReadInt32();
      max = wr.ReadInt32();
      sum = wr.ReadInt32();
      length = wr.ReadByte();
      min0 = wr.ReadInt32();
      max0 = wr.ReadInt32();
    }
    internal override void refresh()
    {
      length = (byte)MasterTable.marked;
      // There are length - 1 neighbouring pairs, so min to max breaks means length - 1 - max to
      // length - 1 - min sharing pairs; 15 positions with min 2 and max 5 give min0 9 and max0 12.
      max0 = length - min - 1;
      min0 = length - max - 1;
      setText();
    }
    public ShbirotNode(string st, Stream stream, IFormatter formatter)
    {
      SelectedImageIndex =
        ImageIndex = 2;
      this.st = st;
      load(stream, formatter);
      setText();
    }
    public ShbirotNode()
    {
      SelectedImageIndex =
        ImageIndex = 2;
      this.st = "שבירות";
      min = 0;
      max = 15;
    }
    public ShbirotNode(ENode en, int length)
    {
      SelectedImageIndex =
        ImageIndex = 2;
      this.en = en;
      this.length = (byte)length;
      this.st = "שבירות";
      min = 0;
      max = 0;
    }
    public ShbirotNode(int min, int max)
    {
      SelectedImageIndex =
        ImageIndex = 2;
      st = "שבירות";
      this.min = min;
      this.max = max;
    }

    internal override bool getMinMax()
    {
      emm = new EnodeMinMax(MasterTable.marked, min, max, st, true);
      ENode.ft.treeShita.Nodes[0].TreeView.Controls.Add(emm);
      emm.bOk.Click += new EventHandler(bOk_Click);
      // Puts the dialog against the right edge of the tree view with a 2-pixel margin, keeping its
      // vertical position.
      emm.Location =
        new System.Drawing.Point(ENode.ft.treeShita.Nodes[0].TreeView.Size.Width - emm.Size.Width - 2, emm.Location.Y);
      emm.Show();
      return true;
    }
    /// <summary>
    /// Counts the pair at l and l + 1 as sharing outcome tzora[j]; for each of the two positions
    /// whose value is not exactly that bit, the Tor returned by tor.split is pushed before the
    /// count is raised.
    /// </summary>
    private void splitTzora(ref Tor tor, int l, int j)
    {
      byte k = tzora[j];
      for (int i = 0; i < 2; i++)
      {
        if (k != tor.b[l + i])
        {
          Tor tor1 = tor.split(l + i, k, l);
          push(ref tor1);
        }
      }
      tor.n++;
    }
    /// <summary>
    /// Returns the index of the first outcome bit held by both l and l + 1, or -1 at the last
    /// position or when none is shared; values 3 and 6 share bit 2 and give 1.
    /// </summary>
    private int isTzora(ref Tor tor, int l)
    {
      if ((l + 1) == length)
        return -1;
      for (int i = 0; i < 3; i++)
      {
        if ((tor.b[l] & tzora[i]) > 0)
          if ((tor.b[l + 1] & tzora[i]) > 0)
            return i;
      }
      return -1;
    }
    protected internal override Tor nextTor()
    {
      Tor tor = pop();
      for (int i = tor.wLine;i<length;i++)
      {
        // From i on, length - i - 1 pairs remain; if counting all of them still misses min0, the
        // Tor returns without a pass, e.g. length 15, min0 9, i = 10, n = 4 gives 8.
        if (tor.n + (length - i - 1) < min0)
          return tor;
        // Once min0 is reached and no remaining pair could push n past max0, the pass is settled
        // early.
        if (tor.n >= min0 && tor.n + (length - i - 1) <= max0)
        {
          tor.pass[((ENode)Parent).nNode]++;
          sum += tor.sum;
          return tor;
        }
        int j = 0;
        if ((j = isTzora(ref tor, i)) > -1)
        {
          splitTzora(ref tor, i, j);
          // n never decreases, so once it exceeds max0 the Tor fails.
          if ((tor.n > max0))
            return tor;
        }
      }
      if (tor.n >= min0 && tor.n <= max0)
      {
        tor.pass[((ENode)Parent).nNode]++;
        sum += tor.sum;
      }
      return tor;
    }
    void bOk_Click(object sender, EventArgs e)
    {
      min = emm.comboM.SelectedIndex;
      // The second combo holds the range width above min, so max is its index plus min.
      max = emm.comboAd.SelectedIndex + min;
      max0 = length - min - 1;
      min0 = length - max - 1;
      emm.Dispose();
      setText();
      // This guard ensures the node is attached to its parent only on the first confirm; a node
      // made by the other constructors (loaded with its tree) has no en and is in its tree already.
      if (!added && en != null)
      {
        en.Nodes.Add(this);
        en.setMinMax();
        en.Expand();
        ENode.ft.markSelected(ENode.ft.treeShita.Nodes[0]);
      }
      added = true;
    }
  }
}
