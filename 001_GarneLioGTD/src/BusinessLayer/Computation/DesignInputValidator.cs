using System.Runtime.CompilerServices;

using GarneLio.GTD.BusinessLayer.Common;
using GarneLio.GTD.BusinessLayer.Common.DataContainers.Database;

namespace GarneLio.GTD.BusinessLayer.Computation
{
	/// <summary>
	/// Static class with no instance or state, so ValidateInput is called directly on the type.
	/// </summary>
	public static class DesignInputValidator
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static bool ValidateInput(InputSelection inputSelection)
		{
			return true;
		}
	}
}
