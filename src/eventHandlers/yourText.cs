/*
 * Passes a text and its target object to subscribers of the static text event. OnText raises it
 * with a null sender and skips the call when nothing is subscribed. The target is read back
 * through Terget.
 */
using System;

namespace zennoLin.eventHandlers
{
    public class textArgs : System.EventArgs
    {
        string text0;
        object target0;

        internal textArgs(object target, string text)
        {
            text0 = text;
            target0 = target;
        }

        internal object Terget
        {
            get { return target0; }
        }

        internal string Text
        {
            get { return text0; }
        }
        
    }

    class yourText
    {
        internal static event textEventHandler text;

        internal static void OnText(textArgs e)
        {
            if (text != null)
                text(null, e);
        }
    }
}
