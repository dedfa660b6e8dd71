namespace GarneLio.GTD.Common.Constants
{
    public static class NumericConstants
    {
        /// <summary>
        /// Below this a difference counts as zero, e.g. the fraction of a value that is an integer.
        /// </summary>
        public const double DefaultTolerance = 1e-9;
    }
}
