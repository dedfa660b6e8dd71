using System;
using GarneLio.GTD.BusinessLayer.Common.Units;
using GarneLio.GTD.Common.Constants;

namespace GarneLio.GTD.BusinessLayer.Common
{
	/// <summary>
	/// The humidity relations of Vapor, at the pressure of its gas state (ambient pressure while it
	/// has none): x = 0.622 * phi * ps / (p - phi * ps).
	/// </summary>
	public partial class Vapor
	{
		private NISTAgent.GasState agentState;

		private double GasPressure
		{
			get { return this.agentState != null ? this.agentState.Pressure : Constants.Pamb; }
		}

		/// <summary>
		/// Ratio humidity (kg water/kg dry air) of a relative humidity.
		/// </summary>
		private double RatioHumidityOf(double relativeHumidity)
		{
			double partialPressure = relativeHumidity * this.SaturationPressure;
			return this.molarMassRatio * partialPressure / (this.GasPressure - partialPressure);
		}

		/// <summary>
		/// Relative humidity of a ratio humidity.
		/// </summary>
		private double RelativeHumidityOf(double ratioHumidity)
		{
			return ratioHumidity * this.GasPressure / ((this.molarMassRatio + ratioHumidity) * this.SaturationPressure);
		}

		/// <summary>
		/// Partial pressure of the water vapour.
		/// </summary>
		private double ComputePartialPressure()
		{
			return this.RelativeHumidity * this.SaturationPressure;
		}

		/// <summary>
		/// Saturation pressure (Pa) at the gas state's temperature from the five coefficients,
		/// ln(ps / 1 MPa) = c1 / T + c2 + c3 * T + c4 * T^2 + c5 * T^3; 0 while there is no temperature.
		/// </summary>
		private double ComputeSaturationPressure()
		{
			double t = this.agentState != null ? this.agentState.Temperature : 0.0;
			if (t <= 0.0)
			{
				return 0.0;
			}

			return 1.0e6 * Math.Exp(this.saturationCoefficient1 / t + this.saturationCoefficient2 + t * (this.saturationCoefficient3 + t * (this.saturationCoefficient4 + t * this.saturationCoefficient5)));
		}
	}
}
