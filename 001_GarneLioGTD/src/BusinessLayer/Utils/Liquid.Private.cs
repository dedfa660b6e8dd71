using GarneLio.GTD.BusinessLayer.Common.Units;

namespace GarneLio.GTD.BusinessLayer.Common
{
	/// <summary>
	/// The property-agent side of Liquid: the state it asks for and how the answer is taken over.
	/// </summary>
	public partial class Liquid
	{
		private NISTAgent.LiquidState agentState;

		private NISTAgent.LiquidState CreateLiquidState()
		{
			return new NISTAgent.LiquidState();
		}

		/// <summary>
		/// The state at the given temperature and pressure.
		/// </summary>
		private NISTAgent.LiquidState StateAtTemperatureAndPressure(double temperature, double pressure)
		{
			this.EnsureLiquidState();
			this.agentState.Temperature = temperature;
			this.agentState.Pressure = pressure;
			return this.agentState;
		}

		/// <summary>
		/// The state at the given specific enthalpy and pressure.
		/// </summary>
		private NISTAgent.LiquidState StateAtEnthalpyAndPressure(double specEnthalpy, double pressure)
		{
			this.EnsureLiquidState();
			this.agentState.Pressure = pressure;
			this.agentState.SpecEnthalpy = specEnthalpy;
			return this.agentState;
		}

		/// <summary>
		/// Takes temperature, pressure, density, specific enthalpy and heat capacity from the state.
		/// </summary>
		private void TakeOverState(NISTAgent.LiquidState state)
		{
			this.Temperature = state.Temperature;
			this.Pressure = state.Pressure;
			this.Density = state.Density;
			this.SpecEnthalpy = state.SpecEnthalpy;
			this.HeatCapacity = state.HeatCapacity;
		}
	}
}
