// The strategy tree's editors (the shape node, the junction's min/max editor, the odds windows and
// the normal-distribution helpers) belong to the node editors' work that follows the Toto window.
// MasterTable, Store and the nodes cannot build without these names, so they stand here with only
// the members those files name; the node editors' work replaces this file.
using System;
using System.IO;
using System.Runtime.Serialization;
using System.Windows.Forms;

namespace zennoLin.toto.nodes
{
    /// <summary>The shape node (צורה…), edited by FTzMinMax; here a condition node.</summary>
    public class TzNode : NodeTnay
    {
        public TzNode()
        {
            SelectedImageIndex = 2;
            ImageIndex = 2;
        }

        public TzNode(string st, Stream stream, IFormatter formatter) : base(st, stream, formatter)
        {
        }
    }

    /// <summary>A junction's (or breaks node's) min/max editor shown in the tree.</summary>
    public class EnodeMinMax : UserControl
    {
        internal ComboBox comboM = new ComboBox();
        internal ComboBox comboAd = new ComboBox();
        internal Button bOk = new Button();

        public EnodeMinMax(int n, int min, int max, string st, bool b)
        {
        }
    }

    /// <summary>The odds-based falls window (opens MasterTable.rumOddsNefila).</summary>
    public class FOddsNefila : Form
    {
        internal int[,] table;
        internal int nefila;
        internal int Length;
        internal int gag;
    }

    /// <summary>The expected-surprises range editor of OddsNode.</summary>
    public class FOddsMinMax : Form
    {
        internal bool ok;
        internal int ritzpa;
        internal int gag;
        internal int promile;
        internal int[,] table;

        public FOddsMinMax(int[,] table, int min, int max)
        {
            this.table = table;
        }
    }
}

namespace sideClasses
{
    /// <summary>Normal-distribution helpers of OddsNode and OddsEval.</summary>
    public class Z
    {
        public static double zee_integrate(double z)
        {
            throw new NotImplementedException();
        }

        public static double zee_score(double p)
        {
            throw new NotImplementedException();
        }
    }
}
