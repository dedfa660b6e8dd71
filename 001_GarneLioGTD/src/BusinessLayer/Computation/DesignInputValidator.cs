using System.Runtime.CompilerServices;

using GarneLio.GTD.BusinessLayer.Common;

namespace GarneLio.GTD.BusinessLayer.Computation
{
	/// <summary>
	/// Static class with no instance or state, so ValidateInput is called directly on the type.
	/// </summary>
	public static class DesignInputValidator
	{
		/// <summary>
		/// The design input is complete when an engine with its type, cylinder number and rating
		/// point is selected and there is at least one condition and one part load.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static bool ValidateInput(InputSelection inputSelection)
		{
			return inputSelection.Engine != null && inputSelection.EngineType != null && inputSelection.Cylinder != null
				   && inputSelection.Power != null && inputSelection.Speed != null
				   && inputSelection.Conditions?.Count > 0 && inputSelection.PartLoadCurve?.Count > 0;
		}
	}
}
