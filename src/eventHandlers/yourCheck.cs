/*
 * Forwards a check on a CheckedListBox to subscribers of the static ItemCheck event. The caller
 * builds a checkArgs with the box, a label array and an item index, and OnIndex raises it with a
 * null sender, doing nothing when no handler is attached.
 */
using System;

namespace zennoLin.eventHandlers
{
    public class checkArgs : System.EventArgs
    {
        int index;
        string[] label;
        System.Windows.Forms.CheckedListBox box;

        /// <summary>
        /// Index is not checked against the length of label or the items of the box.
        /// </summary>
        internal checkArgs(System.Windows.Forms.CheckedListBox box, string[] label, int index)
        {
            this.box = box;
            this.label = label;
            this.index = index;
        }

        internal string[] Label
        {
            get { return label; }
        }


        internal int Index
        {
            get { return index; }
        }

        internal System.Windows.Forms.CheckedListBox Box
        {
            get { return box; }
        }

    }
   
    class yourCheck
    {
        internal static event checkEventHandler ItemCheck;

        internal static void OnIndex(checkArgs e)
        {
            if (ItemCheck != null)
                ItemCheck(null, e);
        }
    }
}
