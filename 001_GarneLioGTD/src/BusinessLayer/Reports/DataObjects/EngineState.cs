using System.Collections.Generic;

namespace GarneLio.GTD.Common.DataObjects
{
    /// <summary>
    /// The state of an engine a condition result was computed for: its model and revision and the
    /// fuel's cetane number CN.
    /// </summary>
    public class EngineState
    {
        public double CN { get; set; }
        public string Revision { get; set; }
        public string Model { get; set; }
        public double? SeaWaterTemperature { get; set; }
    }

    /// <summary>
    /// The project preferences in force when results were made.
    /// </summary>
    public class ProjectPreferencesRuntimeModel
    {
        public string RevisionNo { get; set; }
        public EngineState EngineState { get; set; } = new EngineState();
    }

    /// <summary>
    /// A maker's product included in the results, by its product name ID.
    /// </summary>
    public class ManufacturerInformation
    {
        public string ManufacturerProductNameID { get; set; }
    }
}
