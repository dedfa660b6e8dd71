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
		private NISTAgent.GasState igjStHqA7;

		private double GasPressure
		{
			get { return this.igjStHqA7 != null ? this.igjStHqA7.Pressure : Constants.Pamb; }
		}

		/// <summary>
		/// Ratio humidity (kg water/kg dry air) of a relative humidity.
		/// </summary>
		private double og3hhEfU6W(double relativeHumidity)
		{
			double partialPressure = relativeHumidity * this.SaturationPressure;
			return this.molarMassRatio * partialPressure / (this.GasPressure - partialPressure);
		}

		/// <summary>
		/// Relative humidity of a ratio humidity.
		/// </summary>
		private double b3s3FxRnEy(double ratioHumidity)
		{
			return ratioHumidity * this.GasPressure / ((this.molarMassRatio + ratioHumidity) * this.SaturationPressure);
		}

		/// <summary>
		/// Partial pressure of the water vapour.
		/// </summary>
		private double ZIdhZA8QDY()
		{
			return this.RelativeHumidity * this.SaturationPressure;
		}

		/// <summary>
		/// Saturation pressure (Pa) at the gas state's temperature from the five coefficients,
		/// ln(ps / 1 MPa) = c1 / T + c2 + c3 * T + c4 * T^2 + c5 * T^3; 0 while there is no temperature.
		/// </summary>
		private double MtghY796PB()
		{
			double t = this.igjStHqA7 != null ? this.igjStHqA7.Temperature : 0.0;
			if (t <= 0.0)
			{
				return 0.0;
			}

			return 1.0e6 * Math.Exp(this.saturationCoefficient1 / t + this.saturationCoefficient2 + t * (this.saturationCoefficient3 + t * (this.saturationCoefficient4 + t * this.saturationCoefficient5)));
		}
	}
}
