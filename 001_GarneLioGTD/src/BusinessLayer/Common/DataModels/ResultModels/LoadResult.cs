using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using GarneLio.GTD.BusinessLayer.Common.ResultModels.SimpleEntities;
using GarneLio.GTD.Common.DataObjects;
using GarneLio.GTD.Common.Enums;

namespace GarneLio.GTD.BusinessLayer.Common.DataModels.ResultModels
{
    /// <summary>
    /// Figures of one load point. Each figure is set only from within this assembly; other code
    /// reads them by property or by name. [Serializable] lets binary serialization copy the backing
    /// fields, internal setters included.
    /// </summary>
    [Serializable]
    public class LoadResult
    {
        /// <summary>
        /// XmlSerializer writes only public read/write properties, so the figures with internal
        /// setters are left out of XML and only Load and Visible are written there.
        /// </summary>
        public ValueWithUnitWithDisclaimer Power { get; internal set; }

        /// <summary>
        /// The part load of this point, as given in the part load curve.
        /// </summary>
        [XmlAttribute("Load")]
        public double Load { get; set; }

        /// <summary>
        /// The waste heat recovery figures of this load, one per age condition. They are written
        /// with their AgeConditionResult.
        /// </summary>
        [XmlIgnore]
        public List<LoadResultWhr> LoadResultWhrs { get; set; } = new List<LoadResultWhr>();

        public ValueWithUnitWithDisclaimer PowerKw { get; internal set; }

        public ValueWithUnitWithDisclaimer Speed { get; internal set; }

        public ValueWithUnitWithDisclaimer Bmep { get; internal set; }

        public ValueWithUnitWithDisclaimer Bsac { get; internal set; }

        public ValueWithUnitWithDisclaimer BsecP { get; internal set; }

        public ValueWithUnitWithDisclaimer Bsef { get; internal set; }

        public ValueWithUnitWithDisclaimer BsfcTot { get; internal set; }

        public ValueWithUnitWithDisclaimer BsfcP { get; internal set; }

        public ValueWithUnitWithDisclaimer BsfcTotP { get; internal set; }

        public ValueWithUnitWithDisclaimer Bspc { get; internal set; }

        public ValueWithUnitWithDisclaimer EtaTc { get; internal set; }

        public ValueWithUnitWithDisclaimer Radiation { get; internal set; }

        public ValueWithUnitWithDisclaimer EngAirFlow { get; internal set; }

        public ValueWithUnitWithDisclaimer CompFlow { get; internal set; }

        public ValueWithUnitWithDisclaimer MassFlowExgasAfterEngine { get; internal set; }

        public ValueWithUnitWithDisclaimer TurbFlow { get; internal set; }

        public ValueWithUnitWithDisclaimer Byp { get; internal set; }

        public ValueWithUnitWithDisclaimer Urea { get; internal set; }

        public ValueWithUnitWithDisclaimer CondWater { get; internal set; }

        public ValueWithUnitWithDisclaimer HeatFlowCondensSac { get; internal set; }

        public ValueWithUnitWithDisclaimer Teae { get; internal set; }

        public ValueWithUnitWithDisclaimer Steam { get; internal set; }

        public ValueWithUnitWithDisclaimer PowerPowerturbine { get; internal set; }

        public ValueWithUnitWithDisclaimer Spp { get; internal set; }

        public ValueWithUnitWithDisclaimer Cylinder { get; internal set; }

        public ValueWithUnitWithDisclaimer HeatFlowWaterSac { get; internal set; }

        public ValueWithUnitWithDisclaimer SacLt { get; internal set; }

        public ValueWithUnitWithDisclaimer HeatFlowWaterHtEngine { get; internal set; }

        public ValueWithUnitWithDisclaimer LubOil { get; internal set; }

        public ValueWithUnitWithDisclaimer Pscav { get; internal set; }

        public ValueWithUnitWithDisclaimer RhoScav { get; internal set; }

        public ValueWithUnitWithDisclaimer Pexh { get; internal set; }

        public ValueWithUnitWithDisclaimer PscavRel { get; internal set; }

        public ValueWithUnitWithDisclaimer PexhRel { get; internal set; }

        public ValueWithUnitWithDisclaimer SpeedMeanPiston { get; internal set; }

        public ValueWithUnitWithDisclaimer Tabc { get; internal set; }

        public ValueWithUnitWithDisclaimer Taac { get; internal set; }

        public ValueWithUnitWithDisclaimer Tscav { get; internal set; }

        public ValueWithUnitWithDisclaimer TempExgasAfterBoiler { get; internal set; }

        public ValueWithUnitWithDisclaimer TempExgasAfterBypassTurbine { get; internal set; }

        public ValueWithUnitWithDisclaimer Teatm { get; internal set; }

        public ValueWithUnitWithDisclaimer Teat { get; internal set; }

        public ValueWithUnitWithDisclaimer Tebb { get; internal set; }

        public ValueWithUnitWithDisclaimer Tebt { get; internal set; }

        public ValueWithUnitWithDisclaimer Xegr { get; internal set; }

        public ValueWithUnitWithDisclaimer MassFlowEgrBeforeComp { get; internal set; }

        public ValueWithUnitWithDisclaimer MassFlowEconomiser { get; internal set; }

        public ValueWithUnitWithDisclaimer MassFlowAirBeforeComp { get; internal set; }

        public ValueWithUnitWithDisclaimer MassFlowWaterBleedCec { get; internal set; }

        public ValueWithUnitWithDisclaimer MassFlowWaterFreshCec { get; internal set; }

        public ValueWithUnitWithDisclaimer HeatExchangedPhe { get; internal set; }

        public ValueWithUnitWithDisclaimer EngExhMassFractionO2 { get; internal set; }

        public ValueWithUnitWithDisclaimer EngExhMassFractionN2 { get; internal set; }

        public ValueWithUnitWithDisclaimer EngExhMassFractionCo2 { get; internal set; }

        public ValueWithUnitWithDisclaimer EngExhMassFractionH2o { get; internal set; }

        public ValueWithUnitWithDisclaimer EngScavMassFractionO2 { get; internal set; }

        public ValueWithUnitWithDisclaimer EngScavMassFractionN2 { get; internal set; }

        public ValueWithUnitWithDisclaimer EngScavMassFractionCo2 { get; internal set; }

        public ValueWithUnitWithDisclaimer EngScavMassFractionH2o { get; internal set; }

        public ValueWithUnitWithDisclaimer EngExhHeatCapacity { get; internal set; }

        public ValueWithUnitWithDisclaimer EngScavHeatCapacity { get; internal set; }

        public ValueWithUnitWithDisclaimer CondenseRatio { get; internal set; }

        public ValueWithUnitWithDisclaimer EngLubOil { get; internal set; }

        /// <summary>
        /// Written as an XML attribute. When a document has no Visible attribute, the initializer's
        /// true remains after deserialization.
        /// </summary>
        [XmlAttribute("Visible")]
        public bool Visible { get; set; } = true;

        /// <summary>
        /// XmlSerializer needs a public parameterless constructor to create instances.
        /// </summary>
        public LoadResult()
        {
        }

        public LoadResult(double load)
        {
            Load = load;
        }

        /// <summary>
        /// Looks up a property by its name as text, so renaming a property breaks callers that pass
        /// the old name. The result is null when the property's value is null or is not a
        /// ValueWithUnit.
        /// </summary>
        public ValueWithUnit GetValueWithUnitByName(string propertyName)
        {
            object propValue = GetType().GetProperty(propertyName)?.GetValue(this, null);

            return propValue as ValueWithUnit;
        }

        /// <summary>
        /// Gives NaN instead of throwing when the lookup yields null. Callers must test with
        /// double.IsNaN, because NaN compares unequal even to itself and carries through any
        /// arithmetic done with it.
        /// </summary>
        public double GetValueInUnitByName(string propName)
        {
            return GetValueWithUnitByName(propName)?.ValueInUnit ?? double.NaN;
        }

        /// <summary>
        /// The named figure of this load point, in its unit, as a curve value at x. A load point
        /// holds one value per figure, so it is the same for every x.
        /// </summary>
        public double ReadPerformanceData(double x, string performanceDataName)
        {
            return GetValueInUnitByName(performanceDataName);
        }

        /// <summary>
        /// A figure by name that belongs to no load point. Load results hold none, so it is NaN,
        /// which no range test passes.
        /// </summary>
        public static double GetPerformanceDataByName(string performanceDataName)
        {
            return double.NaN;
        }
    }
}
