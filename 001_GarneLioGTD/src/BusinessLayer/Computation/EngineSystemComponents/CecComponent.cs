using GarneLio.GTD.BusinessLayer.Common;
using GarneLio.GTD.Common.Interfaces;

namespace GarneLio.GTD.BusinessLayer.Computation.EngineSystemComponents
{
    /// <summary>
    /// Charge air extraction for cylinder cooling: a share of the scavenge air is taken off
    /// after the cooler.
    /// </summary>
    public class CecComponent
    {
        /// <summary>Extracted air mass flow [kg/s].</summary>
        public double MassFlow { get; private set; }
        public Gas Air { get; private set; }

        public CecComponent(IInputSelection inputSelection)
        {
        }

        public void Compute(Gas scavengeAir)
        {
            Air = scavengeAir;
            MassFlow = scavengeAir.MassFlow * Default.CecExtractionRate;
        }
    }
}
