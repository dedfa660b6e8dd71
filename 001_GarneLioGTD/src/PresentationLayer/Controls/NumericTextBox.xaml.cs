using System;
using System.CodeDom.Compiler;
using System.Globalization;
using System.Linq;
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
		public string NumericText { get => (string)GetValue(NumericTextProperty); set => SetValue(NumericTextProperty, value); }

		public int MaxLength { get => (int)GetValue(MaxLengthProperty); set => SetValue(MaxLengthProperty, value); }

		public int DecimalPlaces { get => (int)GetValue(DecimalPlacesProperty); set => SetValue(DecimalPlacesProperty, value); }

		public double MinimumValue { get => (double)GetValue(MinimumValueProperty); set => SetValue(MinimumValueProperty, value); }

		public double MaximumValue { get => (double)GetValue(MaximumValueProperty); set => SetValue(MaximumValueProperty, value); }

		public double ChangeStep { get => (double)GetValue(ChangeStepProperty); set => SetValue(ChangeStepProperty, value); }

		public bool IsHighlightingEnabled { get => (bool)GetValue(IsHighlightingEnabledProperty); set => SetValue(IsHighlightingEnabledProperty, value); }

		public bool IsReadOnly { get => (bool)GetValue(IsReadOnlyProperty); set => SetValue(IsReadOnlyProperty, value); }

		public bool DisableToolTip { get => (bool)GetValue(DisableToolTipProperty); set => SetValue(DisableToolTipProperty, value); }

		public ToolTip TooltipInformation { get => (ToolTip)GetValue(TooltipInformationProperty); set => SetValue(TooltipInformationProperty, value); }

		public bool InternalBoxGotKeyboardFocused { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }

		/// <summary>
		/// Returns true if the control allows to enter the negative numbers.
		/// </summary>
		public bool AllowsNegativeNumbers { get => (bool)GetValue(AllowsNegativeNumbersProperty); set => SetValue(AllowsNegativeNumbersProperty, value); }

		/// <summary>
		/// The number in the box, or null when its text is no number.
		/// </summary>
		public double? Value
		{
			get => double.TryParse(Text, NumberStyles.Float, CultureInfo.CurrentCulture, out var value) ? value : (double?)null;
			set => ChangeText(value ?? 0);
		}

		/// <summary>
		/// The last number the box held.
		/// </summary>
		public double CurrentValue
		{
			get => double.TryParse(lastText, NumberStyles.Float, CultureInfo.CurrentCulture, out var value) ? value : 0;
			set => ChangeText(value);
		}

		/// <summary>
		/// The raw text of the box.
		/// </summary>
		public string TextBoxText { get => Text; set => Text = value; }

		/// <summary>
		/// Same as <see cref="NumericText"/>, the name the callers use.
		/// </summary>
		public string Text { get => NumericText; set => NumericText = value; }

		/// <summary>
		/// Same as <see cref="MinimumValue"/>; null sets no lower limit.
		/// </summary>
		public double? Minimum { get => MinimumValue; set => MinimumValue = value ?? double.MinValue; }

		/// <summary>
		/// Same as <see cref="MaximumValue"/>; null sets no upper limit.
		/// </summary>
		public double? Maximum { get => MaximumValue; set => MaximumValue = value ?? double.MaxValue; }

		//Constructors
		/// <summary>
		/// Initialises the control.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public NumericTextBox()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Method that changes the text.
		/// </summary>
		/// <param name="newNumber"> The new number that will be displayed. </param>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void ChangeText(double newNumber)
		{
			Text = newNumber.ToString(AddDecimalPlaces(DecimalPlaces), CultureInfo.CurrentCulture);
			lastText = Text;
		}

		/// <summary>
		/// Sets the focus to the numeric box.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void SetFocusToNumericBox()
		{
			NumericBox.Focus();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void UpdateToolTip()
		{
			NumericBox.ToolTip = DisableToolTip ? null : TooltipInformation;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void ChangeToolTip(double minValue, double maxValue)
		{
			TooltipInformation = new ToolTip { Content = minValue == maxValue ? GetSingleValueToolTipText(minValue) : GetSingleValueToolTipText(minValue) + " - " + GetSingleValueToolTipText(maxValue) };
			UpdateToolTip();
		}

		/// <summary>
		/// Cleans up all the memory that was used to create the control.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void Dispose()
		{
			if (disposed)
				return;

			NumericBox.TextChanged -= NumericBox_OnTextChanged;
			NumericBox.KeyUp -= NumericBox_OnKeyUp;
			disposed = true;
		}

		/// <summary>
		/// Method that sets the foreground brush.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void SetForegroundBrush(SolidColorBrush solidColorBrush)
		{
			NumericBox.Foreground = solidColorBrush;
		}

		/// <summary>
		/// Event that is called whenever the <see cref="NumericText"/> value is changed.
		/// </summary>
		public event EventHandler<TextChangedEventArgs> TextChanged;

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void OnTextChanged(TextChangedEventArgs textChangedEventArgs)
		{
			TextChanged?.Invoke(this, textChangedEventArgs);
		}

		/// <summary>
		/// Event that is called whenever the entire text box text has been confirmed by the user.
		/// </summary>
		public event EventHandler<TextConfirmedChangedEventArgs> TextConfirmed;

		/// <summary>
		/// Same as <see cref="TextConfirmed"/>.
		/// </summary>
		public event EventHandler<TextConfirmedChangedEventArgs> TextConfirmedChanged
		{
			add { TextConfirmed += value; }
			remove { TextConfirmed -= value; }
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void OnTextConfirmed(TextConfirmedChangedEventArgs textConfirmedChangedEventArgs)
		{
			TextConfirmed?.Invoke(this, textConfirmedChangedEventArgs);
		}

		/// <summary>
		/// The XAML wires this to the inner NumericBox's TextChanged event, so renaming this method
		/// means renaming the handler there too.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void NumericBox_OnTextChanged(object sender, TextChangedEventArgs e)
		{
			// Only digits, the decimal separator and, where allowed, a leading minus can be typed;
			// a text set through Text is taken as it is.
			var separator = CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator;
			var text = NumericBox.Text;
			var rest = AllowsNegativeNumbers && text.StartsWith("-") ? text.Substring(1) : text;
			if ((!rest.All(c => char.IsDigit(c) || separator.Contains(c)) || rest.Split(separator[0]).Length > 2) && text != Text)
			{
				NumericBox.Text = Text;
				NumericBox.CaretIndex = NumericBox.Text.Length;
				return;
			}

			Text = text;
			OnTextChanged(e);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void NumericBox_OnKeyboardFocusChanged(object sender, KeyboardFocusChangedEventArgs e)
		{
			InternalBoxGotKeyboardFocused = NumericBox.IsKeyboardFocused;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void NumericBox_OnGotKeyboardFocus(object sender, RoutedEventArgs e)
		{
			NumericBox.SelectAll();
		}

		/// <summary>
		/// The XAML wires this to the inner NumericBox's KeyUp event, so it runs when a key is
		/// released, not when it is pressed.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void NumericBox_OnKeyUp(object sender, KeyEventArgs e)
		{
			if (IsReadOnly)
				return;

			// Enter confirms the text, Escape restores the last confirmed text, the arrow keys step.
			switch (e.Key)
			{
				case Key.Enter:
					ChangeValue(0);
					break;
				case Key.Escape:
					Text = lastText;
					break;
				case Key.Up:
					ChangeValue(ChangeStep);
					break;
				case Key.Down:
					ChangeValue(-ChangeStep);
					break;
			}
		}

		/// <summary>
		/// This is registered as the change callback in NumericTextProperty's metadata. It runs for
		/// every value change, including ones pushed through the two-way binding, and d is the
		/// control whose property changed.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private static void OnNumericTextChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
		{
			var numericTextBox = (NumericTextBox)d;
			// A text set from outside the box counts as confirmed.
			if (numericTextBox.NumericBox != null && numericTextBox.NumericBox.Text != (string)e.NewValue)
			{
				numericTextBox.lastText = (string)e.NewValue;
				numericTextBox.NumericBox.Text = (string)e.NewValue;
			}
		}

		/// <summary>
		/// The XAML wires this to the root control's Loaded event. WPF can raise Loaded more than
		/// once when the control leaves and re-enters the visual tree, so whatever runs here can
		/// repeat.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void NumericTextBox_OnLoaded(object sender, RoutedEventArgs e)
		{
			NumericBox.Text = Text;
			NumericBox.MaxLength = MaxLength;
			NumericBox.IsReadOnly = IsReadOnly;
			lastText = lastText ?? Text;
			UpdateToolTip();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void RightArrow_OnMouseLeftButtonUp(object sender, MouseButtonEventArgs e)
		{
			ChangeValue(ChangeStep);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void ChangeValue(double increment)
		{
			// Text that is no number falls back to the last confirmed number; the result is
			// clamped to Minimum and Maximum.
			var oldValue = CurrentValue;
			var newValue = (Value ?? oldValue) + increment;
			if (MinimumValue > newValue)
				newValue = MinimumValue;
			if (MaximumValue < newValue)
				newValue = MaximumValue;

			ChangeText(newValue);
			OnTextConfirmed(new TextConfirmedChangedEventArgs(oldValue, newValue));
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private static string AddDecimalPlaces(int decimalPlaces)
		{
			return decimalPlaces > 0 ? "0." + new string('0', decimalPlaces) : "0";
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private string GetSingleValueToolTipText(double value)
		{
			return value.ToString(AddDecimalPlaces(DecimalPlaces), CultureInfo.CurrentCulture);
		}
	}
}
