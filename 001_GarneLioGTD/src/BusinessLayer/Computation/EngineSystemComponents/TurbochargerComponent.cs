using System;
using GarneLio.GTD.BusinessLayer.Common;
using GarneLio.GTD.Common.Constants;
using GarneLio.GTD.Common.DataObjects;
using GarneLio.GTD.Common.Enums;
using GarneLio.GTD.Common.Interfaces;

namespace GarneLio.GTD.BusinessLayer.Computation.EngineSystemComponents
{
    /// <summary>
    /// Turbocharger: the compressor raises the ambient air to the scavenge pressure of the
    /// performance data, the turbine expands the engine exhaust gas to the back pressure.
    /// </summary>
    public class TurbochargerComponent
    {
        #region properties
        public int Number { get; private set; }
        public string Name { get; private set; }
        public Gas CompressorOutlet { get; private set; }
        public Gas TurbineOutlet { get; private set; }
        public double PressureRatio { get; private set; }
        /// <summary>Compressor power [kW].</summary>
        public double CompressorPower { get; private set; }
        /// <summary>Overall turbocharger efficiency [-].</summary>
        public double Efficiency { get; private set; }
        #endregion

        private PerformanceData referencePerformanceData;

        public TurbochargerComponent(IInputSelection inputSelection)
        {
            Number = inputSelection.TurbochargerNumber;
            Name = inputSelection.TurboCharger?.Name;
        }

        public void InitLoad(PerformanceData performanceData)
        {
            referencePerformanceData = performanceData;
        }

        /// <summary>
        /// The pressure ratio of the reference is kept at the current ambient pressure.
        /// </summary>
        public void ComputeCompressor(AmbientCondition currentCondition, AmbientCondition referenceCondition, double airMassFlow)
        {
            PressureRatio = referencePerformanceData.Paac * 1e5 / referenceCondition.BarometricPressure;
            double t1 = currentCondition.AirTemperatureBeforeBlower;
            double t2 = t1 * (1 + (Math.Pow(PressureRatio, 0.4 / 1.4) - 1) / Default.CompressorEfficiency);
            CompressorOutlet = new Gas(GasType.ScavengeAir);
            CompressorOutlet.ChangeMassFlow(airMassFlow);
            CompressorOutlet.ChangePressure(currentCondition.BarometricPressure * PressureRatio);
            CompressorOutlet.ChangeTemperature(t2);
            CompressorPower = airMassFlow * Constants.CpAir0 * (t2 - t1) / 1000.0;
        }

        /// <summary>
        /// The turbine takes the engine exhaust gas less the bypass; the temperature drop over it
        /// is that of the reference.
        /// </summary>
        public void Compute(AmbientCondition currentCondition, double bypassMassFlow, Gas engineOutlet)
        {
            double outletPressure = currentCondition.BarometricPressure + currentCondition.ExhaustGasBackPressure;
            double temperatureDrop = referencePerformanceData.Tebt - referencePerformanceData.Teat;
            TurbineOutlet = new Gas(GasType.ExhaustGas);
            TurbineOutlet.ChangeMassFlow(engineOutlet.MassFlow - bypassMassFlow);
            TurbineOutlet.ChangePressure(outletPressure);
            TurbineOutlet.ChangeTemperature(engineOutlet.Temperature - temperatureDrop);
            // Isentropic expansion work available from the exhaust gas (kappa 1.34).
            double expansionWork = (engineOutlet.MassFlow - bypassMassFlow) * Constants.CpExh1 * engineOutlet.Temperature
                                   * (1 - Math.Pow(outletPressure / engineOutlet.Pressure, 0.34 / 1.34)) / 1000.0;
            Efficiency = CompressorPower / expansionWork;
        }
    }
}
