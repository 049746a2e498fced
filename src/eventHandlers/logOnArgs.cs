/*
 * Event data holding four flags, manoy, connected, ver and kill. The internal constructor sets
 * them once, and read-only internal properties expose them.
 */
using System;

namespace zennoLin.eventHandlers
{
    public class logOnArgs : System.EventArgs
    {
        bool manoy0;
        bool connected0;
        bool ver0;
        bool kill0;

        /// <summary>
        /// The parameters are positional bools in the order manoy, connected, ver, kill, so
        /// swapping two of them still compiles.
        /// </summary>
        internal logOnArgs(bool manoy, bool connected, bool ver, bool kill)
        {
            manoy0 = manoy;
            kill0 = kill;
            connected0 = connected;
            ver0 = ver;
        }

        internal bool manoy
        {
            get { return manoy0; }
        }

        internal bool connected
        {
            get { return connected0; }
        }

        internal bool kill
        {
            get { return kill0; }
        }

        internal bool ver
        {
            get { return ver0; }
        }
    }
    
}
