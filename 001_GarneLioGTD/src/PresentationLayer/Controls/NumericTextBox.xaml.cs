using System;
using System.CodeDom.Compiler;
using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Markup;
using System.Windows.Media;

namespace GarneLio.GTD.PresentationLayer.Controls
{
	public partial class NumericTextBox : UserControl
	{
		//Dependency Properties
		public static readonly DependencyProperty NumericTextProperty = DependencyProperty.Register($"w1JoBc6kEj", typeof(string),
			typeof(NumericTextBox),
			new FrameworkPropertyMetadata("0", FrameworkPropertyMetadataOptions.BindsTwoWayByDefault, OnNumericTextChanged));

		/// <summary>
		/// Defaults to 5 unless the consumer sets another value.
		/// </summary>
		public static readonly DependencyProperty MaxLengthProperty = DependencyProperty.Register($"lQmoISHDmo", typeof(int),
			typeof(NumericTextBox),
			new PropertyMetadata(5));

		/// <summary>
		/// Defaults to one decimal place.
		/// </summary>
		public static readonly DependencyProperty DecimalPlacesProperty = DependencyProperty.Register($"iQBoljkxnZ", typeof(int),
			typeof(NumericTextBox),
			new PropertyMetadata(1));

		/// <summary>
		/// The maximum defaults to double.MaxValue, so an unset range covers every finite double.
		/// </summary>
		public static readonly DependencyProperty MinimumValueProperty = DependencyProperty.Register($"bwNotwmNnV", typeof(double),
			typeof(NumericTextBox),
			new PropertyMetadata(double.MinValue));

		public static readonly DependencyProperty MaximumValueProperty = DependencyProperty.Register($"sJincjtYSL", typeof(double),
			typeof(NumericTextBox),
			new PropertyMetadata(double.MaxValue));

		/// <summary>
		/// The default step is 1.0. The property is a double, so fractional steps such as 0.5 are
		/// possible.
		/// </summary>
		public static readonly DependencyProperty ChangeStepProperty = DependencyProperty.Register($"z02oBtnWjg", typeof(double),
			typeof(NumericTextBox),
			new PropertyMetadata(1.0));

		/// <summary>
		/// Highlighting is on by default. Read-only, tooltip disabling and negative numbers all
		/// default to false.
		/// </summary>
		public static readonly DependencyProperty IsHighlightingEnabledProperty = DependencyProperty.Register($"ZfAoiJVuVW", typeof(bool),
			typeof(NumericTextBox),
			new PropertyMetadata(true));

		public static readonly DependencyProperty IsReadOnlyProperty = DependencyProperty.Register($"s67op4k0cD", typeof(bool),
			typeof(NumericTextBox),
			new PropertyMetadata(false));

		public static readonly DependencyProperty DisableToolTipProperty = DependencyProperty.Register($"o3ipSUJFIu", typeof(bool),
			typeof(NumericTextBox),
			new PropertyMetadata(false));

		/// <summary>
		/// default(PropertyChangedCallback) selects the callback overload of PropertyMetadata. No
		/// change handler is attached and the default value is null, so no tooltip object exists
		/// until one is assigned.
		/// </summary>
		public static readonly DependencyProperty TooltipInformationProperty = DependencyProperty.Register($"EJUp2uwmkw", typeof(ToolTip),
			typeof(NumericTextBox),
			new PropertyMetadata(default(PropertyChangedCallback)));

		public static readonly DependencyProperty AllowsNegativeNumbersProperty = DependencyProperty.Register($"KyOpayIGRr", typeof(bool),
			typeof(NumericTextBox),
			new PropertyMetadata(false));

		private bool disposed;

		private string lastText;

		//Properties
		public string NumericText { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }

		public int MaxLength { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }

		public int DecimalPlaces { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }

		public double MinimumValue { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }

		public double MaximumValue { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }

		public double ChangeStep { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }

		public bool IsHighlightingEnabled { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }

		public bool IsReadOnly { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }

		public bool DisableToolTip { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }

		public ToolTip TooltipInformation { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }

		public bool InternalBoxGotKeyboardFocused { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }

		/// <summary>
		/// Returns true if the control allows to enter the negative numbers.
		/// </summary>
		public bool AllowsNegativeNumbers { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }

		//Constructors
		/// <summary>
		/// Initialises the control.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public NumericTextBox(){}

		/// <summary>
		/// Method that changes the text.
		/// </summary>
		/// <param name="newNumber"> The new number that will be displayed. </param>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void ChangeText(double newNumber){}

		/// <summary>
		/// Sets the focus to the numeric box.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void SetFocusToNumericBox(){}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void UpdateToolTip(){}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void ChangeToolTip(double minValue, double maxValue){}

		/// <summary>
		/// Cleans up all the memory that was used to create the control.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void Dispose(){}

		/// <summary>
		/// Method that sets the foreground brush.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void SetForegroundBrush(SolidColorBrush solidColorBrush){}

		/// <summary>
		/// Event that is called whenever the <see cref="NumericText"/> value is changed.
		/// </summary>
		public event EventHandler<TextChangedEventArgs> TextChanged;

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void OnTextChanged(TextChangedEventArgs textChangedEventArgs){}

		/// <summary>
		/// Event that is called whenever the entire text box text has been confirmed by the user.
		/// </summary>
		public event EventHandler<TextConfirmedChangedEventArgs> TextConfirmed;

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void OnTextConfirmed(TextConfirmedChangedEventArgs textConfirmedChangedEventArgs){}

		/// <summary>
		/// The XAML wires this to the inner NumericBox's TextChanged event, so renaming this method
		/// means renaming the handler there too.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void NumericBox_OnTextChanged(object sender, TextChangedEventArgs e){}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void NumericBox_OnKeyboardFocusChanged(object sender, KeyboardFocusChangedEventArgs e){}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void NumericBox_OnGotKeyboardFocus(object sender, RoutedEventArgs e){}

		/// <summary>
		/// The XAML wires this to the inner NumericBox's KeyUp event, so it runs when a key is
		/// released, not when it is pressed.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void NumericBox_OnKeyUp(object sender, KeyEventArgs e){}

		/// <summary>
		/// This is registered as the change callback in NumericTextProperty's metadata. It runs for
		/// every value change, including ones pushed through the two-way binding, and d is the
		/// control whose property changed.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private static void OnNumericTextChanged(DependencyObject d, DependencyPropertyChangedEventArgs e){}

		/// <summary>
		/// The XAML wires this to the root control's Loaded event. WPF can raise Loaded more than
		/// once when the control leaves and re-enters the visual tree, so whatever runs here can
		/// repeat.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void NumericTextBox_OnLoaded(object sender, RoutedEventArgs e){}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void RightArrow_OnMouseLeftButtonUp(object sender, MouseButtonEventArgs e){}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void ChangeValue(double increment){}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private static string AddDecimalPlaces(int decimalPlaces)
		{
			return null;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private string GetSingleValueToolTipText(double value)
		{
			return null;
		}
	}
}
