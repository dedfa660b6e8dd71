namespace GarneLio.GTD.Common.DataObjects
{
	using System;
	using System.Collections.Generic;
	using System.Linq;
	using System.Reflection;
	using System.Xml.Serialization;
	using GarneLio.GTD.Common.Enums;

	/// <summary>
	/// Holds one set of performance values for an engine, mode and load. It serializes to XML and
	/// can be read or written by property name, and a new public double property joins both
	/// automatically.
	/// </summary>
	[Serializable]
	[XmlRoot("PerformanceData")]
	public class PerformanceData : ICloneable
	{
		/// <summary>
		/// Set once in the static constructor and reused by every reflection lookup.
		/// </summary>
		private static Type performanceDataType;
		private int engineId;
		private EngineMode mode;
		private EngineMode modeBase;
		private double bsfc;
		private double bsfcp;
		private double bspc;
		private double bsac;
		private double teat;
		private double tebt;
		private double paac;
		private double pebt;
		private double byp;
		private double xegr;
		private double urea;
		private double loadPercentage;
		private double qjac;
		private double qpst;
		private double qlub;

		[XmlAttribute("Id")]
		public int DatabaseId { get; set; }

		/// <summary>
		/// The name of the engine type the record belongs to.
		/// </summary>
		[XmlAttribute("EngineName")]
		public string EngineName { get; set; }

		[XmlAttribute("EngineId")]
		public int EngineId
		{
			get { return this.engineId; }
			set { this.engineId = value; }
		}

		[XmlAttribute("Mode")]
		public EngineMode Mode
		{
			get { return this.mode; }
			set { this.mode = value; }
		}

		[XmlAttribute("ModeBase")]
		public EngineMode ModeBase
		{
			get { return this.modeBase; }
			set { this.modeBase = value; }
		}

		[XmlAttribute("Bsfc")]
		public double Bsfc
		{
			get { return this.bsfc; }
			set { this.bsfc = value; }
		}

		[XmlAttribute("Bsfcp")]
		public double Bsfcp
		{
			get { return this.bsfcp; }
			set { this.bsfcp = value; }
		}

		[XmlAttribute("Bspc")]
		public double Bspc
		{
			get { return this.bspc; }
			set { this.bspc = value; }
		}

		[XmlAttribute("Bsac")]
		public double Bsac
		{
			get { return this.bsac; }
			set { this.bsac = value; }
		}

		[XmlAttribute("Teat")]
		public double Teat
		{
			get { return this.teat; }
			set { this.teat = value; }
		}

		[XmlAttribute("Tebt")]
		public double Tebt
		{
			get { return this.tebt; }
			set { this.tebt = value; }
		}

		[XmlAttribute("Paac")]
		public double Paac
		{
			get { return this.paac; }
			set { this.paac = value; }
		}

		[XmlAttribute("Pebt")]
		public double Pebt
		{
			get { return this.pebt; }
			set { this.pebt = value; }
		}

		[XmlAttribute("Byp")]
		public double Byp
		{
			get { return this.byp; }
			set { this.byp = value; }
		}

		[XmlAttribute("Xegr")]
		public double Xegr
		{
			get { return this.xegr; }
			set { this.xegr = value; }
		}

		[XmlAttribute("Urea")]
		public double Urea
		{
			get { return this.urea; }
			set { this.urea = value; }
		}

		/// <summary>
		/// These four have no XmlAttribute, so XmlSerializer writes them as child elements rather
		/// than attributes.
		/// </summary>
		public double LoadPercentage
		{
			get { return this.loadPercentage; }
			set { this.loadPercentage = value; }
		}

		public double Qjac
		{
			get { return this.qjac; }
			set { this.qjac = value; }
		}

		public double Qpst
		{
			get { return this.qpst; }
			set { this.qpst = value; }
		}

		public double Qlub
		{
			get { return this.qlub; }
			set { this.qlub = value; }
		}

		public void SetValue(PerformanceType propertyName, double value)
		{
			// The PerformanceType member names must equal property names exactly, because ToString
			// yields the member name.
			this.SetValue(propertyName.ToString(), value);
		}

		/// <summary>
		/// A null, empty or unknown name is ignored without error. Naming EngineId, Mode or
		/// ModeBase throws, because reflection does not convert a double to an int or an enum.
		/// </summary>
		public void SetValue(string propertyName, double value)
		{
			var propertyInfo = PerformanceData.FindProperty(propertyName);
			if (propertyInfo != null)
				propertyInfo.SetValue(this, value, null);
		}

		public double GetValue(PerformanceType propertyName)
		{
			return this.GetValue(propertyName.ToString());
		}

		/// <summary>
		/// An unknown name returns 0.0, which looks the same as a stored zero. Int and enum
		/// properties come back as their numeric value.
		/// </summary>
		public double GetValue(string propertyName)
		{
			var propertyInfo = PerformanceData.FindProperty(propertyName);
			return propertyInfo != null ? Convert.ToDouble(propertyInfo.GetValue(this, null)) : 0.0;
		}

		/// <summary>
		/// Copies every public read/write property. They are all ints, enums or doubles, so the
		/// copy shares nothing with the source.
		/// </summary>
		public object Clone()
		{
			var performanceData = new PerformanceData();
			foreach (var propertyInfo in PerformanceData.performanceDataType.GetProperties())
			{
				if (propertyInfo.CanRead && propertyInfo.CanWrite)
					propertyInfo.SetValue(performanceData, propertyInfo.GetValue(this, null), null);
			}
			return performanceData;
		}

		private static PropertyInfo FindProperty(string name)
		{
			// Guards null, because Type.GetProperty throws on a null name.
			return string.IsNullOrEmpty(name) ? null : PerformanceData.performanceDataType.GetProperty(name);
		}

		static PerformanceData()
		{
			PerformanceData.performanceDataType = typeof(PerformanceData);
		}

		/// <summary>
		/// Power [kW] at LoadPercentage of the selected rating; set when the data are read for a
		/// selection.
		/// </summary>
		[XmlIgnore]
		public double Power { get; set; }

		/// <summary>
		/// Names of the scavenge air and exhaust gas pressure curves of the result diagrams.
		/// </summary>
		public const string PaacCurve = "Paac";
		public const string PebtCurve = "Pebt";

		[XmlIgnore]
		public int Index { get; set; }

		[XmlIgnore]
		public FuelType FuelType { get; set; }

		/// <summary>
		/// Power base of the part load [kW, or % of the MCR once normalised], the unrounded value
		/// of it, and whether the data are the last (100 %) entry of a load list.
		/// </summary>
		[XmlIgnore]
		public double PartLoadPowerBase { get; set; }

		[XmlIgnore]
		public double PartLoadPowerBaseRounded { get; set; }

		[XmlIgnore]
		public bool IsLastData { get; set; }

		/// <summary>
		/// The systems of the reference data and the reference load; read only, so a clone gets
		/// its own.
		/// </summary>
		[XmlIgnore]
		public DrivenSystem FuelOilSystem { get; } = new DrivenSystem();

		[XmlIgnore]
		public DrivenSystem LubOilSystem { get; } = new DrivenSystem();

		[XmlIgnore]
		public DrivenSystem CylinderLubOilSystem { get; } = new DrivenSystem();

		[XmlIgnore]
		public DrivenSystem FluidPower { get; } = new DrivenSystem();

		[XmlIgnore]
		public Load Load { get; set; }

		private List<ResultSet> dataSetList;

		/// <summary>
		/// The values as result sets, built from the properties on first use; corrections work
		/// on these.
		/// </summary>
		[XmlIgnore]
		public List<ResultSet> DataSetList
		{
			get { return this.dataSetList ?? (this.dataSetList = new List<ResultSet> { new ResultSet(this) }); }
		}

		/// <summary>
		/// The value of the first result set that holds the result, or null.
		/// </summary>
		public ValueWithUnit FindValue(ResultValue resultValue)
		{
			return this.DataSetList.Select(set => set.Data.TryGet(resultValue, out ValueWithUnit value) ? value : null).FirstOrDefault(value => value != null);
		}
	}
}
