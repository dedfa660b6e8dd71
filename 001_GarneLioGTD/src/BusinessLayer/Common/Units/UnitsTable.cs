namespace GarneLio.GTD.BusinessLayer.Common.Units
{
    /// <summary>
    /// Units of the calculation by key; a unit is named by its key.
    /// </summary>
    public static class UnitsTable
    {
        public static string GetUnit(string key)
        {
            return key;
        }
    }
}
