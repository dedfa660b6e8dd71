/*
 * Event data carrying one string item, which is fixed at construction because its setter is
 * private.
 */
using System;
using System.Runtime.CompilerServices;

namespace GarneLio.GTD.PresentationLayer.Controls
{
	public class ItemAddedChangedEventArgs : EventArgs
	{
		//Constructors
		[MethodImpl(MethodImplOptions.NoInlining)]
		public ItemAddedChangedEventArgs(string item)
		{
			Item = item;
		}

		//Properties
		public string Item { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] private set; }
	}
}
