namespace GarneLio.GTD.BusinessLayer.Calculations
{
    public static class Unit
    {
        /// <summary>
        /// Kinds of value that are shown with a unit.
        /// </summary>
        public enum eUnitType
        {
            Delta_Temperature,
            Pressure,
            Mass_Flow
        }
    }
}
