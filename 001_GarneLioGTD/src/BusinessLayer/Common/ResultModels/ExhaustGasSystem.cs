/*
 * Holds computed exhaust-gas results as a plain property bag: gas figures with text, velocity,
 * volume flow and pipe diameter in three variants suffixed A, B and C, valve diameter and back
 * pressure for the Slimdisc and OKM variants, and disclaimers. Callers assign every value; only
 * the two exceeded flags have defaults.
 */
using System.Collections.Generic;
using System.Xml.Serialization;
using GarneLio.GTD.BusinessLayer.Common.ResultModels.SimpleEntities;
using GarneLio.GTD.Common.DataObjects;

namespace GarneLio.GTD.BusinessLayer.Common.ResultModels
{
    public class ExhaustGasSystem 
    {
        #region Properties

        public ValueWithUnitWithText MassFlow { get; set; }

        public ValueWithUnitWithText TempAfterTc { get; set; }

        public ValueWithUnitWithText Density { get; set; }

        public ValueWithUnitWithText BackPressure { get; set; }

        public ValueWithUnit GasVelA { get; set; }

        public ValueWithUnit VolFlowA { get; set; }

        public ValueWithUnit PipeDiamA { get; set; }

        public ValueWithUnit GasVelB { get; set; }

        public ValueWithUnit VolFlowB { get; set; }

        public ValueWithUnit PipeDiamB { get; set; }

        public ValueWithUnit GasVelC { get; set; }

        public ValueWithUnit VolFlowC { get; set; }

        public ValueWithUnit PipeDiamC { get; set; }

        public ValueWithUnit ValveDiameterSlimdisc { get; set; }

        public ValueWithUnit ValveDiameterOKM { get; set; }

        public ValueWithUnit BackPressureSlimdisc { get; set; }

        public ValueWithUnit BackPressureOKM { get; set; }

        public List<Disclaimer> Disclaimer { get; set; }

        /// <summary>
        /// Starts true, so a new instance reports back pressure as exceeded until a caller sets it
        /// false; the OKM flag below works the same way.
        /// </summary>
        public bool BackPressureExceededSlimdisc { get; set; } = true;

        public bool BackPressureExceededOKM { get; set; } = true;
        #endregion

    }
}
