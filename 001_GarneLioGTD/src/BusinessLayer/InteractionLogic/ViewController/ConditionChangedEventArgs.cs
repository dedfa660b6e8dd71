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

	/// <summary>
	/// A change of one entry of a condition view: the condition's name, the entry, its text and
	/// whether the entry was cleared.
	/// </summary>
	public ConditionChangedEventArgs(string conditionName, Enum conditionProperty, string text, bool isCleared)
	{
		ConditionName = conditionName;
		ConditionProperty = conditionProperty;
		Text = text;
		IsCleared = isCleared;
	}

	public string ConditionName { get; private set; }

	public Enum ConditionProperty { get; private set; }

	public string Text { get; private set; }

	public bool IsCleared { get; private set; }

	/// <summary>
	/// The changed value on the scale of the condition's slider.
	/// </summary>
	public double NormalizedConditionValue { get; set; }
}
