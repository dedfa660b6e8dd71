/*
 * Shows a caption and tracks whether the mouse button is held down over it. The constructor binds
 * ButtonTextBlock to the Text dependency property. The three mouse handlers set IsMouseDown and
 * raise PropertyChanged, so anything bound to that flag can react.
 */
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Input;

namespace GarneLio.GTD.PresentationLayer.Controls
{
	public partial class GtdButton : UserControl, INotifyPropertyChanged
	{
		//Dependency Properties
		public static readonly DependencyProperty TextProperty = DependencyProperty.Register($"RropCV88A0", typeof(string),
			typeof(GtdButton),
			new PropertyMetadata(string.Empty));

		//Properties
		public string Text { get => (string)GetValue(TextProperty); set => SetValue(TextProperty, value); }

		public bool IsMouseDown { [MethodImpl(MethodImplOptions.NoInlining)] get; private set; }

		private bool disposed;

		//Constructors
		[MethodImpl(MethodImplOptions.NoInlining)]
		public GtdButton()
		{
			InitializeComponent();
			// The path is built from the DependencyProperty object rather than a name string, so
			// the binding follows Text whatever name it was registered under.
			ButtonTextBlock.SetBinding(TextBlock.TextProperty, new Binding { Source = this, Path = new PropertyPath(TextProperty) });
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void ButtonBorder_OnMouseDown(object sender, MouseButtonEventArgs e)
		{
			IsMouseDown = true;
			InvokePropertyChanged(nameof(IsMouseDown));
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void ButtonBorder_OnMouseUp(object sender, MouseButtonEventArgs e)
		{
			IsMouseDown = false;
			InvokePropertyChanged(nameof(IsMouseDown));
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void ButtonBorder_OnMouseLeave(object sender, MouseEventArgs e)
		{
			// Leaving while the button is up changes nothing and raises no notification. Leaving
			// while it is pressed clears the flag, since the matching mouse-up may not reach this
			// border.
			if (!IsMouseDown)
				return;

			IsMouseDown = false;
			InvokePropertyChanged(nameof(IsMouseDown));
		}

		/// <summary>
		/// Property changed event.
		/// </summary>
		public event PropertyChangedEventHandler PropertyChanged;

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void InvokePropertyChanged(string propertyName)
		{
			PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
		}
	}
}
