/*
 * Tracks the vapour carried in a gas stream as two linked humidity measures plus partial and
 * saturation pressure. Setting either relative or ratio humidity derives the other and recomputes
 * PartialPressure. UpdateGasProperties moves the vapour to a new gas temperature and pressure. It
 * reads the saturation pressure from a lazily created NIST gas state, then reapplies the current
 * relative humidity, so ratio humidity and partial pressure follow the new conditions.
 */
using System;
using GarneLio.GTD.BusinessLayer.Common.Units;
using GarneLio.GTD.Common;
using GarneLio.GTD.Common.DataObjects;
using GarneLio.GTD.Common.Enums;

namespace GarneLio.GTD.BusinessLayer.Common
{
	public partial class Vapor : ICloneable
	{
		public double RelativeHumidity { get; private set; }

		public double RatioHumidity { get; private set; }

		public double PartialPressure { get; set; }

		public double SaturationPressure { get; set; }

		public double MassFlow { get; set; }

		public Vapor()
		{
		}

		/// <summary>
		/// Sets SaturationPressure after RatioHumidity; PartialPressure stays 0 until a Change call
		/// or UpdateGasProperties runs.
		/// </summary>
		public Vapor(double relativeHumidity)
		{
			this.RelativeHumidity = relativeHumidity;
			this.RatioHumidity = this.RatioHumidityOf(relativeHumidity);
			this.SaturationPressure = this.ComputeSaturationPressure();
		}

		public void ChangeRelativeHumidity(double value)
		{
			this.RelativeHumidity = value;
			this.RatioHumidity = this.RatioHumidityOf(value);
			this.PartialPressure = this.ComputePartialPressure();
		}

		public void ChangeRatioHumidity(double value)
		{
			this.RatioHumidity = value;
			this.RelativeHumidity = this.RelativeHumidityOf(value);
			this.PartialPressure = this.ComputePartialPressure();
		}

		public void UpdateGasProperties(double gasTemp, double gasPres, double gasMass)
		{
			this.ResetGasConstant();
			this.EnsureGasState();
			this.MassFlow = gasMass;
			NISTAgent.GasState nistGasState = this.agentState;
			nistGasState.Temperature = gasTemp;
			nistGasState.Pressure = gasPres;
			NISTAgent.PropertyValue errorFreeProperty = nistGasState.GetErrorFreeProperty(FunctionReturnFilter.Saturated, FunctionReturnProperty.Pressure);
			// A saturated-pressure lookup that reports an error leaves SaturationPressure at 0.0
			// instead of throwing.
			this.SaturationPressure = ((!errorFreeProperty.HasError) ? errorFreeProperty.Value : 0.0);
			// Must run after SaturationPressure is set, so the derived values use the new
			// conditions; relative humidity itself is kept.
			this.ChangeRelativeHumidity(this.RelativeHumidity);
		}

		/// <summary>
		/// Copies the four humidity and pressure values over those the constructor computed;
		/// MassFlow and the gas state are not copied. Returns null after logging if construction
		/// fails.
		/// </summary>
		public object Clone()
		{
			object result = null;
			try
			{
				result = new Vapor(this.RelativeHumidity)
				{
					RatioHumidity = this.RatioHumidity,
					PartialPressure = this.PartialPressure,
					SaturationPressure = this.SaturationPressure
				};
			}
			catch (Exception ex)
			{
				GlobalStaticVars.Log(LogLevelEnum.Info, string.Format("creating new instance of ColdGas error {0}", ex.ToString()));
			}
			return result;
		}

		private void EnsureGasState()
		{
			if (this.agentState == null)
			{
				this.agentState = new NISTAgent.GasState();
			}
		}

		private void ResetGasConstant()
		{
			// Restores the same value the field initializer sets.
			this.gasConstant = ConvertUnit.ToSi(8.314462175, UnitsTable.GetUnit("ae8fL"));
		}

		private double gasConstant = ConvertUnit.ToSi(8.314462175, UnitsTable.GetUnit("ae8fL"));

		private double molarMassRatio = 0.6219769;

		private double molarMassDryAir = 28.9628;

		/// <summary>
		/// Only the first coefficient goes through a unit conversion; the remaining four are plain
		/// numbers.
		/// </summary>
		private double saturationCoefficient1 = ConvertUnit.ToSi(-6096.9385, UnitsTable.GetUnit("rwmpZ"));

		private double saturationCoefficient2 = 21.2409624;

		private double saturationCoefficient3 = -0.027113854;

		private double saturationCoefficient4 = 0.0000167025;

		private double saturationCoefficient5 = -0.00000000215;
	}
}
