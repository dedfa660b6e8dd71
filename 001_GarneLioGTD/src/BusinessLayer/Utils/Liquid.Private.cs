using GarneLio.GTD.BusinessLayer.Common.Units;

namespace GarneLio.GTD.BusinessLayer.Common
{
	/// <summary>
	/// The property-agent side of Liquid: the state it asks for and how the answer is taken over.
	/// </summary>
	public partial class Liquid
	{
		private NISTAgent.LiquidState igjStHqA7;

		private NISTAgent.LiquidState Bgf7poen4Y()
		{
			return new NISTAgent.LiquidState();
		}

		/// <summary>
		/// The state at the given temperature and pressure.
		/// </summary>
		private NISTAgent.LiquidState E2j7tqmO2T(double temperature, double pressure)
		{
			this.EnsureLiquidState();
			this.igjStHqA7.Temperature = temperature;
			this.igjStHqA7.Pressure = pressure;
			return this.igjStHqA7;
		}

		/// <summary>
		/// The state at the given specific enthalpy and pressure.
		/// </summary>
		private NISTAgent.LiquidState M6g7NbMvw3(double specEnthalpy, double pressure)
		{
			this.EnsureLiquidState();
			this.igjStHqA7.Pressure = pressure;
			this.igjStHqA7.SpecEnthalpy = specEnthalpy;
			return this.igjStHqA7;
		}

		/// <summary>
		/// Takes temperature, pressure, density, specific enthalpy and heat capacity from the state.
		/// </summary>
		private void MuA7ISFTW0(NISTAgent.LiquidState state)
		{
			this.Temperature = state.Temperature;
			this.Pressure = state.Pressure;
			this.Density = state.Density;
			this.SpecEnthalpy = state.SpecEnthalpy;
			this.HeatCapacity = state.HeatCapacity;
		}
	}
}
