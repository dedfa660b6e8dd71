using GarneLio.GTD.Common.EngineStaticData;
using GarneLio.GTD.Common.Interfaces;

namespace GarneLio.GTD.BusinessLayer.Computation.EngineSystemComponents
{
    public class BlowerComponent
    {
        public double Power { get; set; }
        public double Number { get; set; }

        /// <summary>
        /// Power and Number stay 0 unless an auxiliary blower is selected.
        /// </summary>
        public BlowerComponent(IInputSelection inputSelection)
        {
            if (inputSelection.AuxiliaryBlower != null)
            {
                var blower = StaticDataHandler.GetBlowerData(inputSelection);
                Power = blower.Power;
                Number = blower.Number;
            }
        }
    }
}
