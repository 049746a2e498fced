using System;

namespace zennoLin.eventHandlers
{
    /// <summary>
    /// Each delegate follows the (sender, args) event pattern, each with its own argument type.
    /// </summary>
    public delegate void logOnEventHandler(object sender, logOnArgs e);
    public delegate void EguPressedEventHandler(object sender, EguPressedArgs e);
    public delegate void checkEventHandler(object sender, checkArgs e);
    public delegate void textEventHandler(object sender, textArgs e);
}
