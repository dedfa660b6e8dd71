using System.Runtime.CompilerServices;

using GarneLio.GTD.BusinessLayer.Common;
using GarneLio.GTD.BusinessLayer.Computation.ComputationResults;
using GarneLio.GTD.BusinessLayer.Computation.EngineSystemComponents;
using GarneLio.GTD.BusinessLayer.Common.DataContainers.Database;
using GarneLio.GTD.BusinessLayer.Common.ResultModels;
using GarneLio.GTD.BusinessLayer.Common.ResultModels.Powering;
using GarneLio.GTD.Common;
using GarneLio.GTD.Common.DataObjects;
using GarneLio.GTD.Common.Enums;
using GarneLio.GTD.Common.Interfaces;
using GarneLio.GTD.DataAccessLayer;
using GarneLio.GTD.DataAccessLayer.Queries;

namespace GarneLio.GTD.BusinessLayer.Computation
{
	/// <summary>
	/// Two Compute overloads: one takes the interface plus an explicit repository pool, the other
	/// takes only the concrete InputSelection.
	/// </summary>
	public class ComputationManager
	{
		/// <summary>
		/// NoInlining stops the JIT from merging this method into its caller, so it always keeps
		/// its own call frame.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public Results Compute(IInputSelection inputSelection, RepositoryPool dataRepositoryPool)
		{
			return null;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public Results Compute(InputSelection inputSelection)
		{
			return null;
		}
	}
}
