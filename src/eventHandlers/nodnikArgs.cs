/*
 * Event data pairing a nodnik flag with a message string, both fixed at construction and readable
 * only through internal getters.
 */
using System;

namespace zennoLin.eventHandlers
{
    public class nodnikArgs : System.EventArgs
    {
        bool nodnik0;
        string message0;

        internal nodnikArgs(bool nodnik, string message)
        {
            nodnik0 = nodnik;
            message0 = message;
        }

        internal bool nodnik
        {
            get { return nodnik0; }
        }


        internal string message
        {
            get { return message0; }
        }
    }
   
}
