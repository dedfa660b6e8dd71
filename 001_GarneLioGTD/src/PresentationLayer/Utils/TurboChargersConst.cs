namespace GarneLio.GTD.Common.Utils
{
    public static class TurboChargersConst
    {
        /// <summary>
        /// Turbocharger ids with a meaning of their own.
        /// </summary>
        public static class Numbering
        {
            /// <summary>No turbocharger chosen.</summary>
            public const int Undefined = 0;

            /// <summary>Turbochargers chosen one by one.</summary>
            public const int IndividualTcs = -1;
        }
    }
}
