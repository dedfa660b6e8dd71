/*
 * Holds ventilation results as a plain property bag: main engine, boiler and auxiliary engine
 * power, total and per-source air flows, heat emission per source, and ventilation power. Callers
 * compute and assign every value; only the total air flow condition flag has a default.
 */
using System.Xml.Serialization;
using GarneLio.GTD.Common.DataObjects;

namespace GarneLio.GTD.BusinessLayer.Common.ResultModels
{
    public class VentilationSystem
    {
        #region Properties

        /// <summary>
        /// None of these ValueWithUnit properties has an initializer, so each stays null until
        /// assigned.
        /// </summary>
        public ValueWithUnit MainEnginePower { get; set; }

        public ValueWithUnit BoilerPower { get; set; }

        public ValueWithUnit AuxEnginePower { get; set; }

        public ValueWithUnit TotalAirFlow { get; set; }

        /// <summary>
        /// Starts true, so code reading an unfilled instance sees true until a caller assigns
        /// false.
        /// </summary>
        public bool TotalAirFlowCondition { get; set; } = true;

        public ValueWithUnit AirFlowCombustion { get; set; }

        public ValueWithUnit AirFlowHeatEvac { get; set; }

        public ValueWithUnit AirFlowMainEngine { get; set; }

        public ValueWithUnit AirFlowAuxEngine { get; set; }

        public ValueWithUnit AirFlowBoiler { get; set; }

        public ValueWithUnit HeatEmissionMainEngine { get; set; }

        public ValueWithUnit HeatEmissionAuxEngine { get; set; }

        public ValueWithUnit HeatEmissionBoiler { get; set; }

        public ValueWithUnit HeatEmissionCombustion { get; set; }

        public ValueWithUnit HeatEmissionSteamPipes { get; set; }

        public ValueWithUnit HeatEmissionGen { get; set; }

        public ValueWithUnit HeatEmissionElectr { get; set; }

        public ValueWithUnit HeatEmissionExhPipes { get; set; }

        public ValueWithUnit HeatEmissionExhBoiler { get; set; }

        public ValueWithUnit HeatEmissionTanks { get; set; }

        public ValueWithUnit HeatEmissionEvac { get; set; }

        public ValueWithUnit VentilationPower { get; set; }

        #endregion

    }
}
