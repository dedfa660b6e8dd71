using System.Linq;
using GarneLio.GTD.Common.DataObjects;
using GarneLio.GTD.Common.Enums;
using GarneLio.GTD.Common.Interfaces;

namespace GarneLio.GTD.Common.EngineStaticData
{
    /// <summary>
    /// Engine data the computation components look up for the selected engine.
    /// </summary>
    public static class StaticDataHandler
    {
        /// <summary>
        /// The auxiliary blower of the selection.
        /// </summary>
        public static AuxiliaryBlower GetBlowerData(IInputSelection inputSelection)
        {
            return inputSelection.AuxiliaryBlower;
        }

        /// <summary>
        /// Engines with an SCR mode have the two-stage boiler (around the SCR), the others a
        /// single-stage exhaust gas boiler.
        /// </summary>
        public static BoilerType GetBoilerType(IInputSelection inputSelection)
        {
            return inputSelection.Engine.ModeItems.Any(item => item.Name == EngineMode.Scr) ? BoilerType.Boiler_2S : BoilerType.ExhaustBoiler_1S;
        }

        /// <summary>
        /// Exhaust gas temperature [degC] before the boiler at a load x [%] and an air
        /// temperature y [degC]: the boiler outlet temperature of the selection plus the pipe
        /// temperature drop, rising 1.6 K per K of air temperature above 25 degC.
        /// </summary>
        public static double GetExhaustGasTemperature(IInputSelection inputSelection, double y, double x)
        {
            return inputSelection.ExhaustGasInfo.BoilerOutletTemperature + inputSelection.ExhaustGasInfo.PipesExhaustGasTemperatureDrop + 1.6 * (y - 25);
        }
    }
}
