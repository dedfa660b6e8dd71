using System.Diagnostics.CodeAnalysis;
using GarneLio.GTD.BusinessLayer.Common.DataModels.ResultModels;
using GarneLio.GTD.BusinessLayer.Common.DataModels;
using MD = GarneLio.GTD.BusinessLayer.Common.Definitions.MachineryDefinitions;
using ResultModelDefinition = GarneLio.GTD.BusinessLayer.Common.Definitions.MachineryDefinitions.ResultModel;
using GarneLio.GTD.BusinessLayer.Common.Definitions.Engine.EngineDefinitions;
using GarneLio.GTD.BusinessLayer.Common.Definitions.Machinery;
using BC = GarneLio.GTD.BusinessLayer.Common.ResultModels;
using GarneLio.GTD.BusinessLayer.Common.DataModels.Interfaces;
using GarneLio.GTD.BusinessLayer.Common.Definitions.Engine;
using static GarneLio.GTD.BusinessLayer.Common.ResultModels.Condition;
using Table = GarneLio.GTD.BusinessLayer.Common.Definitions.Definitions.ResultTable.Columns;
using GarneLio.GTD.BusinessLayer.Common.Definitions;

namespace GarneLio.GTD.BusinessLayer.Reports.Svg
{
    /// <summary>
    /// Holds one Diagram per cooler variant. FwSingleStageSac matches the BlowerAirCooler state
    /// checked in the overview sheet. Being readonly, these fields can only be set by an
    /// initializer or a constructor of this class.
    /// </summary>
    public class Cooler
    {
        public readonly Diagram FwSingleStageSac;
        public readonly Diagram FwSingleStageSacIpdlc;
        public readonly Diagram FwSingleStageSacSepHt;
        public readonly Diagram FwSingleStageSacSepHtIpdlc;
        public readonly Diagram FwSingleStageSacSepHtNoCc;
        public readonly Diagram FwTwoStageSac;
        public readonly Diagram SwSingleStageSacIpdlc;
    }
}
