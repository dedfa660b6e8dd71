/*
 * Holds the data of one result selection, shaped for XmlSerializer. The Cmcr and Csr value lists,
 * engine and tuning data, Lhv and gas feed values and project fields are written as XML elements.
 * The block near the end marked XmlIgnore holds values kept only in memory, but the four seawater
 * and lube oil temperatures there lack XmlIgnore and are serialized. Several read-only members
 * re-expose stored properties under other names, and the Cond flags test single values for zero.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using GarneLio.GTD.Common.DataObjects;
using GarneLio.GTD.Common.Enums;

namespace GarneLio.GTD.BusinessLayer.Common.ResultModels
{
	/// <summary>
	/// XmlSerializer maps this type to the name ResultInputSelection, so renaming the class leaves
	/// the XML unchanged, while changing this string changes which XML element the type matches.
	/// </summary>
	[XmlType("ResultInputSelection")]
	public class InputSelection
	{
		/// <summary>
		/// XmlElement on a list writes each item as a repeated CmcrPowerRx element directly under
		/// the parent, with no wrapper element. The Cmcr and Csr lists below follow the same flat
		/// pattern, each power list paired with a speed list.
		/// </summary>
		[XmlElement("CmcrPowerRx", Type = typeof(ValueWithUnit))]
		public List<ValueWithUnit> CmcrPowerRx { get; set; }

		[XmlElement("CmcrSpeedRx", Type = typeof(ValueWithUnit))]
		public List<ValueWithUnit> CmcrSpeedRx { get; set; }

		[XmlElement("CmcrPowerR1Plus", Type = typeof(ValueWithUnit))]
		public List<ValueWithUnit> CmcrPowerR1Plus { get; set; }

		[XmlElement("CmcrSpeedR1Plus", Type = typeof(ValueWithUnit))]
		public List<ValueWithUnit> CmcrSpeedR1Plus { get; set; }

		[XmlElement("CmcrPowerR2Plus", Type = typeof(ValueWithUnit))]
		public List<ValueWithUnit> CmcrPowerR2Plus { get; set; }

		[XmlElement("CmcrSpeedR2Plus", Type = typeof(ValueWithUnit))]
		public List<ValueWithUnit> CmcrSpeedR2Plus { get; set; }

		[XmlElement("CmcrPowerR1", Type = typeof(ValueWithUnit))]
		public List<ValueWithUnit> CmcrPowerR1 { get; set; }

		[XmlElement("CmcrSpeedR1", Type = typeof(ValueWithUnit))]
		public List<ValueWithUnit> CmcrSpeedR1 { get; set; }

		[XmlElement("CmcrPowerR2", Type = typeof(ValueWithUnit))]
		public List<ValueWithUnit> CmcrPowerR2 { get; set; }

		[XmlElement("CmcrSpeedR2", Type = typeof(ValueWithUnit))]
		public List<ValueWithUnit> CmcrSpeedR2 { get; set; }

		[XmlElement("CmcrPowerR3", Type = typeof(ValueWithUnit))]
		public List<ValueWithUnit> CmcrPowerR3 { get; set; }

		[XmlElement("CmcrSpeedR3", Type = typeof(ValueWithUnit))]
		public List<ValueWithUnit> CmcrSpeedR3 { get; set; }

		[XmlElement("CmcrPowerR4", Type = typeof(ValueWithUnit))]
		public List<ValueWithUnit> CmcrPowerR4 { get; set; }

		[XmlElement("CmcrSpeedR4", Type = typeof(ValueWithUnit))]
		public List<ValueWithUnit> CmcrSpeedR4 { get; set; }

		[XmlElement("CsrPower", Type = typeof(ValueWithUnit))]
		public List<ValueWithUnit> CsrPower { get; set; }

		[XmlElement("CsrSpeed", Type = typeof(ValueWithUnit))]
		public List<ValueWithUnit> CsrSpeed { get; set; }

		[XmlElement("Tuning", Type = typeof(EngineSpecification))]
		public EngineSpecification Tuning { get; set; }

		public string TuningString { get; set; }

		[XmlElement]
		public bool BypassAvailable { get; set; }

		public bool IsDualFuelGasType { get; set; }

		public bool IsDualFuel { get; set; }

		/// <summary>
		/// This is the stored mode; the EngineMode property further down only reads it.
		/// </summary>
		public EngineMode DimensioningMode { get; set; }

		/// <summary>
		/// With no XmlElement attribute, this list is written inside an Options wrapper element
		/// with one child per item, unlike the flat lists above.
		/// </summary>
		public List<EngineSpecification> Options { get; set; }

		/// <summary>
		/// Each string becomes its own OptionDisclaimer element. The XML uses this singular element
		/// name, not the plural property name.
		/// </summary>
		[XmlElement("OptionDisclaimer", Type = typeof(string))]
		public List<string> OptionDisclaimers { get; set; }

		public string ImoTierText { get; set; }

		public string TypeOfPropeller { get; set; }

		public string OptionsString { get; set; }

		public string OptionsStringNoCpp { get; set; }

		public OtherComponents OtherComponents { get; set; }

		public Conditions Conditions { get; set; }

		public ShowPerfDataInTables ShowPerfDataInTables { get; set; }

		public PdfPages PdfPages { get; set; }

		public TableTypes TableTypes { get; set; }

		public AgeConditions AgeConditions { get; set; }

		public ExhaustGasInfo ExhaustGasInfo { get; set; }

		public EgrInfo EgrInfo { get; set; }

		public ValueWithUnit GasFeedLowerHeating { get; set; }

		public ValueWithUnit GasFeedMethaneNumber { get; set; }

		public ValueWithUnit GasFeedPressure { get; set; }

		public ValueWithUnit LhvMethane { get; set; }

		public ValueWithUnit LhvMdo { get; set; }

		public ValueWithUnit LhvAmmonia { get; set; }

		public ValueWithUnit LhvMethanol { get; set; }

		public string Project { get; set; }

		public string Plant { get; set; }

		public string Owner { get; set; }

		public string GtdVersion { get; set; }

		public string EngineType { get; set; }

		/// <summary>
		/// SisterEngine at the end of the class returns this same value.
		/// </summary>
		public string EngineName { get; set; }

		/// <summary>
		/// This is the stored count; NumberOfCylinders only reads it.
		/// </summary>
		public int Cylinder { get; set; }

		public FuelType FuelType { get; set; }

		public int TurbochargerNumber { get; set; }

		public string R1Extension { get; set; }

		#region Values of the text reports (TxtCreator)

		// Heat loads and design temperatures of the coolers that the ESPM text report prints;
		// unset they are 0, and the report leaves out the heat lines that are 0. The cooling water
		// and lubricating oil temperatures are written to XML too, for the PDF report.

		/// <summary>
		/// The mode the engine is laid out in (DimensioningMode).
		/// </summary>
		[XmlIgnore]
		public EngineMode EngineMode => DimensioningMode;

		/// <summary>
		/// Read-only alias of Cylinder. XmlIgnore keeps the alias out of the XML, so only Cylinder
		/// is stored.
		/// </summary>
		[XmlIgnore]
		public int NumberOfCylinders => Cylinder;

		/// <summary>
		/// This is not serialized, so a deserialized instance keeps the default of true until code
		/// sets it.
		/// </summary>
		[XmlIgnore]
		public bool IsSIUnit { get; set; } = true;

		/// <summary>
		/// These start as empty instances rather than null, so the Cond flags below can read Value
		/// without a null check. Assigning null to any of the four they read makes that flag throw
		/// when read.
		/// </summary>
		[XmlIgnore]
		public ValueWithUnit CMWEnthalpy { get; set; } = new ValueWithUnit();
		[XmlIgnore]
		public ValueWithUnit CMWInletTemperature { get; set; } = new ValueWithUnit();
		[XmlIgnore]
		public ValueWithUnit CMWOutletTemperature { get; set; } = new ValueWithUnit();
		[XmlIgnore]
		public ValueWithUnit CAC1HeatRemoval { get; set; } = new ValueWithUnit();
		[XmlIgnore]
		public ValueWithUnit CAC2HeatRemoval { get; set; } = new ValueWithUnit();
		[XmlIgnore]
		public ValueWithUnit OverallCACHeatRemoval { get; set; } = new ValueWithUnit();
		[XmlIgnore]
		public ValueWithUnit MixedChargeAirInfo { get; set; } = new ValueWithUnit();
		[XmlIgnore]
		public ValueWithUnit LubcoolOilHeatLow { get; set; } = new ValueWithUnit();
		[XmlIgnore]
		public ValueWithUnit LubcoolOilHeatUpper { get; set; } = new ValueWithUnit();
		[XmlIgnore]
		public ValueWithUnit WaterJacketCoolingHeat { get; set; } = new ValueWithUnit();
		[XmlIgnore]
		public ValueWithUnit JackWOHeatUpper { get; set; } = new ValueWithUnit();
		[XmlIgnore]
		public ValueWithUnit JackCoolWater_LT_FW_Cooler { get; set; } = new ValueWithUnit();
		[XmlIgnore]
		public ValueWithUnit JackCoolWater_LT_FW_CoolerUpper { get; set; } = new ValueWithUnit();
		/// <summary>
		/// Unlike their neighbours, these four have no XmlIgnore, so XmlSerializer writes them as
		/// elements named after the properties.
		/// </summary>
		public ValueWithUnit SWTemperatureLow { get; set; } = new ValueWithUnit();
		public ValueWithUnit SWTemperatureUpper { get; set; } = new ValueWithUnit();
		public ValueWithUnit LubOilInletTempLow { get; set; } = new ValueWithUnit();
		public ValueWithUnit LubOilInletTempUpper { get; set; } = new ValueWithUnit();

		/// <summary>
		/// Each flag compares one Value with 0: a LubcoolOilHeatUpper value of 0 gives true, and
		/// any other value gives false. CondJackWOHeatLowerValueZero reads WaterJacketCoolingHeat,
		/// and CondJacketCoolingWaterHTUpperValueZero reads JackCoolWater_LT_FW_CoolerUpper.
		/// </summary>
		[XmlIgnore]
		public bool CondLubcoolOilHeatUpperValueZero => LubcoolOilHeatUpper.Value == 0;
		[XmlIgnore]
		public bool CondJackWOHeatLowerValueZero => WaterJacketCoolingHeat.Value == 0;
		[XmlIgnore]
		public bool CondJackWOHeatUpperValueZero => JackWOHeatUpper.Value == 0;
		[XmlIgnore]
		public bool CondJacketCoolingWaterHTUpperValueZero => JackCoolWater_LT_FW_CoolerUpper.Value == 0;

		/// <summary>
		/// The engine this one is a sister of: the engine's own name.
		/// </summary>
		public string SisterEngine() => EngineName;

		#endregion
	}
}
