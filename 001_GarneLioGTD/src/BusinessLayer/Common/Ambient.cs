using GarneLio.GTD.Common.Enums;

namespace GarneLio.GTD.BusinessLayer.Common
{
    /// <summary>
    /// The ambient (engine room) air as a medium of the calculation.
    /// </summary>
    public class Ambient : Liquid
    {
        public Ambient() : base(LiquidType.Ambient)
        {
        }
    }
}
