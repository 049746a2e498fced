namespace zennoLin.lotto
{
    /// <summary>
    /// The chosen reduction system: its source ("LaJola", "Tolaat", "RLaJola", "Weefs",
    /// "private", "import"), the count of numbers it is over, the numbers it takes in a line, its
    /// guarantee and its condition. A value type, so FLoto can set and read it before any system is
    /// chosen.
    /// </summary>
    internal struct LShita
    {
        string src;
        internal int n;
        internal int tofes;
        internal int movtach;
        internal int tnay;

        /// <summary>
        /// Empty until a system is chosen (a saved selection writes it as it is).
        /// </summary>
        internal string source
        {
            get { return src ?? ""; }
            set { src = value; }
        }
    }
}
