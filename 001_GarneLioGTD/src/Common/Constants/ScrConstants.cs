namespace GarneLio.GTD.Common.Constants
{
    public static class ScrConstants
    {
        /// <summary>
        /// Layout of the engine specification integer.
        /// </summary>
        public static class Table37
        {
            /// <summary>
            /// The low bits hold the tuning, one bit for each of the eight tunings; the options follow above them.
            /// </summary>
            public const int TuningBits = 8;
        }
    }
}
