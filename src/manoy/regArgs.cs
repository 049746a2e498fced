/*
 * Event arguments that carry one DCostemers object, stored read-only at construction and exposed
 * through the dc property.
 */
namespace zennoLin.manoy
{
    using zennoLin.Regs;
    using System;

    public class regArgs : EventArgs
    {
        private readonly DCostemers dc0;

        public regArgs(DCostemers dc0)
        {
            this.dc0 = dc0;
        }

        public DCostemers dc
        {
            get
            {
                return this.dc0;
            }
        }
    }
}
