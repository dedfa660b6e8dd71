/*
 * Builds a fixed set of results for a sample engine: CreateEngine fills Results with one diesel
 * mode holding one ISO condition and sets the revision number "1.3.1" in the project preferences.
 * Results is read only after CreateEngine has run.
 */
using System.Collections.Generic;
using GarneLio.GTD.BusinessLayer.Common.DataModels.ResultModels;
using GarneLio.GTD.BusinessLayer.Common.Interfaces;
using GarneLio.GTD.BusinessLayer.Common.ResultModels;

namespace GarneLio.GTD.Common.DataObjects.PropulsionPlant
{
    /// <summary>
    /// A sample main engine string (revision 1.3.1) with fixed results, for ReportCreator.GetTestResults:
    /// one Tier II mode with one ISO condition.
    /// </summary>
    public class MainEngineStringRevision_1_3_1 : ICalculationObjectProvider
    {
        /// <summary>
        /// Null until CreateEngine runs; each call replaces it with a new object.
        /// </summary>
        public Results Results { get; private set; }

        public List<ManufacturerInformation> UniqueManufacturerInformation { get; } = new List<ManufacturerInformation>();

        /// <summary>
        /// Starts as an empty array rather than null.
        /// </summary>
        public IComponent[] AllIncludedParts { get; set; } = new IComponent[0];

        public void CreateEngine()
        {
            // The load list is empty, so readers of load points, such as VirtualSensor.Read, get
            // no readings from this condition.
            var conditionResult = new ConditionResult { ConditionType = Enums.ConditionType.Iso, LoadResults = new List<LoadResult>(), EngineState = new EngineState(), Condition = new Condition() };
            Results = new Results
            {
                ModeResults = new List<ModeResult> { new ModeResult { ModeName = Enums.EngineMode.Diesel, ConditionResults = new List<ConditionResult> { conditionResult } } },
                ManufacturerUpdateInformationList = new List<ManufacturerInformation>(),
                ProjectPreferencesRuntimeModel = new ProjectPreferencesRuntimeModel { RevisionNo = "1.3.1" }
            };
        }
    }
}
