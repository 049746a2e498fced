/*
 * Carries a session id to subscribers of the static eguPressedHandler event. OnEguPressed raises
 * it with a null sender and does nothing when no handler is attached.
 */
using System;

namespace zennoLin.eventHandlers
{
    public class EguPressedArgs : System.EventArgs
    {
        int sessesionId;
        internal EguPressedArgs(int sessesionId)
        {
            this.sessesionId = sessesionId;
        }

        internal int SessesionId
        {
            get { return sessesionId; }
        }
    }

    class EguPressed
    {
        internal static event EguPressedEventHandler eguPressedHandler;

        internal static void OnEguPressed(EguPressedArgs e)
        {
            if (eguPressedHandler != null)
                eguPressedHandler(null, e);
        }
    }
}
