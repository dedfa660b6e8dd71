/*
 * Holds the temperature, pressure and enthalpy-related values of a liquid for the calculations.
 * Temperature changes are stored directly and update a private sensible enthalpy linearly.
 * Pressure and specific enthalpy changes obtain a full state and apply it through TakeOverState.
 * Those two calls read the current Temperature and the current Pressure respectively, so the value
 * that stays fixed must be set first.
 */
using System;
using GarneLio.GTD.BusinessLayer.Common.Units;
using GarneLio.GTD.Common;
using GarneLio.GTD.Common.Constants;
using GarneLio.GTD.Common.DataObjects;
using GarneLio.GTD.Common.Enums;

namespace GarneLio.GTD.BusinessLayer.Common
{
	public partial class Liquid : ICloneable
	{
		public double Temperature { get; private set; }

		public double Density { get; private set; }

		public double MassFlow { get; set; }

		public double VolumeFlow { get; set; }

		public double Pressure { get; private set; }

		public double SpecEnthalpy { get; private set; }

		public LiquidType LiquidType
		{
			get
			{
				return this.liquidType;
			}
			set
			{
				this.liquidType = value;
			}
		}

		public double HeatCapacity { get; private set; }

		protected Liquid()
		{
		}

		/// <summary>
		/// Pressure starts at the ambient pressure Pamb, while the protected constructor leaves it at 0.
		/// </summary>
		public Liquid(LiquidType liquidType)
		{
			this.LiquidType = liquidType;
			this.Pressure = Constants.Pamb;
		}

		public void ChangeTemperature(double value)
		{
			// Only the private sensibleEnthalpy follows here; SpecEnthalpy, Density and Pressure
			// keep their earlier values.
			this.Temperature = value;
			// Enthalpy is counted from T0C (273.15 K), so a value of 283.15 gives 10 times
			// specificHeatCapacity.
			this.sensibleEnthalpy = this.specificHeatCapacity * (value - Constants.T0C);
		}

		public void ChangePressure(double value)
		{
			NISTAgent.LiquidState state = this.StateAtTemperatureAndPressure(this.Temperature, value);
			this.TakeOverState(state);
		}

		public void ChangeSpecEnthalpy(double value)
		{
			NISTAgent.LiquidState state = this.StateAtEnthalpyAndPressure(value, this.Pressure);
			this.TakeOverState(state);
		}

		/// <summary>
		/// Copies only LiquidType, Temperature and Pressure; flows, density, enthalpy and heat
		/// capacity of the copy keep their defaults. On an exception it logs and returns null.
		/// </summary>
		public object Clone()
		{
			object result = null;
			try
			{
				result = new Liquid(this.LiquidType)
				{
					Temperature = this.Temperature,
					Pressure = this.Pressure
				};
			}
			catch (Exception ex)
			{
				GlobalStaticVars.Log(LogLevelEnum.Info, string.Format("creating new instance of ColdGas error {0}", ex.ToString()));
			}
			return result;
		}

		/// <summary>
		/// Creates agentState on the first call only; later calls reuse the same object.
		/// </summary>
		private void EnsureLiquidState()
		{
			if (this.agentState == null)
			{
				this.agentState = this.CreateLiquidState();
			}
		}

		private double stateValue1;

		/// <summary>
		/// 4190 is converted to SI once per instance and serves as the slope in ChangeTemperature.
		/// </summary>
		private double specificHeatCapacity = ConvertUnit.ToSi(4190, UnitsTable.GetUnit("rwmpZ"));

		private double stateValue2;

		private double stateValue3;

		private double stateValue4;

		private LiquidType liquidType;

		private double sensibleEnthalpy;
	}
}
