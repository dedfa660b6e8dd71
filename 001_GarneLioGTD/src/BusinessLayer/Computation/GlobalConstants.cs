using System.Collections.Generic;
using GarneLio.GTD.Common.Enums;

namespace GarneLio.GTD.BusinessLayer.Computation
{
	/// <summary>
	/// Result lists and coefficients the corrections work with.
	/// </summary>
	public static class GlobalConstants
	{
		// Gearbox efficiency of the power turbine
		public const double MePowerTurbineGearboxEfficiency = 0.97;

		// Results raised (InDecrement), lowered (InIncrement) or kept when the SCR data are shifted
		public static readonly ResultValue[] LoadDependentResultsInDecrement = { ResultValue.Bsfc, ResultValue.Tebt, ResultValue.Teat };
		public static readonly ResultValue[] LoadDependentResultsInIncrement = { ResultValue.Bsac, ResultValue.Paac, ResultValue.Pebt };
		public static readonly ResultValue[] LoadDependentResultsWithoutChange = { ResultValue.Qjac, ResultValue.Qpst, ResultValue.Qlub };

		public static readonly ResultValue[] LoadDependentResults = { ResultValue.Bsfc, ResultValue.Tebt, ResultValue.Teat, ResultValue.Bsac, ResultValue.Paac,
																	  ResultValue.Pebt, ResultValue.Qjac, ResultValue.Qpst, ResultValue.Qlub };

		// Results shifted with the turbine speed of CPP pilot data, with the base value they must exceed
		public static readonly IDictionary<ResultValue, double> CpsCoeffs = new Dictionary<ResultValue, double>
		{
			{ ResultValue.Bsfc, 0 },
			{ ResultValue.Tebt, 0 },
			{ ResultValue.Teat, 0 },
			{ ResultValue.ScavAirCoolerAirIn, 0 },
			{ ResultValue.ScavAirCoolerAirOut, 0 }
		};
	}
}
