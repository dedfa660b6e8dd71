/*
 * Holds seven readonly Diagram fields, one per variant, each built with an empty first argument
 * and a name of the form Cooler.<variant>.Svg whose middle part matches the field name. They are
 * instance fields, so each Cooler gets its own seven Diagram objects.
 */
using System.Diagnostics.CodeAnalysis;
using GarneLio.GTD.BusinessLayer.Common.DataModels.ResultModels;
using GarneLio.GTD.BusinessLayer.Common.DataModels;
using BC = GarneLio.GTD.BusinessLayer.Common.ResultModels;
using static GarneLio.GTD.BusinessLayer.Common.ResultModels.Condition;
using GarneLio.GTD.BusinessLayer.Common.Definitions;

namespace GarneLio.GTD.BusinessLayer.Reports.Svg
{
    public class Cooler
    {
        public readonly Diagram FwSingleStageSac = new Diagram(string.Empty, "Cooler.FwSingleStageSac.Svg");
        public readonly Diagram FwSingleStageSacIpdlc = new Diagram(string.Empty, "Cooler.FwSingleStageSacIpdlc.Svg");
        public readonly Diagram FwSingleStageSacSepHt = new Diagram(string.Empty, "Cooler.FwSingleStageSacSepHt.Svg");
        public readonly Diagram FwSingleStageSacSepHtIpdlc = new Diagram(string.Empty, "Cooler.FwSingleStageSacSepHtIpdlc.Svg");
        public readonly Diagram FwSingleStageSacSepHtNoCc = new Diagram(string.Empty, "Cooler.FwSingleStageSacSepHtNoCc.Svg");
        public readonly Diagram FwTwoStageSac = new Diagram(string.Empty, "Cooler.FwTwoStageSac.Svg");
        /// <summary>
        /// The only variant whose name starts with Sw; the other six start with Fw.
        /// </summary>
        public readonly Diagram SwSingleStageSacIpdlc = new Diagram(string.Empty, "Cooler.SwSingleStageSacIpdlc.Svg");
    }
}
