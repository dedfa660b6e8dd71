using GarneLio.GTD.BusinessLayer.Common;
using GarneLio.GTD.Common.DataObjects;
using GarneLio.GTD.Common.Interfaces;

namespace GarneLio.GTD.BusinessLayer.Computation.EngineSystemComponents
{
    /// <summary>
    /// Exhaust gas bypass around the turbocharger at the bypass rate of the performance data.
    /// </summary>
    public class BypassComponent
    {
        /// <summary>Bypass rate [-].</summary>
        public double Rate { get; set; }
        /// <summary>Bypassed exhaust gas mass flow [kg/s].</summary>
        public double MassFlow { get; private set; }

        public BypassComponent(IInputSelection inputSelection)
        {
        }

        public void InitLoad(PerformanceData performanceData)
        {
            Rate = performanceData.Byp / 100.0;
        }

        public void Compute(Gas engineOutlet)
        {
            MassFlow = engineOutlet.MassFlow * Rate;
        }
    }
}
