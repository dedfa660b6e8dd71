/*
 * Event data for a confirmed number. Value and NewValue give the same number, and OldValue gives
 * the one before it, which stays 0 with the one-argument constructor.
 */
using System;
using System.Runtime.CompilerServices;

namespace GarneLio.GTD.PresentationLayer.Controls
{
	public class TextConfirmedChangedEventArgs : EventArgs
	{
		//Properties
		public double Value { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] private set; }


		//Constructors
		[MethodImpl(MethodImplOptions.NoInlining)]
		public TextConfirmedChangedEventArgs(double value)
		{
			Value = value;
		}

		public TextConfirmedChangedEventArgs(double oldValue, double newValue) : this(newValue)
		{
			OldValue = oldValue;
		}

		public double OldValue { get; private set; }

		public double NewValue => Value;
	}
}
