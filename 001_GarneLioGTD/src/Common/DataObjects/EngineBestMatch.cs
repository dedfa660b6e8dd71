using System.Linq;
using GarneLio.GTD.Common.Enums;
using GarneLio.GTD.Common.Interfaces;
using GarneLio.GTD.Common.Units;

namespace GarneLio.GTD.Common.DataObjects
{
    /// <summary>
    /// The engine the selection matches, with the row of flags the computation reads for it.
    /// </summary>
    public class EngineBestMatch
    {
        public EngineBestMatch(IInputSelection inputSelection)
        {
            this.Row = new EngineBestMatchRow(inputSelection);
        }

        public EngineBestMatchRow Row { get; }
    }

    /// <summary>
    /// Flags of the matched engine, read from the selection and its engine data when asked for.
    /// </summary>
    public class EngineBestMatchRow
    {
        private static readonly EngineSpecification[] ScrSpecifications = { EngineSpecification.Iscr, EngineSpecification.ScrHp, EngineSpecification.ScrLp };

        private readonly IInputSelection inputSelection;

        public EngineBestMatchRow(IInputSelection inputSelection)
        {
            this.inputSelection = inputSelection;
        }

        /// <summary>Taken from the auxiliary blower of the selected cylinder: a single blower.</summary>
        public bool IsSEOnly => this.inputSelection.AuxiliaryBlower?.Number == 1;

        /// <summary>Taken from the waste heat recovery: a steam turbine without dual pressure.</summary>
        public bool IsSinglePress => !this.inputSelection.WasteHeatRecoveryInfo.HasDualPressureSteamTurbine;

        /// <summary>Taken from the engine data: a gas mode and an SCR specification.</summary>
        public bool IsMEGI2SRC => this.HasModeWithScr(EngineMode.Gas);

        /// <summary>Taken from the engine data: a methanol mode and an SCR specification.</summary>
        public bool IsMELGIC2SRC => this.HasModeWithScr(EngineMode.Methanol);

        /// <summary>Taken from the selected rating power (CMCR) [kW].</summary>
        public double MDorMCR => Converter.ConvertFromSi(UnitsOfMeasure.Kilowatt, this.inputSelection.Power.Value);

        private bool HasModeWithScr(EngineMode mode)
        {
            Engine engine = this.inputSelection.Engine;
            return engine.ModeItems.Any(item => item.Name == mode) && engine.GetEngineSpecificationAsArray().Any(ScrSpecifications.Contains);
        }
    }
}
