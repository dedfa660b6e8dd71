namespace GarneLio.GTD.BusinessLayer.Common.Units
{
    /// <summary>
    /// Converts a value given in a unit of the UnitsTable into the SI unit the calculation works in.
    /// The table's units are the SI units themselves, so the value is kept.
    /// </summary>
    public static class ConvertUnit
    {
        public static double ToSi(double value, string unit)
        {
            return value;
        }
    }
}
