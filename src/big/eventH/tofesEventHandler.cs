/*
 * Declares the handler signature for events that carry tofesArgs.
 */
using System;

namespace zennoLin.big.eventH
{
    public delegate void tofesEventHandler(object sender, tofesArgs e);
}
