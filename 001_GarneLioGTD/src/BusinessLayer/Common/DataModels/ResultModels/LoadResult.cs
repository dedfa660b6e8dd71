/*
 * Holds the computed engine figures of one part-load point and offers ways to read them and list
 * them. Each figure is a value with unit that only code in the same assembly can set. Callers read
 * a figure by its property name through reflection, or take selected figures as text report lines.
 * XML holds only the load and the visibility flag, so the figures have to be filled in again after
 * reading.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using GarneLio.GTD.BusinessLayer.Common.ResultModels.SimpleEntities;
using GarneLio.GTD.Common.DataObjects;
using GarneLio.GTD.Common.Enums;
using GarneLio.GTD.Common.Utility;

namespace GarneLio.GTD.BusinessLayer.Common.DataModels.ResultModels
{
    /// <summary>
    /// One point on a part-load curve. XmlSerializer needs the public parameterless constructor
    /// below to rebuild it from the Load and Visible attributes.
    /// </summary>
    [Serializable]
    public class LoadResult
    {
        /// <summary>
        /// XmlSerializer cannot read properties with internal setters, so the figures are left out
        /// of XML ([XmlIgnore]) and only Load and Visible are written there.
        /// </summary>
        [XmlIgnore]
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

        /// <summary>
        /// Like Power, each figure below stays null until it is set from inside the assembly. A
        /// null figure is left out of the table lines, and reading it by name gives NaN.
        /// </summary>
        [XmlIgnore]
        public ValueWithUnitWithDisclaimer PowerKw { get; internal set; }

        [XmlIgnore]
        public ValueWithUnitWithDisclaimer Speed { get; internal set; }

        [XmlIgnore]
        public ValueWithUnitWithDisclaimer Bmep { get; internal set; }

        [XmlIgnore]
        public ValueWithUnitWithDisclaimer Bsac { get; internal set; }

        [XmlIgnore]
        public ValueWithUnitWithDisclaimer BsecP { get; internal set; }

        [XmlIgnore]
        public ValueWithUnitWithDisclaimer Bsef { get; internal set; }

        [XmlIgnore]
        public ValueWithUnitWithDisclaimer BsfcTot { get; internal set; }

        [XmlIgnore]
        public ValueWithUnitWithDisclaimer BsfcP { get; internal set; }

        [XmlIgnore]
        public ValueWithUnitWithDisclaimer BsfcTotP { get; internal set; }

        [XmlIgnore]
        public ValueWithUnitWithDisclaimer Bspc { get; internal set; }

        [XmlIgnore]
        public ValueWithUnitWithDisclaimer EtaTc { get; internal set; }

        [XmlIgnore]
        public ValueWithUnitWithDisclaimer Radiation { get; internal set; }

        [XmlIgnore]
        public ValueWithUnitWithDisclaimer EngAirFlow { get; internal set; }

        [XmlIgnore]
        public ValueWithUnitWithDisclaimer CompFlow { get; internal set; }

        [XmlIgnore]
        public ValueWithUnitWithDisclaimer MassFlowExgasAfterEngine { get; internal set; }

        [XmlIgnore]
        public ValueWithUnitWithDisclaimer TurbFlow { get; internal set; }

        [XmlIgnore]
        public ValueWithUnitWithDisclaimer Byp { get; internal set; }

        [XmlIgnore]
        public ValueWithUnitWithDisclaimer Urea { get; internal set; }

        [XmlIgnore]
        public ValueWithUnitWithDisclaimer CondWater { get; internal set; }

        [XmlIgnore]
        public ValueWithUnitWithDisclaimer HeatFlowCondensSac { get; internal set; }

        [XmlIgnore]
        public ValueWithUnitWithDisclaimer Teae { get; internal set; }

        [XmlIgnore]
        public ValueWithUnitWithDisclaimer Steam { get; internal set; }

        [XmlIgnore]
        public ValueWithUnitWithDisclaimer PowerPowerturbine { get; internal set; }

        [XmlIgnore]
        public ValueWithUnitWithDisclaimer Spp { get; internal set; }

        [XmlIgnore]
        public ValueWithUnitWithDisclaimer Cylinder { get; internal set; }

        [XmlIgnore]
        public ValueWithUnitWithDisclaimer HeatFlowWaterSac { get; internal set; }

        [XmlIgnore]
        public ValueWithUnitWithDisclaimer SacLt { get; internal set; }

        [XmlIgnore]
        public ValueWithUnitWithDisclaimer HeatFlowWaterHtEngine { get; internal set; }

        [XmlIgnore]
        public ValueWithUnitWithDisclaimer LubOil { get; internal set; }

        [XmlIgnore]
        public ValueWithUnitWithDisclaimer Pscav { get; internal set; }

        [XmlIgnore]
        public ValueWithUnitWithDisclaimer RhoScav { get; internal set; }

        [XmlIgnore]
        public ValueWithUnitWithDisclaimer Pexh { get; internal set; }

        [XmlIgnore]
        public ValueWithUnitWithDisclaimer PscavRel { get; internal set; }

        [XmlIgnore]
        public ValueWithUnitWithDisclaimer PexhRel { get; internal set; }

        [XmlIgnore]
        public ValueWithUnitWithDisclaimer SpeedMeanPiston { get; internal set; }

        [XmlIgnore]
        public ValueWithUnitWithDisclaimer Tabc { get; internal set; }

        [XmlIgnore]
        public ValueWithUnitWithDisclaimer Taac { get; internal set; }

        [XmlIgnore]
        public ValueWithUnitWithDisclaimer Tscav { get; internal set; }

        [XmlIgnore]
        public ValueWithUnitWithDisclaimer TempExgasAfterBoiler { get; internal set; }

        [XmlIgnore]
        public ValueWithUnitWithDisclaimer TempExgasAfterBypassTurbine { get; internal set; }

        [XmlIgnore]
        public ValueWithUnitWithDisclaimer Teatm { get; internal set; }

        [XmlIgnore]
        public ValueWithUnitWithDisclaimer Teat { get; internal set; }

        [XmlIgnore]
        public ValueWithUnitWithDisclaimer Tebb { get; internal set; }

        [XmlIgnore]
        public ValueWithUnitWithDisclaimer Tebt { get; internal set; }

        [XmlIgnore]
        public ValueWithUnitWithDisclaimer Xegr { get; internal set; }

        [XmlIgnore]
        public ValueWithUnitWithDisclaimer MassFlowEgrBeforeComp { get; internal set; }

        [XmlIgnore]
        public ValueWithUnitWithDisclaimer MassFlowEconomiser { get; internal set; }

        [XmlIgnore]
        public ValueWithUnitWithDisclaimer MassFlowAirBeforeComp { get; internal set; }

        [XmlIgnore]
        public ValueWithUnitWithDisclaimer MassFlowWaterBleedCec { get; internal set; }

        [XmlIgnore]
        public ValueWithUnitWithDisclaimer MassFlowWaterFreshCec { get; internal set; }

        [XmlIgnore]
        public ValueWithUnitWithDisclaimer HeatExchangedPhe { get; internal set; }

        [XmlIgnore]
        public ValueWithUnitWithDisclaimer EngExhMassFractionO2 { get; internal set; }

        [XmlIgnore]
        public ValueWithUnitWithDisclaimer EngExhMassFractionN2 { get; internal set; }

        [XmlIgnore]
        public ValueWithUnitWithDisclaimer EngExhMassFractionCo2 { get; internal set; }

        [XmlIgnore]
        public ValueWithUnitWithDisclaimer EngExhMassFractionH2o { get; internal set; }

        [XmlIgnore]
        public ValueWithUnitWithDisclaimer EngScavMassFractionO2 { get; internal set; }

        [XmlIgnore]
        public ValueWithUnitWithDisclaimer EngScavMassFractionN2 { get; internal set; }

        [XmlIgnore]
        public ValueWithUnitWithDisclaimer EngScavMassFractionCo2 { get; internal set; }

        [XmlIgnore]
        public ValueWithUnitWithDisclaimer EngScavMassFractionH2o { get; internal set; }

        [XmlIgnore]
        public ValueWithUnitWithDisclaimer EngExhHeatCapacity { get; internal set; }

        [XmlIgnore]
        public ValueWithUnitWithDisclaimer EngScavHeatCapacity { get; internal set; }

        [XmlIgnore]
        public ValueWithUnitWithDisclaimer CondenseRatio { get; internal set; }

        [XmlIgnore]
        public ValueWithUnitWithDisclaimer EngLubOil { get; internal set; }

        /// <summary>
        /// Defaults to true, so a point read from XML without a Visible attribute, or built in
        /// code, starts out visible.
        /// </summary>
        [XmlAttribute("Visible")]
        public bool Visible { get; set; } = true;

        /// <summary>
        /// Leaves Load at 0, Visible at true, LoadResultWhrs as an empty list and every figure
        /// null.
        /// </summary>
        public LoadResult()
        {
        }

        /// <summary>
        /// Sets only the load. Every figure stays null until the owning code fills it in.
        /// </summary>
        public LoadResult(double load)
        {
            Load = load;
        }

        public ValueWithUnit GetValueWithUnitByName(string propertyName)
        {
            // The property name is the lookup key, so renaming a property breaks callers that pass
            // its name as a string. The as cast gives null both for a figure that is unset and for
            // a property whose value is not a ValueWithUnit.
            object propValue = ReflectionUtils.GetPropValue(this, propertyName);

            return propValue as ValueWithUnit;
        }

        public double GetValueInUnitByName(string propName)
        {
            // Collapses every missing case to NaN. An unset "Speed" gives NaN, and "Load" also
            // gives NaN because it is a plain double rather than a ValueWithUnit.
            return GetValueWithUnitByName(propName)?.ValueInUnit ?? double.NaN;
        }

        /// <summary>
        /// The named figure of this load point, in its unit, as a curve value at x. A load point
        /// holds one value per figure, so it is the same for every x.
        /// </summary>
        public double ReadPerformanceData(double x, string performanceDataName)
        {
            // x is not used. The result comes only from the named figure, with NaN for a figure
            // that is missing or unset.
            return GetValueInUnitByName(performanceDataName);
        }

        /// <summary>
        /// A figure by name that belongs to no load point. Load results hold none, so it is NaN,
        /// which no range test passes.
        /// </summary>
        public static double GetPerformanceDataByName(string performanceDataName)
        {
            // Static and independent of any instance, so it gives NaN for every name, including
            // names of properties that exist.
            return double.NaN;
        }

        /// <summary>
        /// The load point in percent of the L1 rating, whose own load is LoadL1 (100 %).
        /// </summary>
        [XmlIgnore]
        public double Lph => Load;

        /// <summary>
        /// Fixed at 100, so Lph / LoadL1 gives the load as a fraction of L1. A load of 75 gives
        /// 0.75.
        /// </summary>
        [XmlIgnore]
        public double LoadL1 => 100;

        /// <summary>
        /// True when the load has no fuel consumption.
        /// </summary>
        [XmlIgnore]
        public bool SfocCorrectionExceedsLimitOrNotCalculated => BsfcTot == null;

        /// <summary>
        /// The load's figures as lines of the text reports: a title line, then name, value and unit
        /// separated by tabs, the name padded to the width; the fuel consumption (SFOC) last when
        /// asked for.
        /// </summary>
        public List<string> QuantityAndTableLines(GarneLio.GTD.BusinessLayer.Common.ResultModels.InputSelection inputSelection, bool showSpecFuelConsumption, double width)
        {
            // The base lines are built first, so the SFOC line, when present, always comes after
            // the title and the seven standard figures.
            var lines = QuantityAndTableLines(width);
            // Both conditions are needed. If SFOC is asked for but BsfcTot is null, no line is
            // added at all rather than an empty one.
            if (showSpecFuelConsumption && BsfcTot != null)
                lines.Add(TableLine("SFOC", BsfcTot, width));
            return lines;
        }

        public List<string> QuantityAndTableLines(double width)
        {
            // The title uses the double's default string form, which follows the current culture.
            // A load of 87.5 appears as " Load 87.5 %" or " Load 87,5 %" depending on that
            // culture.
            var lines = new List<string> { " Load " + Load + " %" };
            // The order of this array sets the order of the report lines. Each tuple pairs a fixed
            // display name with the figure it labels.
            var quantities = new[]
            {
                ("Power", Power), ("Speed", Speed), ("Mean effective pressure", Bmep), ("Scavenge air pressure", Pscav),
                ("Scavenge air temperature", Tscav), ("Exhaust gas temperature after turbine", Teat), ("Exhaust gas mass flow", MassFlowExgasAfterEngine)
            };
            foreach (var quantity in quantities)
            {
                // Unset figures are skipped, so the line count varies. A point with only Power and
                // Speed set gives three lines: the title and two figure lines.
                if (quantity.Item2 != null)
                    lines.Add(TableLine(quantity.Item1, quantity.Item2, width));
            }
            return lines;
        }

        private static string TableLine(string name, ValueWithUnit value, double width)
        {
            // The width is truncated to an integer before padding, so 30.9 becomes 30. The value's
            // display text and its selected unit follow, each after a tab, so the columns line up
            // in tab-separated output.
            return GarneLio.GTD.BusinessLayer.Common.Units.StringUtils.NewStringWithSpaces(name, (int)width, "\t" + value.DisplayValue + "\t" + value.SelectedUnit);
        }
    }
}
