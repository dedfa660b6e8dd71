using System;
using GarneLio.GTD.Common.DataObjects;
namespace GarneLio.GTD.BusinessLayer.InteractionLogic.ViewController;

public class ConditionChangedEventArgs : EventArgs
{
	/// <summary>
	/// Set only in the constructor, so listeners cannot replace it.
	/// </summary>
	public AmbientCondition AmbientCondition { get; private set; }

	public ConditionChangedEventArgs(AmbientCondition ambientCondition)
	{
		AmbientCondition = ambientCondition;
	}
}
