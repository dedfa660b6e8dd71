using GarneLio.GTD.Common.Enums;

namespace GarneLio.GTD.BusinessLayer.Common
{
    /// <summary>
    /// Air as a medium of the calculation (e.g. charge air).
    /// </summary>
    public class Air : Liquid
    {
        public Air() : base(LiquidType.Air)
        {
        }
    }
}
