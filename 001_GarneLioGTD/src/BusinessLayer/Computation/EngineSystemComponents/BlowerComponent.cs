/*
 * Holds the blower power and count for the selected engine. They are filled from static blower
 * data only when the best-match engine row is flagged IsSEOnly; otherwise both stay at zero.
 */
using GarneLio.GTD.Common.EngineStaticData;
using GarneLio.GTD.Common.Interfaces;

namespace GarneLio.GTD.BusinessLayer.Computation.EngineSystemComponents
{
    public class BlowerComponent
    {
        public double Power { get; set; }
        public double Number { get; set; }

        public BlowerComponent(IInputSelection inputSelection)
        {
            if (inputSelection.EngineBestMatch.Row.IsSEOnly)
            {
                var blower = StaticDataHandler.GetBlowerData(inputSelection);
                Power = blower.Power;
                Number = blower.Number;
            }
        }
    }
}
